/*
 * Holds one supplementary text for a medicine, as a child of JahisMedicine. The parent reference
 * is excluded from JSON, and JahisMedicineRowNo carries the link, copied from the parent's RowNo
 * when JahisMedicine is set. Built with no parent, the key stays 0.
 */
using System;
using Newtonsoft.Json;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// 医薬品補足情報モデル(調剤結果情報取引データ)
    /// </summary>
    [Serializable]
    public class JahisMedicineSupplementary
    {
        public JahisMedicineSupplementary()
            : this(null)
        {

        }

        public Guid Guid = Guid.NewGuid();

        public long RowNo { get; set; }

        public long JahisMedicineRowNo { get; set; }
        public int SequenceNo { get; set; }
        /// <summary>
        /// Stored independently of the parent medicine's RpNo; nothing here keeps the two in step.
        /// </summary>
        public int RpNo { get; set; }

        /// <summary>
        /// 医薬品補足情報
        /// </summary>
        public string Supplementary { get; set; } = string.Empty;

        /// <summary>
        /// No initializer, so it stays null until set.
        /// </summary>
        public JahisAuthor Author { get; set; }

        /// <param name="parentObj">親モデル</param>
        public JahisMedicineSupplementary(JahisMedicine parentObj)
        {
            JahisMedicine = parentObj;
        }

        /// <summary>
        /// 親モデルのプロパティ
        /// (設定時には、JahisMedicine.RowNo = JahisMedicineSupplementary.JahisMedicineRowNo となるようにすること)
        /// </summary>
        [JsonIgnore]
        public virtual JahisMedicine JahisMedicine
        {
            get
            {
                return jahisMedicine;
            }
            set
            {
                jahisMedicine = value;
                // A null parent gives key 0; the RowNo is copied only at assignment.
                JahisMedicineRowNo = value == null ? 0 : value.RowNo;
            }
        }
        private JahisMedicine jahisMedicine = null;
    }
}
