namespace DosingChecker.Summaries
{
    /// <summary>
    /// サマリーの種類
    /// </summary>
    public enum SummaryKind
    {
        /// <summary>
        /// 服用予定数[個人ごと]
        /// </summary>
        UmtPlanCount = 1,

        /// <summary>
        /// 服用結果アイコン別集計
        /// </summary>
        UmtDosingKindResultErrorKind = 2,

        /// <summary>
        /// 集計(全体)
        /// </summary>
        DosingResultMonthlyFacilityErrorKind = 3,

        /// <summary>
        /// 集計(利用者別)
        /// </summary>
        DosingResultStaffErrorKind = 4,

        /// <summary>
        /// 服用時間統計
        /// </summary>
        DosingTimeStatistics = 5,
    }
}
