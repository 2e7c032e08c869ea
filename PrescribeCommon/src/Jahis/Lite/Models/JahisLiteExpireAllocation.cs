/*
 * Pairs an expiry kind with a date and serves as each end of a JahisLiteCondition range. The
 * parameterless constructor starts as Infinity dated DateTime.Today, which is local midnight.
 */
using System;

namespace PrescribeCommon.Jahis.Lite.Models
{
    [Serializable]
    public class JahisLiteExpireAllocation
    {
        /// <summary>
        /// 期限割当区分
        /// </summary>
        [Serializable]
        public enum ExpireAllocationKindEnum
        {
            /// <summary>未設定</summary>
            Unknown,
            /// <summary>無期限</summary>
            Infinity,

            /// <summary>日付指定</summary>
            Date
        }

        public ExpireAllocationKindEnum ExpireAllocationKind { get; set; }
        public DateTime ExpireDate { get; set; }

        /// <summary>
        /// Chooses Infinity rather than Unknown, so a new end is unlimited until a kind is
        /// assigned.
        /// </summary>
        public JahisLiteExpireAllocation() : this(ExpireAllocationKindEnum.Infinity, DateTime.Today) { }
        public JahisLiteExpireAllocation(ExpireAllocationKindEnum kind, DateTime expireDate)
        {
            ExpireAllocationKind = kind;
            ExpireDate = expireDate;
        }
    }
}
