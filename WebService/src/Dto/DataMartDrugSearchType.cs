namespace WebService.Rest.Dto
{
    /// <summary>
    /// データマートから薬剤候補を検索する処理の種別
    /// </summary>
    public enum DataMartDrugSearchType
    {
        /// <summary> キーワード検索 </summary>
        Keyword = 1,

        /// <summary> コードによる検索 </summary>
        Code = 2,

        /// <summary> 一般名コードによる検索 </summary>
        GenericCode = 3,
    }
}
