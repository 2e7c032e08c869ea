/*
 * Holds one precaution text for a medicine, as a child of JahisMedicine. The parent is excluded
 * from JSON and is linked by JahisMedicineRowNo, which is copied from the parent's RowNo each time
 * the JahisMedicine property is set. The parameterless constructor passes null, so the key starts
 * at 0.
 */
using System;
using Newtonsoft.Json;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// 医薬品の注意事項情報モデル(調剤結果情報取引データ)
    /// </summary>
    [Serializable]
    public class JahisMedicinePrecautions
    {
        public JahisMedicinePrecautions()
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
        /// 注意事項
        /// </summary>
        public string Precaution { get; set; } = string.Empty;

        public JahisAuthor Author { get; set; }

        /// <param name="parentObj">親モデル</param>
        public JahisMedicinePrecautions(JahisMedicine parentObj)
        {
            JahisMedicine = parentObj;
        }

        /// <summary>
        /// 親モデルのプロパティ
        /// (設定時には、JahisMedicine.RowNo = JahisMedicinePrecautions.JahisMedicineRowNo となるようにすること)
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
                // A null parent gives key 0; a later change to the parent's RowNo needs the parent
                // to be assigned again.
                JahisMedicineRowNo = value == null ? 0 : value.RowNo;
            }
        }
        private JahisMedicine jahisMedicine = null;
    }
}
