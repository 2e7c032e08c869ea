/*
 * Holds one dated entry note as a child of a dispensing record. The parameterless constructor
 * chains with a null parent, so JahisDispensingRowNo starts at 0. Assigning JahisDispense copies
 * the parent's RowNo into the foreign key. The parent reference is skipped by JSON, so after
 * deserialization only the row number links the two.
 */
using Newtonsoft.Json;
using System;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// 入力情報モデル(調剤結果情報取引データ)
    /// </summary>
    [Serializable]
    public class JahisEntryInfo
    {
        public JahisEntryInfo()
            : this(null)
        {

        }

        /// <summary>
        /// A new Guid is made for each instance, which tells apart objects that share a RowNo, for
        /// example 0 before they are stored.
        /// </summary>
        public Guid Guid = Guid.NewGuid();

        public long RowNo { get; set; }

        public long JahisDispensingRowNo { get; set; }
        public int SequenceNo { get; set; }

        /// <summary>
        /// 入力日付
        /// </summary>
        public DateTime EntryDate { get; set; } = DateTime.MinValue;

        /// <summary>
        /// 記入事項
        /// </summary>
        public string EntryNote { get; set; } = string.Empty;

        /// <param name="parentObj">親モデル</param>
        public JahisEntryInfo(JahisDispense parentObj)
        {
            JahisDispense = parentObj;
        }

        /// <summary>
        /// 親モデルのプロパティ
        /// (設定時には、JahisDispensing.RowNo = JahisEntryInfo.JahisDispensingRowNo となるようにすること)
        /// </summary>
        [JsonIgnore]
        public virtual JahisDispense JahisDispense
        {
            get
            {
                return jahisDispense;
            }
            set
            {
                jahisDispense = value;
                // The key is copied once, so if the parent's RowNo changes later the parent must
                // be assigned again to refresh JahisDispensingRowNo.
                JahisDispensingRowNo = value == null ? 0 : jahisDispense.RowNo;
            }
        }
        private JahisDispense jahisDispense = null;
    }
}
