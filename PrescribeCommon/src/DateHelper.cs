/*
 * Computes medication dates from a start date, a dose count and a set of weekday flags. Both
 * public calculations first call ValidateThrow, which requires a count of at least one, at least
 * one weekday flag, and a start date that falls on a chosen weekday. CalcPlanDates walks forward
 * one day at a time, collecting each matching day until the count is reached. CalcLastToPlanDate
 * takes the last entry of that list. IsMatch maps a DateTime's DayOfWeek onto the matching flag
 * and is used both in validation and in the walk.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrescribeCommon
{
    /// <summary>
    ///     服用日を算出する曜日指定
    /// </summary>
    public class DayOfWeekPlanDateHelper
    {
        /// <summary>
        ///     曜日選択時間が指定されているか
        /// </summary>
        /// <param name="dayOfWeekForTakeMedicines"></param>
        /// <returns></returns>
        public static bool HasDayOfWeek(DayOfWeekForTakeMedicine dayOfWeekForTakeMedicines)
        {
            // True when any of the seven weekday flags is set; other bits in the value do not
            // affect the result.
            return dayOfWeekForTakeMedicines.HasFlag(DayOfWeekForTakeMedicine.Sunday) ||
                   dayOfWeekForTakeMedicines.HasFlag(DayOfWeekForTakeMedicine.Monday) ||
                   dayOfWeekForTakeMedicines.HasFlag(DayOfWeekForTakeMedicine.Tuesday) ||
                   dayOfWeekForTakeMedicines.HasFlag(DayOfWeekForTakeMedicine.Wednesday) ||
                   dayOfWeekForTakeMedicines.HasFlag(DayOfWeekForTakeMedicine.Thursday) ||
                   dayOfWeekForTakeMedicines.HasFlag(DayOfWeekForTakeMedicine.Friday) ||
                   dayOfWeekForTakeMedicines.HasFlag(DayOfWeekForTakeMedicine.Saturday);
        }

        /// <summary>
        ///     指定条件を検証する
        /// </summary>
        /// <param name="fromDate">開始日</param>
        /// <param name="quantity">日数(数量)</param>
        /// <param name="dayOfWeekForTakeMedicines">曜日</param>
        private static void ValidateThrow(DateTime fromDate, int quantity, DayOfWeekForTakeMedicine dayOfWeekForTakeMedicines)
        {
            // The checks run in this order, so a zero quantity is reported before a missing
            // weekday. Together they let the search loop in CalcPlanDates finish. IsMatch reads
            // only DayOfWeek, so fromDate's time of day does not matter here.
            if (quantity <= 0) { throw new ArgumentException("日数(数量)には1以上を指定してください。", nameof(quantity)); }
            if (!HasDayOfWeek(dayOfWeekForTakeMedicines)) { throw new ArgumentException("曜日が指定されていません。", nameof(dayOfWeekForTakeMedicines)); }
            if (!dayOfWeekForTakeMedicines.IsMatch(fromDate)) { throw new ArgumentException("開始日と曜日の指定が一致していません。", nameof(fromDate)); }
        }

        /// <summary>
        ///     終了時の日付を算出する
        /// </summary>
        /// <param name="fromDate">開始質の日付</param>
        /// <param name="quantity">数量</param>
        /// <param name="dayOfWeekForTakeMedicines">服用する曜日</param>
        /// <returns></returns>
        public static DateTime CalcLastToPlanDate(DateTime fromDate, int quantity, DayOfWeekForTakeMedicine dayOfWeekForTakeMedicines)
        {
            // Validation sits outside the try, so its specific messages and parameter names reach
            // the caller; only failures during the calculation are replaced by the generic
            // message.
            ValidateThrow(fromDate, quantity, dayOfWeekForTakeMedicines);
            try
            {
                // Example: a Monday start with the Monday and Thursday flags and quantity 3 yields
                // Monday, Thursday and the next Monday, so the result is that next Monday.
                return CalcPlanDates(fromDate, quantity, dayOfWeekForTakeMedicines).Last();
            }
            catch
            {
                throw new ArgumentException("計算不能な条件が指定されています。");
            }
        }

        /// <summary>
        ///     服用する曜日から各日付を算出する
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="quantity"></param>
        /// <param name="dayOfWeekForTakeMedicines"></param>
        /// <returns></returns>
        public static IEnumerable<DateTime> CalcPlanDates(DateTime fromDate, int quantity, DayOfWeekForTakeMedicine dayOfWeekForTakeMedicines)
        {
            ValidateThrow(fromDate, quantity, dayOfWeekForTakeMedicines);
            try
            {
                var dates = new List<DateTime>();
                // Starting from fromDate.Date means returned dates carry no time of day; the first
                // entry is the start date itself, since validation ensured it matches.
                var wk = fromDate.Date;
                // Ends because at least one flag is set, which adds a date at least every seven
                // days; stepping past DateTime.MaxValue makes AddDays throw, and the catch turns
                // that into ArgumentException.
                while (dates.Count < quantity)
                {
                    if (dayOfWeekForTakeMedicines.IsMatch(wk)) { dates.Add(wk); }
                    wk = wk.AddDays(1);
                }
                return dates;
            }
            catch
            {
                throw new ArgumentException("計算不能な条件が指定されています。");
            }
        }
    }

    /// <summary>
    /// 曜日拡張
    /// </summary>
    public static class WeekOfDayExtension
    {
        /// <summary>
        /// 指定日付の曜日が列挙体の曜日を満たすか
        /// </summary>
        /// <param name="o"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static bool IsMatch(this DayOfWeekForTakeMedicine o, DateTime date)
        {
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Sunday: return o.HasFlag(DayOfWeekForTakeMedicine.Sunday);
                case DayOfWeek.Monday: return o.HasFlag(DayOfWeekForTakeMedicine.Monday);
                case DayOfWeek.Tuesday: return o.HasFlag(DayOfWeekForTakeMedicine.Tuesday);
                case DayOfWeek.Wednesday: return o.HasFlag(DayOfWeekForTakeMedicine.Wednesday);
                case DayOfWeek.Thursday: return o.HasFlag(DayOfWeekForTakeMedicine.Thursday);
                case DayOfWeek.Friday: return o.HasFlag(DayOfWeekForTakeMedicine.Friday);
                case DayOfWeek.Saturday: return o.HasFlag(DayOfWeekForTakeMedicine.Saturday);
                // DayOfWeek has only seven named values, so this branch is reached only for a
                // value cast from outside that range.
                default: return false;
            }
        }
    }
}
