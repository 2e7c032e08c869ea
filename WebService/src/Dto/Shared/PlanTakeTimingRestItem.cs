/*
 * Carries one dose timing between client and server as JSON, using camelCase keys set by
 * Newtonsoft attributes. Alongside the timing's own fields it holds its pharmacy's row number, id,
 * code and name, plus an optional high-priority machine id and dosing kind.
 * HasHighPriorityDosingKind has no attribute and no setter: it is worked out from
 * HighPriorityDosingKind, so it is never read back from incoming JSON and cannot drift from that
 * field.
 */
using Velnelin.Fukuyakkun.DataModels;
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto.Shared
{
    /// <summary>
    /// 服用タイミング
    /// </summary>
    public class PlanTakeTimingRestItem
    {
        #region プロパティ
        /// <summary>
        /// 行番号
        /// </summary>
        [JsonProperty("rowNo")]
        public long RowNo { get; set; }
        /// <summary>
        /// 服用タイミングID
        /// </summary>
        [JsonProperty("takeTimingId")]
        public Guid TakeTimingId { get; set; }
        /// <summary>
        /// 服用タイミング名
        /// </summary>
        [JsonProperty("takeTimingName")]
        public string TakeTimingName { get; set; }
        /// <summary>
        /// 時間設定区分
        /// </summary>
        [JsonProperty("timeSettingKind")]
        public DosingTimeSettingKind TimeSettingKind { get; set; }
        /// <summary>
        /// 並び順
        /// </summary>
        [JsonProperty("sortOrder")]
        public int SortOrder { get; set; }
        /// <summary>
        /// バーの色
        /// </summary>
        [JsonProperty("barColor")]
        public int BarColor { get; set; }
        /// <summary>
        /// 表示するか
        /// </summary>
        [JsonProperty("isVisible")]
        public bool IsVisible { get; set; }
        /// <summary>
        /// 所属薬局行番号
        /// </summary>
        [JsonProperty("pharmacyRowNo")]
        public long PharmacyRowNo { get; set; }
        /// <summary>
        /// 所属薬局ID
        /// </summary>
        [JsonProperty("pharmacyId")]
        public Guid PharmacyId { get; set; }
        /// <summary>
        /// 所属薬局コード
        /// </summary>
        [JsonProperty("pharmacyCode")]
        public string PharmacyCode { get; set; }
        /// <summary>
        /// 所属薬局名
        /// </summary>
        [JsonProperty("pharmacyName")]
        public string PharmacyName { get; set; }
        /// <summary>
        /// 高優先度機器ID
        /// </summary>
        [JsonProperty("highPriorityMachineId")]
        public string HighPriorityMachineId { get; set; }
        /// <summary>
        /// 高優先度服用区分
        /// </summary>
        [JsonProperty("highPriorityDosingKind")]
        public string HighPriorityDosingKind { get; set; }
        /// <summary>
        /// 高優先度服用区分を持っているか？
        /// </summary>
        public bool HasHighPriorityDosingKind
        {
            // Computed on every read, so it always matches the current HighPriorityDosingKind
            // value.
            get
            {
                // Null and "" both give false; any other string, even " ", gives true. For
                // example, null gives false, "" gives false and "A" gives true.
                return string.IsNullOrEmpty(this.HighPriorityDosingKind) == false;
            }
        }
        #endregion
    }
}
