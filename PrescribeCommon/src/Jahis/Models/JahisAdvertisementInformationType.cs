using System.Xml.Serialization;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// Undefined is 0, and the codes that follow are fixed values, not sequential ones.
    /// </summary>
    public enum JahisAdvertisementInformationType
    {
        Undefined, // 不定

        /// <summary>
        /// 院内
        /// </summary>
        InTheHospital = 30,

        /// <summary>
        /// 退院後
        /// </summary>
        Discharged = 31,

        /// <summary>
        /// その他
        /// </summary>
        Other = 99,
    }
}
