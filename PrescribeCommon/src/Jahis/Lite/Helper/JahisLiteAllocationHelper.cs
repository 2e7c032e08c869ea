/*
 * Works out whether an allocation condition is in effect today. The five-argument CalcTodayState
 * holds all the date logic. It maps an on/off flag and a from bound and a to bound, each a date,
 * Infinity or Unknown, to one JahisLiteAllocationTodayState. The other overloads only unpack a
 * condition into it. CalcTodayStateOfAllocation chooses by allocation kind, and CalcToDate and
 * CalcFromDate turn a day count into an inclusive date span.
 */
using PrescribeCommon.Jahis.Lite.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrescribeCommon.Jahis.Lite.Helper
{
    public class JahisLiteAllocationHelper
    {
        public static JahisLiteAllocationTodayState CalcTodayState(JahisLiteRpAllocataion m)
        {
            return CalcTodayState(m.Condition);
        }
        private static JahisLiteAllocationTodayState CalcTodayState(JahisLiteCondition condition)
        {
            return CalcTodayState(
                condition.ExpireAllocation,
                condition.From.ExpireAllocationKind,
                condition.From.ExpireDate,
                condition.To.ExpireAllocationKind,
                condition.To.ExpireDate);
        }
        /// <summary>
        /// Comparisons use DateTime.Today, so bounds are inclusive by calendar day. A null date
        /// makes every lifted comparison false.
        /// </summary>
        public static JahisLiteAllocationTodayState CalcTodayState(
            bool isAllocation,
            JahisLiteExpireAllocation.ExpireAllocationKindEnum fromKind,
            DateTime? fromDate,
            JahisLiteExpireAllocation.ExpireAllocationKindEnum toKind,
            DateTime? toDate)
        {
            bool isNotExpire = isAllocation;

            // A cleared allocation flag gives Deallocate whatever the bounds say.
            if (isNotExpire == false)
            {
                return JahisLiteAllocationTodayState.Deallocate;
            }
            switch (fromKind)
            {
                case JahisLiteExpireAllocation.ExpireAllocationKindEnum.Unknown:
                    // An Unknown start kind, and any kind pair not handled below, ends as Unknown.
                    return JahisLiteAllocationTodayState.Unknown;
                case JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity:
                    switch (toKind)
                    {
                        case JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity:
                            return JahisLiteAllocationTodayState.Alived;
                        case JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date:
                            // With an open start and a dated end, today equal to toDate still
                            // counts as Alived. A null toDate fails this test and gives Over.
                            if (DateTime.Today <= toDate)
                            {
                                return JahisLiteAllocationTodayState.Alived;
                            }
                            else
                            {
                                return JahisLiteAllocationTodayState.Over;
                            }
                        default:
                            break;
                    }
                    break;
                case JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date:
                    switch (toKind)
                    {
                        case JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity:
                            // With a dated start and an open end, a null fromDate fails this test,
                            // so the result is Alived.
                            if (DateTime.Today < fromDate)
                            {
                                return JahisLiteAllocationTodayState.BeforeFrom;
                            }
                            else
                            {
                                return JahisLiteAllocationTodayState.Alived;
                            }
                        case JahisLiteExpireAllocation.ExpireAllocationKindEnum.Date:
                            // If either date is null this test is false, and the checks below then
                            // all fail and fall through to Unknown.
                            if (fromDate > toDate)
                            {
                                // 逆になっています / 戻っています
                                return JahisLiteAllocationTodayState.Unknown;
                            }
                            else
                            {
                                var today = DateTime.Today;
                                if (today < fromDate)
                                {
                                    return JahisLiteAllocationTodayState.BeforeFrom;
                                }
                                else
                                {
                                    // Example: with from day 1 and to day 5, today day 5 gives
                                    // Alived and day 6 gives Over, while day 0 was already
                                    // returned above as BeforeFrom.
                                    if (today >= fromDate)
                                    {
                                        if (today <= toDate)
                                        {
                                            return JahisLiteAllocationTodayState.Alived;
                                        }
                                    }
                                    if (today > toDate)
                                    {
                                        return JahisLiteAllocationTodayState.Over;
                                    }
                                    return JahisLiteAllocationTodayState.Unknown;
                                }
                            }
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return JahisLiteAllocationTodayState.Unknown;

        }
        /// <summary>
        /// Returns the state together with the allocation's own kind. rpAllocations is read only
        /// for Usage, where each Rp condition goes through the five-argument rule.
        /// </summary>
        public static (JahisLiteAllocationTodayState todayState, JahisLiteAllocationKind allocationKind) CalcTodayStateOfAllocation(
            JahisLiteAllocation jahisLiteAllocation,
            IEnumerable<JahisLiteRpAllocataion> rpAllocations)
        {
            switch (jahisLiteAllocation.AllocationKind)
            {
                case JahisLiteAllocationKind.Lump:
                    return (CalcTodayState(jahisLiteAllocation.Condition), jahisLiteAllocation.AllocationKind);
                case JahisLiteAllocationKind.Usage:
                    var conditions = rpAllocations.Select(x => x.Condition);
                    var todayState = CalcTodayStateReturnFlags(conditions.ToList());
                    // Example: one Rp Alived and one Over gives flags 18, which BestState reduces
                    // to Alived.
                    return (BestState(todayState), jahisLiteAllocation.AllocationKind);
                default:
                    break;
            }

            // どれにもあたらなかった場合
            return (JahisLiteAllocationTodayState.Unknown, jahisLiteAllocation.AllocationKind);
        }
        /// <summary>
        /// Picks the first state in the array whose bit is set, so the array order is the priority:
        /// Unknown beats Alived, then BeforeFrom, Over and Deallocate. Flags holding only Removed
        /// or None give Unknown.
        /// </summary>
        private static JahisLiteAllocationTodayState BestState(JahisLiteAllocationTodayState stateFlags)
        {
            JahisLiteAllocationTodayState[] states =
            {
                JahisLiteAllocationTodayState.Unknown,
                JahisLiteAllocationTodayState.Alived,
                JahisLiteAllocationTodayState.BeforeFrom,
                JahisLiteAllocationTodayState.Over,
                JahisLiteAllocationTodayState.Deallocate,
            };

            if (stateFlags == JahisLiteAllocationTodayState.Unknown)
            {
                return JahisLiteAllocationTodayState.Unknown;
            }

            var queue = states.Where(x => stateFlags.HasFlag(x)).ToList();
            if (!queue.Any())
            {
                return JahisLiteAllocationTodayState.Unknown;
            }

            return queue.First();
        }
        /// <summary>
        /// ORs each condition's state into one flag value. An empty sequence gives Unknown rather
        /// than None.
        /// </summary>
        private static JahisLiteAllocationTodayState CalcTodayStateReturnFlags(
            IEnumerable<JahisLiteCondition> conditions)
        {
            var queue = conditions.ToList();
            if (!queue.Any())
            {
                return JahisLiteAllocationTodayState.Unknown;
            }

            var r = JahisLiteAllocationTodayState.None;
            foreach (var condition in queue)
            {
                var state = CalcTodayState(condition);
                r |= state;
            }
            return r;
        }
        /// <summary>
        /// Returns the last day of a span of quantity days that starts at fromDate and counts
        /// fromDate itself, with the time dropped. Example: quantity 3 gives fromDate plus 2 days,
        /// and zero or a negative quantity counts as one day.
        /// </summary>
        public static DateTime CalcToDate(DateTime fromDate, int quantity = 1)
        {
            var q = Math.Max(quantity, 1); // 0で登録されていることがある。

            DateTime r;
            try
            {
                r = fromDate.AddDays(q - 1);
                r = r.Date;
            }
            catch
            {
                // If the result would leave the DateTime range, AddDays throws and only the start
                // day is returned.
                r = fromDate.Date;
            }
            return r;
        }
        /// <summary>
        /// Mirrors CalcToDate by giving the first day of a quantity-day span that ends at toDate.
        /// Example: quantity 3 gives toDate minus 2 days.
        /// </summary>
        public static DateTime CalcFromDate(DateTime toDate, int quantity = 1)
        {
            var q = Math.Max(quantity, 1); // 0で登録されていることがある。

            DateTime r;
            try
            {
                r = toDate.AddDays(0 - (q - 1));
                r = r.Date;
            }
            catch
            {
                // Going below the earliest DateTime throws, so toDate's own day is returned.
                r = toDate.Date;
            }
            return r;
        }
    }
}
