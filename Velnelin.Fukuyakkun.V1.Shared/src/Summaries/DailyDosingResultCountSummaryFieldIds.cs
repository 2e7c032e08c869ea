using System;

namespace Velnelin.Fukuyakkun.V1.Shared.Summaries
{
    /// <summary>
    ///     日別 服用結果集計表の項目IDs
    /// </summary>
    public class DailyDosingResultCountSummaryFieldIds
    {
        /// <summary>
        /// 行番
        /// </summary>
        public static readonly Guid RowNo = Guid.Parse("5b54af0f-8db8-44cb-a6a2-3cafae8df568");
        /// <summary>
        /// 施設名
        /// </summary>
        public static readonly Guid FacilityName = Guid.Parse("2c066383-ec4b-4da8-8127-a03d3c018603");
        /// <summary>
        /// 計画日付
        /// </summary>
        public static readonly Guid DosingDate = Guid.Parse("c7a7b63d-b5c7-4dc5-9e80-d8138ab86fdd");
        /// <summary>
        /// 服用計画者数
        /// </summary>
        public static readonly Guid PlanResidentCount = Guid.Parse("8a5672d3-10f2-4760-aabc-7c7e9fe0595d");
        /// <summary>
        /// 延べ計画数
        /// </summary>
        public static readonly Guid TotalPlanCount = Guid.Parse("acdb99e0-401c-4572-a1d1-ce65468cbcb6");
        /// <summary>
        /// 服用無・理由無し計画 割合
        /// </summary>
        public static readonly Guid NotDosingNotReasonPlanRate = Guid.Parse("b18c55c2-9361-49b4-9ba6-89dfab3b86d8");

        /// <summary>
        /// 当日分服用済み計画合計
        /// </summary>
        public static readonly Guid TotalExecuteCount = Guid.Parse("33c7d978-3eb3-4d7e-9192-a86b956d451d");
        /// <summary>
        /// 継続計画合計
        /// </summary>
        public static readonly Guid TotalContinueCount = Guid.Parse("f0dc97fb-bca8-47ba-ba16-1f2cff02a519");
   
        /// <summary>
        /// 服用無し・理由あり計画合計
        /// </summary>
        public static readonly Guid NotDosingHasReasonPlanCount = Guid.Parse("568e0fd0-d6e4-4401-943e-a1617d44b93a");
        /// <summary>
        /// 服用無し・理由無し計画合計
        /// </summary>
        public static readonly Guid NotDosingHasNotReasonPlanCount = Guid.Parse("00e8bc84-cfa8-4c61-a218-f3bcba04c49a");
     
        /// <summary>
        /// 紙切れ計画合計
        /// </summary>
        public static readonly Guid TotalStopCount = Guid.Parse("03dd8bc4-f88a-49f8-9666-11208f7d066c");
        /// <summary>
        /// 入力無し計画合計
        /// </summary>
        public static readonly Guid TotalUnknownCount = Guid.Parse("7dab4085-ec5d-451a-83b2-bef22bca2e5f");

        /// <summary>
        /// 適合者数合計
        /// </summary>
        public static readonly Guid ResultOkTotalCount = Guid.Parse("14197e09-c7d0-4d61-9fd5-3500da1e1efe");
        /// <summary>
        /// 非適合者数合計
        /// </summary>
        public static readonly Guid ResultNgTotalCount = Guid.Parse("a05431e1-24b7-4149-bdac-30f2b7f1d51d");

        /// <summary>
        /// 調整 適合者数合計
        /// </summary>
        public static readonly Guid ResultOkTotalAdjustCount = Guid.Parse("87280e06-63a4-4dd9-b907-4c047272ab1f");
        /// <summary>
        /// 調整 非適合者数合計
        /// </summary>
        public static readonly Guid ResultNgTotalAdjustCount = Guid.Parse("a79581cc-5b54-45e4-80cc-4d7fd6a0033a");
     
        /// <summary>
        ///  薬学管理者間違いエラーの件数
        /// </summary>
        public static readonly Guid ResidentMissMatchErrorCount = Guid.Parse("0766b572-7b14-42de-8215-3d780ed0e7f9");
        /// <summary>
        ///  日付間違いエラーの件数
        /// </summary>
        public static readonly Guid DosingDateErrorCount = Guid.Parse("21dfbf89-7e5f-47e0-9b99-e4d2fc37b124");
        /// <summary>
        /// 実施時間範囲外エラーの件数
        /// </summary>
        public static readonly Guid DosingTimeRangeErrorTotalCount = Guid.Parse("0f5516b4-6ec0-4a5f-81c0-684761e83812");
        /// <summary>
        /// 実施時間範囲外 規定時間（分）
        /// </summary>
        public static readonly Guid DosingTimeRangeThresholdMinutes = Guid.Parse("26e50313-f6c1-4067-aec9-8dad3c6762f9");

        /// <summary>
        /// 実施時間範囲外の件数 早い場合
        /// </summary>
        public static readonly Guid DosingTimeRangeErrorLowCount = Guid.Parse("74445b77-1f5f-43c9-b33e-3f23abce0ddf");
        /// <summary>
        /// 実施時間範囲外の件数 遅い場合
        /// </summary>
        public static readonly Guid DosingTimeRangeErrorHighCount = Guid.Parse("d76627dd-848d-4521-8b9c-29e36982c7af");
     
        /// <summary>
        /// タイミング間隔エラーの件数
        /// </summary>
        public static readonly Guid TimeIntervalErrorCount = Guid.Parse("1d4d2da5-7e1f-416a-8094-b12918b464ba");
        /// <summary>
        /// 再度入力エラーの件数
        /// </summary>
        public static readonly Guid DuplicateDosingErrorCount = Guid.Parse("c84fce30-d9d0-495b-b917-58fb48ef34aa");
        /// <summary>
        /// 該当する服用予定なしエラーの件数
        /// </summary>
        public static readonly Guid PlanNotFoundErrorCount = Guid.Parse("7c6359d6-3daf-4234-bf7f-1195e3e3b14a");
        /// <summary>
        /// 種専用のIDが登録されていないエラーの件数
        /// </summary>
        public static readonly Guid PharmacyResidentIdNotFoundCount = Guid.Parse("568cd161-f930-4007-9551-0bf509be03fb");
    }
}
