/*
 * Turns flat dynamic database rows into discount-allocation models, and copies and validates those
 * models. Converter.Convert maps each row to a JahisLiteAllocation. It parses the kind columns as
 * enum text and regroups the from/to expiry columns into one nested JahisLiteCondition. Validate
 * passes the whole check to that condition, so a model's validity depends only on its from/to
 * settings.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrescribeCommon.Jahis.Lite.Models
{
    /// <summary>
    /// 値引き指定情報のモデル
    /// </summary>
    [Serializable]
    public class JahisLiteAllocation
    {
        #region 登録変更情報
       
        /// <summary>
        /// 行番号
        /// </summary>
        public long RowNo { get; set; }

        /// <summary>
        /// 医療機関／調剤施設情報の行番号
        /// </summary>
        public long JahisInfoRowNo { get; set; }

        /// <summary>
        /// 入院歴の行番号
        /// </summary>
        public long ResidentRowNo { get; set; }

        /// <summary>
        /// 入院時院外処方変更 行番号
        /// </summary>
        public long? PharmacyRowNo { get; set; }

        /// <summary>
        /// 登録日時
        /// </summary>
        public DateTime RegisteredDateTime { get; set; }

        #endregion

        /// <summary>
        /// 検査
        /// </summary>
        /// <returns></returns>
        public (bool Result, string ErrorMessage) Validate()
        {
            // Returns the condition's result tuple unchanged; AllocationKind and Remarks are not
            // checked here.
            return Condition.Validate();
        }

        #region 厚労省Jahisデータ

        /// <summary>
        /// 指示種別
        /// 000：一律値引き適用指示
        /// </summary>
        public JahisLiteAllocationKind AllocationKind { get; set; } = JahisLiteAllocationKind.Lump;

        /// <summary>
        /// 一律値引き適用指示条件
        /// </summary>
        public JahisLiteCondition Condition { get; set; } = new JahisLiteCondition();

        /// <summary>
        /// 指示文
        /// </summary>
        public string Remarks { get; set; } = string.Empty;
        #endregion

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public JahisLiteAllocation()
        { }

        /// <summary>
        /// 1件の情報から値引き指定情報を構築する
        /// </summary>
        public JahisLiteAllocation(JahisLiteAllocation m)
        {
            // Takes all eight properties from m, row numbers included, so the copy keeps the same
            // identity values; a null m throws at this first access.
            RowNo = m.RowNo;
            JahisInfoRowNo = m.JahisInfoRowNo;
            RegisteredDateTime = m.RegisteredDateTime;
            ResidentRowNo = m.ResidentRowNo;
            PharmacyRowNo = m.PharmacyRowNo;
            AllocationKind = m.AllocationKind;
            Condition = m.Condition;
            Remarks = m.Remarks;
        }

        /// <summary>
        /// データベースの結果からForm／JAHISへの変換
        /// </summary>
        public class Converter
        {
            /// <summary>
            /// The private constructor leaves the static Convert as the only way to use this class.
            /// </summary>
            private Converter()
            { }

            public static IEnumerable<JahisLiteAllocation> Convert(IEnumerable<dynamic> list)
            {
                // Select is deferred, so rows are mapped and parse errors appear only when the
                // result is enumerated, and each enumeration builds new instances.
                return list.Select(
                    x =>
                    {
                        var dto = new JahisLiteAllocation();

                        // Members are bound by name at runtime, so every row must expose these
                        // columns with assignable types; PharmacyRowNo may be null because the
                        // property is long?.
                        dto.RowNo = x.RowNo;
                        dto.JahisInfoRowNo = x.JahisInfoRowNo;
                        dto.RegisteredDateTime = x.RegisteredDateTime;
                        dto.PharmacyRowNo = x.PharmacyRowNo;
                        dto.ResidentRowNo = x.ResidentRowNo;
                        // Enum.Parse accepts a member name or its numeric text, for example "Lump"
                        // yields JahisLiteAllocationKind.Lump; null or unknown text throws and
                        // stops the enumeration.
                        dto.AllocationKind = Enum.Parse(typeof(JahisLiteAllocationKind), x.AllocationKind);
                        dto.Remarks = x.Remarks;

                        // The flat ExpireFrom and ExpireTo columns are regrouped into From and To,
                        // and their kinds are parsed the same way as AllocationKind.
                        dto.Condition = new JahisLiteCondition()
                        {
                            ExpireAllocation = x.ExpireAllocation,

                            From = new JahisLiteExpireAllocation()
                            {
                                ExpireAllocationKind = (JahisLiteExpireAllocation.ExpireAllocationKindEnum)Enum.Parse(typeof(JahisLiteExpireAllocation.ExpireAllocationKindEnum), x.ExpireFromKind),
                                ExpireDate = x.ExpireFromDate,
                            },

                            To = new JahisLiteExpireAllocation()
                            {
                                ExpireAllocationKind = (JahisLiteExpireAllocation.ExpireAllocationKindEnum)Enum.Parse(typeof(JahisLiteExpireAllocation.ExpireAllocationKindEnum), x.ExpireToKind),
                                ExpireDate = x.ExpireToDate,
                            },
                        };

                        return dto;
                    }
                );

            }

        }
    }

}
