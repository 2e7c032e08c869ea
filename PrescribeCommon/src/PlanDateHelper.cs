/*
 * Date arithmetic for fixed-interval dosing schedules. A schedule is a start date, a dose count
 * and skipIntervalDay, the number of days skipped between doses, so doses fall every
 * skipIntervalDay+1 days. CalcPlanDates lists the dose dates, and CalcLastToPlanDate gives the
 * final one directly. CalcQuantity inverts that formula and cross-checks the result against
 * CalcLastToPlanDate. CalcDates lists every calendar day in an inclusive range, and the two
 * CalcDefault methods keep a candidate start date from falling before today.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrescribeCommon
{
    /// <summary>
    /// 服用日算出ヘルパー
    /// </summary>
    public class PlanDateHelper
    {
        /// <summary>
        /// Times are dropped and both ends are included, so from and to two days apart give three
        /// dates, and equal dates give one.
        /// </summary>
        public static DateTime[] CalcDates(DateTime from, DateTime to)
        {
            var dt1 = from.Date;
            var dt2 = to.Date;

            if (dt1 > dt2) { throw new ArgumentException("to Over from"); }

            var diff = (dt2 - dt1).Days;

            var dates = new List<DateTime>();

            for (var i = 0; i <= diff; i++)
            {
                dates.Add(dt1.AddDays(i));
            }

            return dates.ToArray();
        }

        /// <summary>
        /// 終了時の日付を算出する
        /// </summary>
        /// <param name="fromDate">開始質の日付</param>
        /// <param name="quantity">数量</param>
        /// <param name="skipIntervalDay">次に服用する間隔日数</param>
        /// <returns></returns>
        public static DateTime CalcLastToPlanDate(DateTime fromDate, int quantity, int skipIntervalDay)
        {
            if (quantity <= 0)
            {
                throw new ArgumentException("日数(数量)には1以上を指定してください。", nameof(quantity));
            }

            if (skipIntervalDay < 0)
            {
                throw new ArgumentException("服薬間隔には0以上を指定してください。", nameof(skipIntervalDay));
            }

            try
            {
                // The last dose is quantity-1 steps of skipIntervalDay+1 days after fromDate:
                // quantity 3 and interval 2 give 2*3 = 6 days later. fromDate's time of day is
                // kept.
                var wk = (quantity - 1) * (skipIntervalDay + 1);
                return fromDate.AddDays(wk);
            }
            catch
            {
                // AddDays beyond the DateTime range throws, and the catch reports that as this
                // generic ArgumentException.
                throw new ArgumentException("計算不能な条件が指定されています。");
            }
        }

        /// <summary>
        /// 次に服用する間隔日数から各日付を算出する
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="quantity"></param>
        /// <param name="skipIntervalDay"></param>
        /// <returns></returns>
        public static IEnumerable<DateTime> CalcPlanDates(DateTime fromDate, int quantity, int skipIntervalDay)
        {
            if (quantity <= 0)
            {
                throw new ArgumentException("日数(数量)には1以上を指定してください。", nameof(quantity));
            }

            if (skipIntervalDay < 0)
            {
                throw new ArgumentException("服薬間隔には0以上を指定してください。", nameof(skipIntervalDay));
            }

            try
            {
                var dates = new List<DateTime>();
                for (var i = 1; i <= quantity; i++)
                {
                    // Uses the same step formula as CalcLastToPlanDate, so the last element always
                    // equals that method's result: quantity 3 and interval 1 give offsets 0, 2 and
                    // 4.
                    var wk = ((i - 1) * (skipIntervalDay + 1));
                    dates.Add(fromDate.AddDays(wk));
                }

                return dates;
            }
            catch
            {
                throw new ArgumentException("計算不能な条件が指定されています。");
            }
        }

        /// <summary>
        /// 開始日と終了日と次に服用する間隔から日数(数量)を算出する
        /// </summary>
        /// <param name="fromDate">開始質の日付</param>
        /// <param name="toDate">終了時の日付</param>
        /// <param name="skipIntervalDay">次に服用する間隔日数</param>
        /// <returns></returns>
        public static int CalcQuantity(DateTime fromDate, DateTime toDate, int skipIntervalDay)
        {
            if (fromDate.Date > toDate.Date)
            {
                throw new ArgumentException("終了日は開始日以降の日付を指定してください。");
            }

            if (skipIntervalDay < 0)
            {
                throw new ArgumentException("服薬間隔には0以上を指定してください。", nameof(skipIntervalDay));
            }

            // MEMO:この計算式で割り切れなければ、開始日と終了日の整合性が取れていないと判断する。
            if (((toDate - fromDate).Days + skipIntervalDay + 1) % (skipIntervalDay + 1) != 0)
            {
                throw new ArgumentException("服用期間と服用間隔が一致しません。");
            }

            var quantity = ((toDate - fromDate).Days + skipIntervalDay + 1) / (skipIntervalDay + 1);
            // MEMO:算出した数量から最終服用日を逆算して整合性を確認する。
            if (toDate != CalcLastToPlanDate(fromDate, quantity, skipIntervalDay))
            {
                throw new ArgumentException("計算結果の整合性確認処理で正しくない値が検出されました。");
            }

            return quantity;
        }

        /// <summary>
        /// 服用日を加味したデフォルトの服用日/服用開始日（Quantiy）を算出する
        /// </summary>
        /// <param name="planDate"></param>
        /// <param name="dispenseDate"></param>
        /// <returns></returns>
        public static DateTime CalcDefaultFromDateWithTimeSet(DateTime planDate, DateTime dispenseDate)
        {
            // Takes the later of the plan and dispense dates, drops the time, and then raises the
            // result to today if it is earlier.
            var result = ((planDate < dispenseDate) ? dispenseDate : planDate).Date;
            if (result < DateTime.Today) { return DateTime.Today; }
            return result;
        }

        /// <summary>
        /// 服用日を加味したデフォルトの服用日/服用開始日（Quantiy）を算出する
        /// </summary>
        /// <param name="dispenseDate"></param>
        /// <returns></returns>
        public static DateTime CalcDefaultFromDateWithIntervalSet(DateTime dispenseDate)
        {
            // A date earlier than today becomes today at midnight; otherwise dispenseDate is
            // returned with its time unchanged, so one later today keeps its hour.
            if (dispenseDate < DateTime.Today)
            {
                return DateTime.Today;
            }

            return dispenseDate;
        }
    }
}
