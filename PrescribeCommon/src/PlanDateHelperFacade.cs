/*
 * Dispatches schedule calculations on PlanDateConditionType. IntervalOfDay goes to PlanDateHelper,
 * with interval as the number of days skipped. IntervalDayOfWeek goes to DayOfWeekPlanDateHelper,
 * with the same int read as DayOfWeekForTakeMedicine flags. Any other type throws
 * ArgumentException, and all argument checking is left to the helper that is called.
 */
using PrescribeCommon.Jahis.Models;
using System;
using System.Collections.Generic;

namespace PrescribeCommon
{
    public class PlanDateHelperFacade
    {
        /// <summary>
        /// 最終服用日を算出する
        /// </summary>
        /// <param name="conditionType">服用日種別</param>
        /// <param name="fromDate">開始質の日付</param>
        /// <param name="quantity">数量</param>
        /// <param name="interval">次に服用する間隔</param>
        /// <returns></returns>
        public static DateTime CalcLastToPlanDate(PlanDateConditionType conditionType, DateTime fromDate, int quantity, int interval)
        {
            switch (conditionType)
            {
                case PlanDateConditionType.IntervalOfDay:
                    return PlanDateHelper.CalcLastToPlanDate(fromDate, quantity, interval);
                case PlanDateConditionType.IntervalDayOfWeek:
                    // The int is cast to the flags enum without a range check;
                    // DayOfWeekPlanDateHelper then rejects a value with no weekday flag or one
                    // that does not match fromDate.
                    return DayOfWeekPlanDateHelper.CalcLastToPlanDate(fromDate, quantity, (DayOfWeekForTakeMedicine)interval);
                default:
                    throw new ArgumentException("服用日種別が特定できません。");
            }
        }

        /// <summary>
        /// 服用日を算出する
        /// </summary>
        /// <param name="conditionType">服用日種別</param>
        /// <param name="fromDate">開始質の日付</param>
        /// <param name="quantity">数量</param>
        /// <param name="interval">次に服用する間隔</param>
        /// <returns></returns>
        public static IEnumerable<DateTime> CalcPlanDates(PlanDateConditionType conditionType, DateTime fromDate, int quantity, int interval)
        {
            switch (conditionType)
            {
                case PlanDateConditionType.IntervalOfDay:
                    // Both helpers return an already built list, so validation errors occur on
                    // this call, not when the result is enumerated.
                    return PlanDateHelper.CalcPlanDates(fromDate, quantity, interval);
                case PlanDateConditionType.IntervalDayOfWeek:
                    return DayOfWeekPlanDateHelper.CalcPlanDates(fromDate, quantity, (DayOfWeekForTakeMedicine)interval);
                default:
                    throw new ArgumentException("服用日種別が特定できません。");
            }
        }
    }
}
