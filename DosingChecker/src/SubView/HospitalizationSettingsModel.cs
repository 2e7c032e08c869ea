/*
 * Decides whether a resident's stay can be ended today in one step: only when it has an admission
 * date on or before today and no discharge date.
 */
using System;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 入院期間設定の判定
    /// </summary>
    public static class HospitalizationSettingsModel
    {
        /// <summary>
        /// 本日付で即時に退院（入院期間の終了）を設定できるか。
        /// 入院が本日までに開始しており、退院日が未設定の場合のみ可能。
        /// </summary>
        /// <param name="inDate">入院日</param>
        /// <param name="outDate">退院日（未設定はnull）</param>
        public static bool CanInstantDischarge(DateTime? inDate, DateTime? outDate)
        {
            if (!inDate.HasValue)
            {
                return false;
            }

            if (outDate.HasValue)
            {
                return false;
            }

            // Only dates are compared, so an admission at any time today qualifies, while one
            // dated tomorrow does not.
            return inDate.Value.Date <= DateTime.Today;
        }
    }
}
