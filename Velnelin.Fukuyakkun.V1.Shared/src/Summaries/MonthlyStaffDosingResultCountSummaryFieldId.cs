using System;

namespace Velnelin.Fukuyakkun.V1.Shared.Summaries
{
    /// <summary>
    ///     職員月別 服用結果集計表の項目IDs
    /// </summary>
    public class MonthlyStaffDosingResultCountSummaryFieldId
    {
        /// <summary>
        /// 施設名
        /// </summary>
        public static readonly Guid FacilityName = Guid.Parse("073dafde-63f7-4a40-b1cc-6ce739e44dcb");
        /// <summary>
        /// 年月
        /// </summary>
        public static readonly Guid DosingYearMonth = Guid.Parse("4c956ee7-f4d1-45d7-bf23-90607aaaa482");
        /// <summary>
        /// 職員名
        /// </summary>
        public static readonly Guid StaffFullName = Guid.Parse("cf1df37e-4edd-4e31-ab45-4b3c39a3e9aa");
        /// <summary>
        /// 服用実施済み計画合計
        /// </summary>
        public static readonly Guid TotalExecuteCount = Guid.Parse("6483d1ae-3800-4d97-8600-6f863c768a30");
        /// <summary>
        /// 継続計画合計
        /// </summary>
        public static readonly Guid TotalContinueCount = Guid.Parse("4bbef3ef-3db7-42fa-abe0-e104797a2bd0");
        /// <summary>
        /// 紙切れ計画合計
        /// </summary>
        public static readonly Guid TotalStopCount = Guid.Parse("b092d698-229b-4734-bafa-8d9d3a3cac0f");
        /// <summary>
        /// 入力無し計画合計
        /// </summary>
        public static readonly Guid TotalUnknownCount = Guid.Parse("1ddcc4c8-c52c-47e7-8e46-deeec98a3138");

        /// <summary>
        /// 適合者数合計
        /// </summary>
        public static readonly Guid ResultOkTotalCount = Guid.Parse("e9ef7701-e5a3-436b-b630-45f99e0e8d21");
        /// <summary>
        /// 非適合者数合計
        /// </summary>
        public static readonly Guid ResultNgTotalCount = Guid.Parse("c2ef0fc3-cef3-4b0d-b563-afcd4b33cc84");
        /// <summary>
        /// 非適合者 割合
        /// </summary>
        public static readonly Guid ResultNgPercent = Guid.Parse("bbefa002-cec4-48be-a260-9c5606ed6a99");

        /// <summary>
        /// 薬学管理者間違いエラーの件数
        /// </summary>
        public static readonly Guid ResidentMissMatchErrorCount = Guid.Parse("32d9015f-d4d6-4af4-ab1f-a5beef3293c5");
        /// <summary>
        ///  薬学管理者間違いエラーの割合
        /// </summary>
        public static readonly Guid ResidentMissMatchErrorPercent = Guid.Parse("8027185b-fa7f-43cc-8624-87f3e4872cfe");

        /// <summary>
        /// 日付間違いエラーの件数
        /// </summary>
        public static readonly Guid DosingDateErrorCount = Guid.Parse("ec0772a6-51ac-4905-8c35-2b311cc76c0c");
        /// <summary>
        /// 実施時間範囲外エラーの件数
        /// </summary>
        public static readonly Guid DosingTimeRangeErrorTotalCount = Guid.Parse("36368142-cdb1-4325-a892-37d6e1d4f5f8");
        /// <summary>
        /// タイミング間隔エラーの件数
        /// </summary>
        public static readonly Guid TimeIntervalErrorCount = Guid.Parse("17c38e70-8618-4538-bfb8-bab5c16c6f18");

        /// <summary>
        /// 再度入力エラーの件数
        /// </summary>
        public static readonly Guid DuplicateDosingErrorCount = Guid.Parse("dbf8e0d5-5f24-4885-9fd2-8ff104b3b575");
        /// <summary>
        /// 該当する服用予定なしエラーの件数
        /// </summary>
        public static readonly Guid PlanNotFoundErrorCount = Guid.Parse("9eb26260-891f-4985-8f6c-6639d0226b22");
        /// <summary>
        /// 種専用のIDが登録されていないエラーの件数
        /// </summary>
        public static readonly Guid PharmacyResidentIdNotFoundCount = Guid.Parse("9fa1ccc6-aadd-412e-a54b-dca780dbfcf9");
    }
}
