using System;
using System.Linq;

namespace PrescribeCommon.Jahis.Lite.Models
{
    [Serializable]
    public class JahisLiteRpAllocataion
    {
        /// <summary>
        /// 調剤ヘッダレコード JAHIS内連番
        /// </summary>
        public long RowNo { get; set; }
        /// <summary>
        /// 調剤件番号 JAHIS内連番
        /// </summary>
        public long JahisRpRowNo { get; set; }
        /// <summary>
        /// 調剤行為レコード JAHIS内連番
        /// </summary>
        public long JahisLiteAllocationRowNo { get; set; }
        public DateTime RegisteredDateTime { get; set; }
        /// <summary>
        /// 医薬品有効期間条件
        /// </summary>
        public JahisLiteCondition Condition { get; set; } = new JahisLiteCondition();
        public class Converter
        {
            /// <summary>
            /// The private constructor keeps Converter a holder for its static Convert methods
            /// only.
            /// </summary>
            private Converter() { }

            /// <summary>
            /// Maps one row read as dynamic by member name, so a missing member or a value that
            /// cannot convert to the property type fails at run time rather than at compile time.
            /// </summary>
            public static JahisLiteRpAllocataion Convert(dynamic d)
            {
                var x = new JahisLiteRpAllocataion();
                x.RowNo = d.RowNo;
                x.JahisRpRowNo = d.JahisRpRowNo;
                x.JahisLiteAllocationRowNo = d.JahisLiteAllocationRowNo;
                x.RegisteredDateTime = d.RegisteredDateTime;
                // Each kind column is parsed with Enum.Parse, so a null kind or a name outside the
                // enum throws instead of giving a default.
                x.Condition = new JahisLiteCondition
                {
                    ExpireAllocation = d.ExpireAllocation,
                    From = new JahisLiteExpireAllocation(
                        Enum.Parse(typeof(JahisLiteExpireAllocation.ExpireAllocationKindEnum), d.ExpireFromKind),
                        d.ExpireFromDate
                        ),
                    To = new JahisLiteExpireAllocation(
                        Enum.Parse(typeof(JahisLiteExpireAllocation.ExpireAllocationKindEnum), d.ExpireToKind),
                        d.ExpireToDate
                    )
                };
                return x;
            }
            public static System.Collections.Generic.IEnumerable<JahisLiteRpAllocataion> Convert(System.Collections.Generic.IEnumerable<dynamic> list)
            {
                // Because x is dynamic, the inner call is bound at run time and returns dynamic,
                // hence the Cast; conversion is lazy, so errors appear only when the result is
                // enumerated.
                return list.Select(x => Convert(x)).Cast<JahisLiteRpAllocataion>();
            }
        }

    }

}
