using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.DataModels.Master;
using System;

namespace Velnelin.Fukuyakkun.DataModels.Summary
{
    /// <summary>
    /// 日別_UMTカスタム_服用区分エラー集計のクラス
    /// </summary>
    [Serializable]
    public class SummaryOfDailyUmtCustomDosingResultErrorKind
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
        /// 削除日時
        /// </summary>
        public DateTime? RemoveAt { get; set; }
        /// <summary>
        /// 施設
        /// </summary>
        public ShortFacility Facility { get; set; }
        /// <summary>
        /// 投薬日
        /// </summary>
        public DateTime DosingDate { get; set; }
        /// <summary>
        /// 合計計画数
        /// </summary>
        public int TotalPlanCount { get; set; }
        /// <summary>
        /// 投薬予定数
        /// </summary>
        public int DosingPlanCount { get; set; }
        /// <summary>
        /// 未投薬予定数
        /// </summary>
        public int NotDosingPlanCount { get; set; }
        /// <summary>
        /// 結果あり計画数
        /// </summary>
        public int AnyResultPlanCount { get; set; }
        /// <summary>
        /// 結果なし計画数
        /// </summary>
        public int NotResultPlanCount { get; set; }
        /// <summary>
        /// 未投薬 理由あり 計画数
        /// </summary>
        public int NotDosingHasReasonPlanCount { get; set; }
        /// <summary>
        /// 未投薬 理由なし 計画数
        /// </summary>
        public int NotDosingHasNotReasonPlanCount { get; set; }
        /// <summary>
        /// 合計実施数
        /// </summary>
        public int TotalExecuteCount { get; set; }
        /// <summary>
        /// 転送リトライ数
        /// </summary>
        public int SendRetryCount { get; set; }

        /// <summary>
        /// 結果OK合計数
        /// </summary>
        public int ResultOkTotalCount { get; set; }
        /// <summary>
        /// 結果OK継続数
        /// </summary>
        public int ResultOkContinueCount { get; set; }
        /// <summary>
        /// 結果OK中止数
        /// </summary>
        public int ResultOkStopCount { get; set; }
        /// <summary>
        /// 結果OK不明数
        /// </summary>
        public int ResultOkUnknownCount { get; set; }
        /// <summary>
        /// 結果NG合計数
        /// </summary>
        public int ResultNgTotalCount { get; set; }
        /// <summary>
        /// 結果NG継続数
        /// </summary>
        public int ResultNgContinueCount { get; set; }
        /// <summary>
        /// 結果NG中止数
        /// </summary>
        public int ResultNgStopCount { get; set; }
        /// <summary>
        /// 結果NG不明数
        /// </summary>
        public int ResultNgUnknownCount { get; set; }

        /// <summary>
        /// 調整分を除く結果OK合計数
        /// </summary>
        public int ResultOkTotalAdjustCount { get; set; }
        /// <summary>
        /// 調整分を除く結果OK継続数
        /// </summary>
        public int ResultOkContinueAdjustCount { get; set; }
        /// <summary>
        /// 調整分を除く結果OK中止数
        /// </summary>
        public int ResultOkStopAdjustCount { get; set; }
        /// <summary>
        /// 調整分を除く結果OK不明数
        /// </summary>
        public int ResultOkUnknownAdjustCount { get; set; }
        /// <summary>
        /// 調整分を除く結果NG合計数
        /// </summary>
        public int ResultNgTotalAdjustCount { get; set; }
        /// <summary>
        /// 調整分を除く結果NG継続数
        /// </summary>
        public int ResultNgContinueAdjustCount { get; set; }
        /// <summary>
        /// 調整分を除く結果NG中止数
        /// </summary>
        public int ResultNgStopAdjustCount { get; set; }
        /// <summary>
        /// 調整分を除く結果NG不明数
        /// </summary>
        public int ResultNgUnknownAdjustCount { get; set; }

        /// <summary>
        /// 入居者判定エラー数
        /// </summary>
        public int ResidentMissMatchErrorCount { get; set; }
        /// <summary>
        /// 日付違いエラー数
        /// </summary>
        public int DosingDateErrorCount { get; set; }
        /// <summary>
        /// 時間違いエラー計
        /// ※ResidentResultMst参照
        /// （Residentマスタの開始終了時間 ±X分　外のエラー数）
        /// </summary>
        public int DosingTimeRangeErrorTotalCount { get; set; }
        /// <summary>
        /// 時間違いエラーの範囲に設定値
        /// （Residentマスタの開始終了時間 ±X分）
        /// </summary>
        public int DosingTimeRangeThresholdMinutes { get; set; }
        /// <summary>
        /// 服用時間指定範囲エラー数［低］
        /// ※ResidentResultMst参照
        /// （Residentマスタの開始終了時間 ±X分　前のエラー数）
        /// </summary>
        public int DosingTimeRangeErrorLowCount { get; set; }
        /// <summary>
        /// 服用時間指定範囲エラー数［高］
        /// ※ResidentResultMst参照
        /// （Residentマスタの開始終了時間 ±X分　後のエラー数）
        /// </summary>
        public int DosingTimeRangeErrorHighCount { get; set; }
        /// <summary>
        /// 服用間隔エラー数
        /// </summary>
        public int TimeIntervalErrorCount { get; set; }
        /// <summary>
        /// 二重投薬エラー数
        /// </summary>
        public int DuplicateDosingErrorCount { get; set; }
        /// <summary>
        /// 服用予定なしエラー数
        /// </summary>
        public int PlanNotFoundErrorCount { get; set; }
        /// <summary>
        /// 薬局登録済被服用者と一致せず
        /// （分包機ID、入居者No、連合IDから名寄せ仮連番取得 → 薬局登録済被服用者に登録なし）
        /// </summary>
        public int PharmacyResidentIdNotFoundCount { get; set; }

    }
}
