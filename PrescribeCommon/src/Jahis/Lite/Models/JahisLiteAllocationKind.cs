using System;
using System.Runtime;
using Newtonsoft.Json;

namespace PrescribeCommon.Jahis.Lite.Models
{
    /// <summary>
    /// 一包化の分類
    /// </summary>
    [Serializable()]
    public enum JahisLiteAllocationKind
    {
        /// <summary>
        /// 一包化(直接)
        /// </summary>
        [JsonProperty("lump")]
        Lump = 1,

        /// <summary>
        /// 服用時点毎の一包化
        /// </summary>
        [JsonProperty("usage")]
        Usage = 2,
    }
}
