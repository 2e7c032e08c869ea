namespace WebService.Rest.Dto
{
    /// <summary>
    /// 薬剤情報参照HTTPレスポンスの結果区分
    /// </summary>
    public enum DrugInfoResponseKind
    {
        /// <summary> 成功 </summary>
        Found = 1,

        /// <summary> 薬剤情報が存在しない </summary>
        NotFound = 2,

        /// <summary> HTTPレベルの失敗 </summary>
        HttpLevelFailed = 3,
    }
}
