/*
 * Holds one medicine line of an Rp: name, single dose, unit and coded identifier, with child lists
 * for dosing timing, supplementary notes and precautions. The parent Rp is excluded from JSON; its
 * RowNo is copied into JahisRpRowNo whenever the JahisRp property is assigned. The parameterless
 * constructor passes a null parent, so the key starts at 0. EditState is read-only and is taken
 * from the parent Rp, which in turn reads it from further up the tree.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// 医薬品情報モデル(調剤結果情報取引データ)
    /// </summary>
    [Serializable]
    public class JahisMedicine
    {
        /// <summary>
        /// Chains with a null parent so a freshly made medicine has JahisRpRowNo 0 until attached.
        /// </summary>
        public JahisMedicine()
            : this(null)
        {

        }

        public long RowNo { get; set; }

        public Guid Guid = Guid.NewGuid();

        public long JahisRpRowNo { get; set; }
        public int SequenceNo { get; set; }
        /// <summary>
        /// Kept separately and not taken from the parent Rp, so the caller must keep it in step
        /// with the Rp's own RpNo.
        /// </summary>
        public int RpNo { get; set; }

        /// <summary>
        /// 医薬品名
        /// </summary>
        public string Medicine { get; set; }

        /// <summary>
        /// 医薬品1回分量
        /// </summary>
        public decimal Dosage { get; set; }

        /// <summary>
        /// 医薬品の単位名
        /// </summary>
        public string DosageUnit { get; set; }

        /// <summary>
        /// 医薬品コードの種別
        /// </summary>
        public JahisMedicineCodeType MedicineCodeType { get; set; }

        /// <summary>
        /// 医薬品コード
        /// </summary>
        public string MedicineCode { get; set; }

        /// <summary>
        /// No initializer, so it stays null until set.
        /// </summary>
        public JahisAuthor Author { get; set; }

        /// <summary>
        /// Has no setter; the state always comes from the parent chain.
        /// </summary>
        public ObjectEditState EditState
        {
            get
            {
                // Any exception, for example when JahisRp is null because the medicine is not yet
                // attached, yields Invalid instead of failing.
                try
                {
                    return JahisRp.EditState;
                }
                catch
                {
                    return ObjectEditState.Invalid;
                }
            }
        }

        /// <summary>
        /// Created empty so dosing entries can be added without a null check.
        /// </summary>
        public virtual IList<JahisMedicine_Dosing> JahisMedicine_Dosing { get; set; } = new List<JahisMedicine_Dosing>();

        public virtual IList<JahisMedicineSupplementary> JahisMedicineSupplementary { get; set; } = new List<JahisMedicineSupplementary>();

        public virtual IList<JahisMedicinePrecautions> JahisMedicinePrecautions { get; set; } = new List<JahisMedicinePrecautions>();

        /// <param name="parentObj">親モデル</param>
        public JahisMedicine(JahisRp parentObj)
        {
            JahisRp = parentObj;
        }

        /// <summary>
        /// 親モデルのプロパティ
        /// (設定時には、JahisRp.RowNo = JahisMedicine.JahisRpRowNo となるようにすること)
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
                // A null parent resets the key to 0; the RowNo is copied once, so reassign the
                // parent after its RowNo changes.
                JahisRpRowNo = value == null ? 0 : value.RowNo;
            }
        }
        private JahisRp jahisRp = null;
    }
}
