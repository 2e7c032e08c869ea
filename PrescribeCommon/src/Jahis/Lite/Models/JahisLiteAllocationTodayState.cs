using System;
using Newtonsoft.Json;

namespace PrescribeCommon.Jahis.Lite.Models
{
    /// <summary>
    /// A flags enum, so that the Usage kind can collect the states of several Rp entries in one
    /// value. All is every bit from Unknown to Removed.
    /// </summary>
    [Serializable()]
    [Flags()]
    public enum JahisLiteAllocationTodayState
    {
        /// <summary>
        /// なし
        /// </summary>
        [JsonProperty("none")]
        None = 0,

        /// <summary>
        /// 不明
        /// </summary>
        [JsonProperty("unknown")]
        Unknown = 1,

        /// <summary>
        /// 有効
        /// </summary>
        [JsonProperty("alived")]
        Alived = 2,

        /// <summary>
        /// 中止
        /// </summary>
        [JsonProperty("deallocate")]
        Deallocate = 4,

        /// <summary>
        /// 始期以前
        /// </summary>
        [JsonProperty("beforeFrom")]
        BeforeFrom = 8,

        /// <summary>
        /// 終了期間を過ぎた
        /// </summary>
        [JsonProperty("over")]
        Over = 16,

        /// <summary>
        /// 一包化管理から外された
        /// </summary>
        [JsonProperty("removed")]
        Removed = 32,

        /// <summary>
        /// 63 is the OR of the bits 1 to 32.
        /// </summary>
        [JsonProperty("all")]
        All = 63,
    }
}
