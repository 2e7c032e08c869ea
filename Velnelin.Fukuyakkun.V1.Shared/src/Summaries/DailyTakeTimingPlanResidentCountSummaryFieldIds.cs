using System;

namespace Velnelin.Fukuyakkun.V1.Shared.Summaries
{
    /// <summary>
    ///     日別 服用タイミング服用計画人数集計表の項目IDs
    /// </summary>
    public class DailyTakeTimingPlanResidentCountSummaryFieldIds
    {
        /// <summary>
        /// 行番
        /// </summary>
        public static readonly Guid RowNo = Guid.Parse("a7ff27c8-2df2-4808-9a02-f9abe85f9a85");
        /// <summary>
        /// 施設名
        /// </summary>
        public static readonly Guid FacilityName = Guid.Parse("3ac866cd-8ee5-4fdd-aaba-010d9be7373c");
        /// <summary>
        /// 計画日付
        /// </summary>
        public static readonly Guid PlanDate = Guid.Parse("4fdd4bd6-70a2-44dd-a672-8416e5512625");
        /// <summary>
        /// 服用タイミング行番
        /// </summary>
        public static readonly Guid TakeTimingRowNo = Guid.Parse("bf91ccb9-6b25-4876-8e92-45635213ea24");
        /// <summary>
        /// 服用タイミング名
        /// </summary>
        public static readonly Guid TakeTimingName = Guid.Parse("8d7f7a90-a30c-4910-9db0-92bac32571b8");
        /// <summary>
        /// 延べ服用計画者数
        /// </summary>
        public static readonly Guid TotalPlanResidentCount = Guid.Parse("e570fbaf-264d-48de-ab07-0ca61c9dd113");
        /// <summary>
        ///  日報日付合計服用計画者数
        /// </summary>
        public static readonly Guid DailyTotalPlanResidentCount = Guid.Parse("59eaca8b-b09d-450d-9c37-6c11383f4e68");
        /// <summary>
        /// 継続計画者数
        /// </summary>
        public static readonly Guid ContinuePlanResidentCount = Guid.Parse("b862e6e7-11b4-426f-b482-6c9c6e83ec1d");
        /// <summary>
        /// 服用無し計画者数
        /// </summary>
        public static readonly Guid NotDosingPlanResidentCount = Guid.Parse("5f11fee0-2ae5-463a-b3c6-d4503c154064");
        /// <summary>
        /// 不明計画者数
        /// </summary>
        public static readonly Guid DosingUnknownPlanResidentCount = Guid.Parse("ce63cea4-fc1c-406d-b6ef-0b3bff63441b");
        /// <summary>
        /// 服用無し理由あり計画者数
        /// </summary>
        public static readonly Guid NotDosingHasReasonPlanResidentCount = Guid.Parse("c5c2f288-a961-4c58-8d62-4cbc7c31aa4e");
        /// <summary>
        /// 服用無し理由無し計画者数
        /// </summary>
        public static readonly Guid NotDosingHasNotReasonPlanResidentCount = Guid.Parse("7b390100-778a-4766-a23e-a3aab9da8d36");
    }
}
