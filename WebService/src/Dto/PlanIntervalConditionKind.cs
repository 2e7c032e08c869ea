using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用計画日の条件
    /// </summary>
    public enum PlanIntervalConditionKind
    {
        /// <summary> 毎日 </summary>
        EveryDay = 1,
        /// <summary> ○日毎</summary>
        IntervalDay = 2,
        /// <summary> 曜日 </summary>
        DayOfWeek = 3,
        /// <summary> ○日 </summary>
        Date = 4,
    }
}
