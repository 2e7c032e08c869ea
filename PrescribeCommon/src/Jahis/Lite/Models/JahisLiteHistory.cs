/*
 * Extends an allocation with its per-Rp allocation rows so history views can show both together
 * and derive today's state from them. Both constructors start with an empty Rp list. The
 * RpAllocations setter rejects any list that holds a row whose JahisLiteAllocationRowNo differs
 * from this object's RowNo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrescribeCommon.Jahis.Lite.Models
{
    /// <summary>
    /// QRのリスト形式対応
    /// こちらは履歴参照用の詳細情報を含んだもの
    /// </summary>
    [Serializable]
    public sealed class JahisLiteHistory : JahisLiteAllocation
    {
        public JahisLiteHistory()
        {
            this.RpAllocations = new List<JahisLiteRpAllocataion>();
        }

        public JahisLiteHistory(JahisLiteAllocation m) : base(m)
        {
            this.RpAllocations = new List<JahisLiteRpAllocataion>();
        }

        /// <summary>
        /// Recomputed by the helper on every read from this allocation and its current Rp rows;
        /// only the first element of the returned tuple is used.
        /// </summary>
        public JahisLiteAllocationTodayState TodayState => Helper.JahisLiteAllocationHelper.CalcTodayStateOfAllocation(this, this.RpAllocations).Item1;

        private IList<JahisLiteRpAllocataion> rpAllocations;

        public IList<JahisLiteRpAllocataion> RpAllocations
        {
            get
            {
                return rpAllocations;
            }
            set
            {
                // The check uses RowNo as it is at assignment time, so RowNo should already be
                // set; an empty list passes and a null list throws from Any.
                if (value.Any(x => x.JahisLiteAllocationRowNo != this.RowNo))
                {
                    throw new ArgumentException();
                }
                rpAllocations = value;
            }
        }
    }
}
