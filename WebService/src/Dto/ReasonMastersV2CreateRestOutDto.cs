namespace WebService.Rest.Dto
{
    /// <summary>
    /// 理由マスター編集画面 新規追加出力DTO
    /// </summary>
    public class ReasonMastersV2CreateRestOutDto
    {
    }
}
