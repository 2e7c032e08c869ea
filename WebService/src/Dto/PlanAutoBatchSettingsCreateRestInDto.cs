using Velnelin.Fukuyakkun;
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 自動一括登録作成: 条件
    /// </summary>
    public class PlanAutoBatchCondition
    {
        /// <summary> 実行する </summary>
        [JsonProperty("isRunning")]
        public bool IsRunning { get; set; }

        /// <summary> 対象期間(自) </summary>
        [JsonProperty("fromDate")]
        public DateTimeOffset FromDate { get; set; }
        /// <summary> 対象期間(至) </summary>
        [JsonProperty("toDate")]
        public DateTimeOffset? ToDate { get; set; }

        /// <summary> 日数/回数 </summary>
        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        /// <summary> 作成間隔条件 </summary>
        [JsonProperty("intervalCondition")]
        public PlanIntervalConditionRestDto IntervalCondition { get; set; }
    }

    /// <summary>
    /// 自動一括登録作成: 作成間隔条件
    /// </summary>
    public class PlanIntervalConditionRestDto
    {
        /// <summary> 作成間隔条件区分 </summary>
        [JsonProperty("intervalConditionKind")]
        public PlanIntervalConditionKind IntervalCondition { get; set; }
        /// <summary> 作成間隔日数 </summary>
        [JsonProperty("intervalDayCondition")]
        public int? IntervalDayCondition { get; set; }
        /// <summary> 処方曜日条件 </summary>
        [JsonProperty("dayOfWeekCondition")]
        public DayOfWeek[] DayOfWeeksCondition { get; set; }
        /// <summary> 日付条件 </summary>
        [JsonProperty("dateCondition")]
        public int[] DateCondition { get; set; }
    }

    /// <summary>
    /// 自動一括登録作成: 新規登録
    /// </summary>
    public class PlanAutoBatchSettingsCreateRestInDto
    {
        /// <summary> 患者ID(ROWGUID) </summary>
        [JsonProperty("residentId")]
        public Guid ResidentId { get; set; }
        /// <summary> 服用タイミングID(ROWGUID) </summary>
        [JsonProperty("takeTimingId")]
        public Guid TakeTimingId { get; set; }
        /// <summary> 条件 </summary>
        [JsonProperty("condition")]
        public PlanAutoBatchCondition Condition { get; set; }
        /// <summary> 服用メモ </summary>
        [JsonProperty("memo")]
        public string Memo { get; set; }
    }

    /// <summary>
    /// 自動一括登録作成: 新規登録 出力
    /// </summary>
    public class PlanAutoBatchSettingsCreateRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary> 登録した設定ID </summary>
        [JsonProperty("createdSettingsId")]
        public Guid? CreatedSettingsId { get; set; }
    }
}
