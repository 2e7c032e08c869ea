/*
 * Models one Rp, a prescription group under a doctors' prescription. It holds usage text and
 * codes, dispensing quantity and unit, and child lists of medicines, dosage supplements and
 * cautions. It also carries a taking-period schedule, a Lite allocation, a validity flag and a
 * registration-state code. The parent is excluded from JSON and is linked by
 * JahisDoctorPrescriptionRowNo, copied from the parent's RowNo whenever the
 * JahisDoctorsPrescription property is set. EditState walks from this Rp up through prescription
 * and dispensing to JahisInfo, and child medicines read their state through it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using PrescribeCommon.Jahis.Lite.Models;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// Rpモデル(調剤結果情報取引データ)
    /// </summary>
    [Serializable]
    public class JahisRp
    {
        /// <summary>
        /// Chains with a null parent, so a new Rp has JahisDoctorPrescriptionRowNo 0 until
        /// attached.
        /// </summary>
        public JahisRp()
            : this(null)
        {

        }

        public Guid Guid = Guid.NewGuid();

        public long RowNo { get; set; }

        public long JahisDoctorPrescriptionRowNo { get; set; }
        /// <summary>
        /// The Rp's own number within its prescription; child models keep their own RpNo and are
        /// not updated from this one.
        /// </summary>
        public int RpNo { get; set; }

        /// <summary>
        /// 用法
        /// </summary>
        public string Usage { get; set; } = string.Empty;

        /// <summary>
        /// 調剤数量
        /// </summary>
        public int DispensingQuantity { get; set; }

        /// <summary>
        /// 調剤単位
        /// </summary>
        public string DispensingUnit { get; set; } = string.Empty;

        /// <summary>
        /// 剤形コード
        /// </summary>
        public JahisDosageFormType DosageFormCode { get; set; }

        /// <summary>
        /// 用法区分
        /// </summary>
        public JahisUsageType UsageCodeType { get; set; }

        /// <summary>
        /// 用法コード
        /// </summary>
        public string UsageCode { get; set; } = string.Empty;

        /// <summary>
        /// Starts as UsageStringAutoMapped.Empty rather than null.
        /// </summary>
        public UsageStringAutoMapped AutoMappedEx { get; set; } = UsageStringAutoMapped.Empty;
        /// <summary>
        /// No initializer, so it stays null until set.
        /// </summary>
        public JahisAuthor UsageAuthor { get; set; }

        /// <summary>
        /// お薬手帳情報モデルの編集状態
        /// </summary>
        public ObjectEditState EditState
        {
            get
            {
                // Any exception in the parent walk, for example a null link when the Rp is not yet
                // attached to a prescription, dispensing record or JahisInfo, returns Invalid
                // instead of throwing.
                try
                {
                    return JahisDoctorsPrescription.JahisDispense.JahisInfo.EditState;
                }
                catch
                {
                    return ObjectEditState.Invalid;
                }
            }
        }


        /// <summary>
        /// Should only be written through the JahisDoctorsPrescription property; writing it
        /// directly would leave JahisDoctorPrescriptionRowNo stale.
        /// </summary>
        private Prescribe.Jahis.Models.JahisDoctorsPrescription jahisDoctorsPrescription;

        /// <summary>
        /// 調剤結果情報取引データ(薬剤服用歴)項目IDリスト
        /// </summary>
        public virtual IList<JahisDosageSupplementary> JahisDosageSupplementary { get; set; } = new List<JahisDosageSupplementary>();

        /// <summary>
        /// 医薬品情報リスト
        /// </summary>
        public virtual IList<JahisMedicine> JahisMedicine { get; set; } = new List<JahisMedicine>();

        /// <summary>
        /// 服用等に関する指示・取分け情報リスト
        /// </summary>
        public virtual IList<JahisPrescriptionPrecautions> JahisPrescriptionPrecautions { get; set; } = new List<JahisPrescriptionPrecautions>();

        /// <summary>
        /// 服薬状況に対応する服用タイミングの期間の予定
        /// </summary>
        public JahisRpTakingPeriod TakingPeriod { get; set; } = new JahisRpTakingPeriod();

        /// <summary>
        /// 親モデルのプロパティ
        /// (設定時には、JahisDoctorsPrescription.RowNo = JahisRp.JahisDoctorPrescriptionRowNo となるようにすること)
        /// </summary>
        [JsonIgnore]
        public virtual Prescribe.Jahis.Models.JahisDoctorsPrescription JahisDoctorsPrescription
        {
            get
            {
                return jahisDoctorsPrescription;
            }
            set
            {
                jahisDoctorsPrescription = value;
                // A null parent gives key 0; the RowNo is copied once, so reassign the parent
                // after its RowNo changes.
                JahisDoctorPrescriptionRowNo = value == null ? 0 : value.RowNo;
            }
        }

        /// <param name="parentObj">親モデル</param>
        public JahisRp(Prescribe.Jahis.Models.JahisDoctorsPrescription parentObj)
        {
            // Only sets the parent reference and key; it does not add this Rp to the parent's
            // collection.
            JahisDoctorsPrescription = parentObj;
        }

        /// <summary>
        /// Lite、施設使用のために追加
        /// </summary>
        public PrescribeCommon.Jahis.Lite.Models.JahisLiteRpAllocataion JahisLiteAllocation { get; set; } = new PrescribeCommon.Jahis.Lite.Models.JahisLiteRpAllocataion();

        /// <summary>
        /// ⑩Rpの有効性
        /// </summary>
        public bool Valid { get; set; }

        /// <summary>
        /// 服薬状態グループコード
        /// </summary>
        public RegistrationStateOfTakingPeriod RegistrationStateOfTakingPeriod { get; set; }
    }
}
