/*
 * Holds one prescription-level caution text for an Rp, as a child of JahisRp. The parent is
 * excluded from JSON and is linked by JahisRpRowNo, which is copied from the parent's RowNo each
 * time JahisRp is set. Built with no parent, the key stays 0.
 */
using Newtonsoft.Json;
using System;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// 処方注意情報モデル(調剤結果情報取引データ)
    /// </summary>
    [Serializable]
    public class JahisPrescriptionPrecautions
    {
        public JahisPrescriptionPrecautions()
            : this(null)
        {

        }

        public Guid Guid = Guid.NewGuid();

        public long RowNo { get; set; }

        public long JahisRpRowNo { get; set; }
        public int SequenceNo { get; set; }
        /// <summary>
        /// Stored independently of the parent Rp's RpNo; nothing here keeps the two in step.
        /// </summary>
        public int RpNo { get; set; }

        /// <summary>
        /// 処方注意情報
        /// </summary>
        public string Precautions { get; set; } = string.Empty;

        public JahisAuthor Author { get; set; }

        /// <param name="parentObj">親モデル</param>
        public JahisPrescriptionPrecautions(JahisRp parentObj)
        {
            JahisRp = parentObj;
        }

        /// <summary>
        /// 親モデルのプロパティ
        /// (設定時には、JahisRp.RowNo = JahisPrescriptionPrecautions.JahisRpRowNo となるようにすること)
        /// </summary>
        [JsonIgnore]
        public virtual JahisRp JahisRp
        {
            get
            {
                return jahisRp;
            }
            set
            {
                jahisRp = value;
                // A null parent gives key 0; the RowNo is copied once, so reassign the parent
                // after its RowNo changes.
                JahisRpRowNo = value == null ? 0 : value.RowNo;
            }
        }
        private JahisRp jahisRp = null;
    }
}
