namespace WebService.Rest.Dto
{
    /// <summary>
    /// 理由マスター編集画面 表示順変更出力DTO
    /// </summary>
    public class ReasonMastersV2ChangeOrderRestOutDto
    {
    }
}
