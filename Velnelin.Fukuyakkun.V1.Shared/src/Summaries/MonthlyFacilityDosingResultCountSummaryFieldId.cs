using System;

namespace Velnelin.Fukuyakkun.V1.Shared.Summaries
{
    /// <summary>
    ///     施設月別 服用結果集計表の項目IDs
    /// </summary>
    public class MonthlyFacilityDosingResultCountSummaryFieldId
    {
        /// <summary>
        /// 施設名
        /// </summary>
        public static readonly Guid FacilityName = Guid.Parse("b81e1560-c18c-4b22-8e85-a85cfe45fe2c");
        /// <summary>
        /// 年月
        /// </summary>
        public static readonly Guid DosingYearMonth = Guid.Parse("504f42df-a841-47d0-a30e-70ddce5d6686");
        /// <summary>
        /// 服用計画者数
        /// </summary>
        public static readonly Guid PlanResidentCount = Guid.Parse("cd7142fc-e505-43db-82e8-58bbe8c5a58d");
        /// <summary>
        /// 延べ計画数
        /// </summary>
        public static readonly Guid TotalPlanCount = Guid.Parse("5ab517c6-56df-4534-bc7b-0108d32b4ccb");
        /// <summary>
        /// 服用無・理由無し計画 割合
        /// </summary>
        public static readonly Guid NotDosingNotReasonPlanRate = Guid.Parse("b11d70ca-b174-4d47-b85b-ee5a83293598");
        /// <summary>
        /// 当日分服用済み計画合計
        /// </summary>
        public static readonly Guid TotalExecuteCount = Guid.Parse("23800c7e-2580-4386-88e9-188b660f3e47");
        /// <summary>
        /// 継続計画合計
        /// </summary>
        public static readonly Guid TotalContinueCount = Guid.Parse("dbf9300c-1b37-4331-bae7-b616584510d2");
        /// <summary>
        /// 服用無し・理由あり計画合計
        /// </summary>
        public static readonly Guid NotDosingHasReasonPlanCount = Guid.Parse("1f77b347-6ee6-4f76-b532-8e13a07bdf35");
        /// <summary>
        /// 服用無し・理由無し計画合計
        /// </summary>
        public static readonly Guid NotDosingHasNotReasonPlanCount = Guid.Parse("44851c51-a055-42fa-af16-ac3e5295061d");
        /// <summary>
        /// 紙切れ計画合計
        /// </summary>
        public static readonly Guid TotalStopCount = Guid.Parse("0ffeb867-11db-4930-89df-657016d6534d");
        /// <summary>
        /// 入力無し計画合計
        /// </summary>
        public static readonly Guid TotalUnknownCount = Guid.Parse("43912858-4fc2-403b-a262-068f15258b97");

        /// <summary>
        /// 適合者数合計
        /// </summary>
        public static readonly Guid ResultOkTotalCount = Guid.Parse("c3cfb050-5ccf-4f94-b0b0-145d6dae1688");
        /// <summary>
        /// 非適合者数合計
        /// </summary>
        public static readonly Guid ResultNgTotalCount = Guid.Parse("b571d563-66e4-4114-9615-c32cc4de8e78");
        /// <summary>
        /// 非適合者 割合
        /// </summary>
        public static readonly Guid ResultNgPercent = Guid.Parse("0a9503aa-95ea-42c1-bcd4-5335cca211e1");
     
        /// <summary>
        /// 薬学管理者間違いエラーの件数
        /// </summary>
        public static readonly Guid ResidentMissMatchErrorCount = Guid.Parse("18e41e16-28dd-4cbc-968c-e7043d3123b6");
        /// <summary>
        ///  薬学管理者間違いエラーの割合
        /// </summary>
        public static readonly Guid ResidentMissMatchErrorPercent = Guid.Parse("01d68e30-c077-4d4b-9efb-588c0de8e901");

        /// <summary>
        /// 日付間違いエラーの件数
        /// </summary>
        public static readonly Guid DosingDateErrorCount = Guid.Parse("ec8f56be-e54a-4708-bdf4-a586e039763c");
        /// <summary>
        /// 実施時間範囲外エラーの件数
        /// </summary>
        public static readonly Guid DosingTimeRangeErrorTotalCount = Guid.Parse("8ee9cae9-6fd4-4db5-a9a3-2f916649b8b6");
        /// <summary>
        /// タイミング間隔エラーの件数
        /// </summary>
        public static readonly Guid TimeIntervalErrorCount = Guid.Parse("49670bab-08de-40a0-8272-d1bf52592c17");
     
        /// <summary>
        /// 再度入力エラーの件数
        /// </summary>
        public static readonly Guid DuplicateDosingErrorCount = Guid.Parse("c2651c7c-c1f2-4e87-bacf-0fa00c99870d");
        /// <summary>
        /// 該当する服用予定なしエラーの件数
        /// </summary>
        public static readonly Guid PlanNotFoundErrorCount = Guid.Parse("ed7e0b18-14a4-4e09-9215-6349ee38ec13");
        /// <summary>
        /// 種専用のIDが登録されていないエラーの件数
        /// </summary>
        public static readonly Guid PharmacyResidentIdNotFoundCount = Guid.Parse("cd5224a6-9078-41e1-9f80-a6cd0acdf5ef");
    }
}
