namespace WebService.Rest.Dto
{
    /// <summary>
    /// データマートから薬剤候補を検索する処理の応答結果区分
    /// </summary>
    public enum DataMartDrugSearchResponseKind
    {
        /// <summary> 成功 </summary>
        Success = 1,

        /// <summary> HTTPレベルの失敗 </summary>
        HttpLevelFailed = 3,
    }
}
