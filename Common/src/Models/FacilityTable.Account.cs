using System;

namespace Common.Models
{
    /// <summary>
    /// アカウントに利用が認められた施設の情報 (アカウント情報読込の結果)
    /// </summary>
    public partial class FacilityTable
    {
        /// <summary>施設ID</summary>
        public Guid FacilityId { get; set; }

        /// <summary>地区名</summary>
        public string AreaName { get; set; } = string.Empty;

        /// <summary>施設名</summary>
        public string FacilityName { get; set; } = string.Empty;

        /// <summary>FDS連携先URL</summary>
        public string FdsUrl { get; set; } = string.Empty;

        /// <summary>予定のない服用を確認対象外とするかどうか</summary>
        public bool DosingCheckIgnoreNotPlan { get; set; }
    }
}
