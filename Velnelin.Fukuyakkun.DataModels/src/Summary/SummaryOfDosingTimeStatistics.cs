using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.DataModels.Master;
using System;

namespace Velnelin.Fukuyakkun.DataModels.Summary
{
    /// <summary>
    /// 服用時間集計のクラス
    /// </summary>
    [Serializable]
    public class SummaryOfDosingTimeStatistics
    {
        /// <summary>
        /// 連番
        /// </summary>
        public long RowNo { get; set; }
        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime UpdateAt { get; set; }
        /// <summary>
        /// 削除フラグ
        /// </summary>
        public bool DeleteFlag { get; set; }
        /// <summary>
        /// 施設
        /// </summary>
        public ShortFacility Facility { get; set; }
        /// <summary>
        /// 対象期間(開始)
        /// </summary>
        public DateTime FromDate { get; set; }
        /// <summary>
        /// 対象期間(終了)
        /// </summary>
        public DateTime ToDate { get; set; }
        /// <summary>
        /// 服用区分連番
        /// </summary>
        public long DosingTimeKindRowNo { get; set; }
        /// <summary>
        /// 計数
        /// </summary>
        public int TotalCount { get; set; }
        /// <summary>
        /// 最小値
        /// </summary>
        public TimeSpan MinTime { get; set; }
        /// <summary>
        /// 最大値
        /// </summary>
        public TimeSpan MaxTime { get; set; }
        /// <summary>
        /// 中央値
        /// </summary>
        public TimeSpan MedianTime { get; set; }
        /// <summary>
        /// 標準偏差1（-）
        /// </summary>
        public TimeSpan From1SigmaTime { get; set; }
        /// <summary>
        /// 標準偏差1（+）
        /// </summary>
        public TimeSpan To1SigmaTime { get; set; }
        /// <summary>
        /// 標準偏差2（-）
        /// </summary>
        public TimeSpan From2SigmaTime { get; set; }
        /// <summary>
        /// 標準偏差2（+）
        /// </summary>
        public TimeSpan To2SigmaTime { get; set; }
        /// <summary>
        /// 標準偏差3（-）
        /// </summary>
        public TimeSpan From3SigmaTime { get; set; }
        /// <summary>
        /// 標準偏差3（+）
        /// </summary>
        public TimeSpan To3SigmaTime { get; set; }
        /// <summary>
        /// 標準偏差4（-）
        /// </summary>
        public TimeSpan From4SigmaTime { get; set; }
        /// <summary>
        /// 標準偏差4（+）
        /// </summary>
        public TimeSpan To4SigmaTime { get; set; }
        /// <summary>
        /// 標準偏差5（-）
        /// </summary>
        public TimeSpan From5SigmaTime { get; set; }
        /// <summary>
        /// 標準偏差5（+）
        /// </summary>
        public TimeSpan To5SigmaTime { get; set; }
        /// <summary>
        /// 標準偏差6（-）
        /// </summary>
        public TimeSpan From6SigmaTime { get; set; }
        /// <summary>
        /// 標準偏差6（+）
        /// </summary>
        public TimeSpan To6SigmaTime { get; set; }
    }
}
