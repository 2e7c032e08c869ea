/*
 * Holds an expiry-allocation condition as a from/to pair of JahisLiteExpireAllocation ends plus an
 * on/off flag, with helpers that fill in the dates. The Set overloads write the flag and both
 * kinds, then pass through SetDate, which stores date-only values. The quantity-based methods
 * leave date arithmetic to JahisLiteAllocationHelper and leave the kinds unchanged. Validate
 * compares only the two stored dates, whatever their kinds.
 */
using System;
using Newtonsoft.Json;
using PrescribeCommon.Jahis.Lite.Helper;

namespace PrescribeCommon.Jahis.Lite.Models
{
    [Serializable]
    public class JahisLiteCondition
    {
        /// <summary>期限割当</summary>
        public bool ExpireAllocation { get; set; } = false;

        /// <summary>開始日</summary>
        public JahisLiteExpireAllocation From { get; set; } = new JahisLiteExpireAllocation();

        /// <summary>終了日</summary>
        public JahisLiteExpireAllocation To { get; set; } = new JahisLiteExpireAllocation();

        /// <summary>期限日チェック</summary>
        public (bool IsValid, string ErrorMessage) Validate()
        {
            // The comparison uses the full DateTime, but every setter here truncates to the date
            // part, so two ends on the same day are valid.
            if (From.ExpireDate > To.ExpireDate) return (false, "開始日と終了日が逆転しています。");

            return (true, string.Empty);
        }

        /// <summary>
        /// Kept out of JSON because its value is derived from the two kinds.
        /// </summary>
        [JsonIgnore]
        public bool CanCalcToDate
        {
            get
            {
                if (From.ExpireAllocationKind != JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date)
                    return false;

                if (To.ExpireAllocationKind != JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// 開始日から終了日を算出して期限日を設定する 区分は変更しない
        /// </summary>
        public void SetSafeFromToDate(DateTime fromDate, int quantity)
        {
            // Only the date part of fromDate reaches the helper, and SetDate truncates both
            // results again.
            SetDate(fromDate, JahisLiteAllocationHelper.CalcToDate(fromDate.Date, quantity));
        }

        /// <summary>
        /// 終了日から開始日を算出して期限日を設定する 区分は変更しない
        /// </summary>
        public void SetSafeToDate(DateTime toDate, int quantity)
        {
            SetDate(JahisLiteAllocationHelper.CalcFromDate(toDate, quantity), toDate);
        }

        /// <summary>
        /// 期限日のみ日付部分で設定する
        /// </summary>
        public void SetDate(DateTime fromDate, DateTime toDate)
        {
            From.ExpireDate = fromDate.Date;
            To.ExpireDate = toDate.Date;
        }

        /// <summary>
        /// 割当と区分を設定し、終了日は開始日と日数から算出する
        /// </summary>
        public void Set(bool isAllocation, JahisLiteExpireAllocation.ExpireAllocationKindEnum fromKind, JahisLiteExpireAllocation.ExpireAllocationKindEnum toKind, DateTime fromDate, int quantity = 1)
        {
            // fromDate reaches CalcToDate with its time of day intact, and SetDate truncates
            // afterward; quantity defaults to 1 day.
            Set(isAllocation, fromKind, fromDate, toKind, JahisLiteAllocationHelper.CalcToDate(fromDate, quantity));
        }

        /// <summary>
        /// 割当と区分と期限日を設定する 日数からの算出は行わない
        /// </summary>
        public void Set(bool isAllocation, JahisLiteExpireAllocation.ExpireAllocationKindEnum fromKind, DateTime fromDate, JahisLiteExpireAllocation.ExpireAllocationKindEnum toKind, DateTime toDate)
        {
            ExpireAllocation = isAllocation;
            From.ExpireAllocationKind = fromKind;
            To.ExpireAllocationKind = toKind;
            // Truncation happens here, so callers may pass values with a time of day.
            SetDate(fromDate, toDate);
        }
    }
}
