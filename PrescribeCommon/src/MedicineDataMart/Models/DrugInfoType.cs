namespace PrescribeCommon.MedicineDataMart.Models
{
    /// <summary>
    /// There is no 0 member, so a default value of this type is not a defined member.
    /// </summary>
    public enum DrugInfoType
    {
        /// <summary>
        /// 医薬品YJコード
        /// </summary>
        Yj = 1,

        /// <summary>
        /// レセプト電算処理医薬品コード
        /// </summary>
        Recept = 2,

        /// <summary>
        /// 厚生労働省薬価基準別医薬品コード（薬価基準コード）
        /// </summary>
        Yakka = 3,
    }
}
