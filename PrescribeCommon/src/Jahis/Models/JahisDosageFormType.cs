using System.Xml.Serialization;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// Undefined is 0 and the codes run from 1 to 10. Value 8 is not defined, so casting a raw code
    /// of 8 gives an unnamed value.
    /// </summary>
    public enum JahisDosageFormType
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined,

        /// <summary>
        /// 内服
        /// </summary>
        Naihuku = 1,

        /// <summary>
        /// 内滴
        /// </summary>
        Naiteki = 2,

        /// <summary>
        /// 頓服
        /// </summary>
        Tonpuku = 3,

        /// <summary>
        /// 注射
        /// </summary>
        Thusha = 4,

        /// <summary>
        /// 外用
        /// </summary>
        Gaiyou = 5,

        /// <summary>
        /// 浸煎
        /// </summary>
        Shinsen = 6,

        /// <summary>
        /// 当薬
        /// </summary>
        Toyaku = 7,

        // 記載なし

        /// <summary>
        /// 材料
        /// </summary>
        Zairyo = 9,

        /// <summary>
        /// その他
        /// </summary>
        Other = 10,
    }
}
