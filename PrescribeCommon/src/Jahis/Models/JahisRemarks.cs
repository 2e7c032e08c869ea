/*
 * Holds one remark text for a dispensing record, as a child of JahisDispense. The parent is
 * excluded from JSON; JahisDispensingRowNo carries the link and is copied from the parent's RowNo
 * when JahisDispense is set. The parameterless constructor passes null, so the key starts at 0.
 */
using Newtonsoft.Json;
using System;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// 備考モデル(調剤結果情報取引データ)
    /// </summary>
    [Serializable]
    public class JahisRemarks
    {
        public JahisRemarks()
            : this(null)
        {

        }

        public Guid Guid = Guid.NewGuid();

        public long RowNo { get; set; }

        public long JahisDispensingRowNo { get; set; }
        public int SequenceNo { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        public string Remark { get; set; } = string.Empty;

        /// <summary>
        /// No initializer, so it stays null until set.
        /// </summary>
        public JahisAuthor Author { get; set; }

        /// <param name="parentObj">親モデル</param>
        public JahisRemarks(JahisDispense parentObj)
        {
            JahisDispense = parentObj;
        }

        /// <summary>
        /// 親モデルのプロパティ
        /// (設定時には、JahisDispensing.RowNo = JahisRemarks.JahisDispensingRowNo となるようにすること)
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
                // A null parent gives key 0; the RowNo is copied only at assignment time.
                JahisDispensingRowNo = value == null ? 0 : jahisDispense.RowNo;
            }
        }
        private JahisDispense jahisDispense = null;
    }
}
