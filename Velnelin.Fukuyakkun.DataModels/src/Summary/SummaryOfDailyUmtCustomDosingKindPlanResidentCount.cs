using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.DataModels.Master;
using System;

namespace Velnelin.Fukuyakkun.DataModels.Summary
{
    /// <summary>
    /// 日別_UMTカスタム_服用区分計画人数集計
    /// </summary>
    [Serializable]
    public class SummaryOfDailyUmtCustomDosingKindPlanResidentCount
    {
        /// <summary>
        /// 連番
        /// </summary>
        public long RowNo { get; set; }

        /// <summary>
        /// UPDATE日時
        /// </summary>
        public DateTime UpdateAt { get; set; }

        /// <summary>
        /// 施設情報
        /// </summary>
        public ShortFacility Facility { get; set; }

        /// <summary>
        /// 計画日付
        /// </summary>
        public DateTime PlanDate { get; set; }

        /// <summary>
        /// 服用区分連番
        /// </summary>
        public long DosingTimeKindRowNo { get; set; }
        /// <summary>
        /// 開始時刻
        /// </summary>
        public TimeSpan TimeFrom { get; set; }
        /// <summary>
        /// 区分名の表示並び順
        /// </summary>
        public long DisplayIndex { get; set; }
        /// <summary>
        /// 表示順
        /// </summary>
        public string SortOrder() => $"{TimeFrom.Hours:D2}{TimeFrom.Minutes:D2}{TimeFrom.Seconds:D2}{DisplayIndex:D10}";

        /// <summary>
        /// 服用区分名
        /// </summary>
        public string DosingTimeKindName { get; set; }

        /// <summary>
        /// 服用時間設定区分
        /// </summary>
        public DosingTimeSettingKind TimeSettingKind { get; set; }


        /// <summary>
        /// 合計計画人数
        /// </summary>
        public int TotalPlanResidentCount { get; set; }
        /// <summary>
        /// 合計計画人数
        /// </summary>
        public int DailyTotalPlanResidentCount { get; set; }
        /// <summary>
        /// 継続計画人数
        /// </summary>
        public int ContinuePlanResidentCount { get; set; }
        /// <summary>
        /// 未投薬計画人数
        /// </summary>
        public int NotDosingPlanResidentCount { get; set; }
        /// <summary>
        /// 未投薬不明計画人数
        /// </summary>
        public int DosingUnknownPlanResidentCount { get; set; }
        /// <summary>
        /// 未投薬理由あり計画人数
        /// </summary>
        public int NotDosingHasReasonPlanResidentCount { get; set; }
        /// <summary>
        /// 未投薬理由なし計画人数
        /// </summary>
        public int NotDosingHasNotReasonPlanResidentCount { get; set; }
    }
}
