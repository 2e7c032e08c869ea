using System.Xml.Serialization;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// Undefined is 0. Other is 8 and Unknown is 9, so these values are not a running sequence.
    /// </summary>
    public enum JahisAuthor
    {
        Undefined, // 不定

        /// <summary>
        /// 医療従事者
        /// </summary>
        Medical = 1,

        /// <summary>
        /// 患者本人
        /// </summary>
        Patient = 2,

        /// <summary>
        /// その他
        /// </summary>
        Other = 8,

        /// <summary>
        /// 不明
        /// </summary>
        Unknown = 9,
    }
}
