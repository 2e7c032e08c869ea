namespace WebService.Rest.Dto
{
    /// <summary>
    /// データマートから薬剤情報を取得する時に使用する情報の種類
    /// </summary>
    public enum DataMartDrugInfoType
    {
        /// <summary> YJコード </summary>
        Yj = 1,
        /// <summary> レセプト電算処理コード </summary>
        Receipt = 2,
        /// <summary> 薬価基準収載医薬品コード </summary>
        Yakka = 3,
    }
}
