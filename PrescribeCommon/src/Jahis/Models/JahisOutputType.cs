using System.Xml.Serialization;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// Undefined is 0 and means the direction is not set.
    /// </summary>
    public enum JahisOutputType
    {
        /// <summary>
        /// 定義なし
        /// </summary>
        Undefined,

        /// <summary>
        /// 患者宛ての情報提供
        /// </summary>
        ToPatient = 1,

        /// <summary>
        /// 患者発の情報提供
        /// </summary>
        FromPatient = 2,
    }
}
