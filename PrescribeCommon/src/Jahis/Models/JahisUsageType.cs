using System.Xml.Serialization;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// Undefined is 0, and it differs from Nothing, which is 1.
    /// </summary>
    public enum JahisUsageType
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined,

        /// <summary>
        /// 用法のない手技
        /// </summary>
        Nothing = 1,

        /// <summary>
        /// 用法名と用法コード(RECEから送信される用法コード＋名称への変換用)
        /// </summary>
        Jami = 2,
    }
}
