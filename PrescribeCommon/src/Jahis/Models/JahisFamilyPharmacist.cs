/*
 * Holds one other-pharmacy medication history entry as a child of JahisInfo. It records a name,
 * pharmacy, contact and dispensing date range. String fields default to empty and dates to
 * DateTime.MinValue, which stands for unset. The parent is excluded from JSON and is linked by
 * JahisInfoRowNo, which the JahisInfo setter fills from the parent's RowNo; the parameterless
 * constructor passes null, leaving the key at 0.
 */
using Newtonsoft.Json;
using System;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// 他薬局等の服用歴内容モデル(調剤結果情報取引データ)
    /// </summary>
    [Serializable]
    public class JahisFamilyPharmacist
    {
        public JahisFamilyPharmacist()
            : this(null)
        {

        }

        public Guid Guid = Guid.NewGuid();

        public long RowNo { get; set; }

        public long JahisInfoRowNo { get; set; }
        public int SequenceNo { get; set; }

        /// <summary>
        /// 氏名
        /// </summary>
        public string FullName { get; set; } = string.Empty;

        /// <summary>
        /// 薬局名
        /// </summary>
        public string Pharmacy { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to empty like the other strings, so readers get "" rather than null.
        /// </summary>
        public string ContactAddress { get; set; } = string.Empty;

        /// <summary>
        /// 調剤日付(西暦)From
        /// </summary>
        public DateTime StartDate { get; set; } = DateTime.MinValue;

        /// <summary>
        /// 調剤日付(西暦)To
        /// </summary>
        public DateTime EndDate { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Has no initializer, so it stays null until set.
        /// </summary>
        public JahisAuthor Author { get; set; }

        /// <param name="parentObj">親モデル</param>
        public JahisFamilyPharmacist(JahisInfo parentObj)
        {
            JahisInfo = parentObj;
        }

        /// <summary>
        /// 親モデルのプロパティ
        /// (設定時には、Info.RowNo = FamilyPharmacist.JahisInfoRowNo となるようにすること)
        /// </summary>
        [JsonIgnore]
        public virtual JahisInfo JahisInfo
        {
            get
            {
                return jahisInfo;
            }
            set
            {
                jahisInfo = value;
                // A null parent resets the key to 0; a later change to the parent's RowNo is not
                // picked up until the parent is assigned again.
                JahisInfoRowNo = value == null ? 0 : value.RowNo;
            }
        }
        private JahisInfo jahisInfo = null;
    }
}
