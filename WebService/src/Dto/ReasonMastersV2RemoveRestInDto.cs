namespace WebService.Rest.Dto
{
    /// <summary>
    /// 理由マスター編集画面 削除入力DTO
    /// </summary>
    public class ReasonMastersV2RemoveRestInDto
    {
    }
}
