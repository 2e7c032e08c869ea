using System;
using Newtonsoft.Json;

namespace PrescribeCommon.WebMethodDto.Prescription
{
    /// <summary>
    /// 読み取りの結果
    /// </summary>
    [Serializable()]
    public enum ParseJahisLiteResultType
    {
        /// <summary>
        /// Default value. NothingJahisInfo is 1 and Registered is 2. The later values are spaced
        /// apart and are not flags.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Jahisライト情報が含まれない
        /// </summary>
        NothingJahisInfo,

        /// <summary>
        /// 登録された
        /// </summary>
        Registered,

        /// <summary>
        /// 他の利用者が含されていた
        /// </summary>
        OtherResident = 4,

        /// <summary>
        /// Parserの失敗
        /// </summary>
        ParserFailed = 16,

        /// <summary>
        /// 予期せぬエラー
        /// </summary>
        Error = 4096,
    }
}
