using System.Xml.Serialization;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// Value 5 is not defined, so a raw 5 casts to an unnamed value. Undefined is 0 and differs
    /// from Nothing, which is 1.
    /// </summary>
    public enum JahisMedicineCodeType
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined,

        /// <summary>
        /// コード無し
        /// </summary>
        Nothing = 1,

        /// <summary>
        /// レセプト電算処理コード
        /// </summary>
        Receipt = 2,

        /// <summary>
        /// 厚生労働省薬価基準別医薬品コード
        /// </summary>
        Kosei = 3,

        /// <summary>
        /// 医薬品YJコード
        /// </summary>
        Yj = 4,

        /// <summary>
        /// ＨＯＴコード
        /// </summary>
        Hot = 6,
    }
}
