using System.Xml.Serialization;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// Undefined is 0. Other is 9, so the codes are not contiguous.
    /// </summary>
    public enum JahisPatientSpecialReportType
    {
        Undefined, // 不定

        /// <summary>
        /// アレルギー
        /// </summary>
        AllergyHistory = 1,

        /// <summary>
        /// 副作用
        /// </summary>
        SideEffectHistory = 2,

        /// <summary>
        /// 過去歴
        /// </summary>
        PastHistory = 3,

        /// <summary>
        /// その他
        /// </summary>
        Other = 9,
    }
}
