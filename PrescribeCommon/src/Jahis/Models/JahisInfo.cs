/*
 * Root of the medication notebook model: patient attributes, QR source data and how the record is
 * stored, plus child lists for dispensing data, other-pharmacy history, OTC medicines, memos and
 * special reports. Every list and LiteAllocation is created empty, so callers can add without null
 * checks. Children point back here through their JahisInfo property, which copies this RowNo into
 * their JahisInfoRowNo. DoAction walks dispensing records, then doctors' prescriptions, then Rps,
 * and runs a callback on each Rp.
 */
using Newtonsoft.Json;
using Prescribe.Jahis.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using PrescribeCommon.Jahis.Lite.Models;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// 薬剤服用歴 お薬手帳モデル(調剤結果情報取引データ)
    /// </summary>
    [Serializable]
    public class JahisInfo
    {
        /// <summary>
        /// Made fresh for each instance, so unsaved records that all have RowNo 0 can still be told
        /// apart.
        /// </summary>
        public Guid Guid = Guid.NewGuid();

        public long RowNo { get; set; }

        /// <summary>
        /// DateTime.MinValue marks a registration date that has not been set.
        /// </summary>
        public DateTime RegisterDate { get; set; } = DateTime.MinValue;
        public string QrRawData { get; set; } = string.Empty;

        /// <summary>
        /// DB側にモデルを登録するタイプ
        /// </summary>
        public RegisterType RegisterType { get; set; }
        public long ResidentRowNo { get; set; } //施設入居者No
        /// <summary>
        /// 調剤結果情報取引データMHLバージョン
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// QRコード情報の出力方法
        /// </summary>
        public JahisOutputType OutputType { get; set; }

        /// <summary>
        /// 氏名
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 生年月日
        /// </summary>
        public DateTime Birthday { get; set; }

        /// <summary>
        /// 性別
        /// </summary>
        public JahisGender Gender { get; set; }

        /// <summary>
        /// 郵便番号
        /// </summary>
        public string ZipCode { get; set; }

        public string Address { get; set; }

        public string Telephone { get; set; }

        public string EmergencyContactAddress { get; set; }

        public string BloodType { get; set; } //血液型

        public string Weight { get; set; } //体重

        public string FullNamePhonetic { get; set; } //ふりがな

        /// <summary>
        /// お薬手帳情報モデルの編集状態
        /// </summary>
        public ObjectEditState EditState { get; set; }

        /// <summary>
        /// 処方データ情報 リストモデル(JahisD0S)
        /// </summary>
        public virtual IList<JahisDispense> JahisDispense { get; set; } = new List<JahisDispense>();

        /// <summary>
        /// 他薬局等の服用歴情報 リストモデル(JahisF0S)
        /// </summary>
        public virtual IList<JahisFamilyPharmacist> JahisFamilyPharmacist { get; set; } = new List<JahisFamilyPharmacist>();

        /// <summary>
        /// 他薬局等のOTC情報 リストモデル(JahisFOT)
        /// </summary>
        public virtual IList<JahisOtcMedicine> JahisOtcMedicine { get; set; } = new List<JahisOtcMedicine>();

        /// <summary>
        /// メモ情報 リストモデル(JahisM0S)
        /// </summary>
        public virtual IList<JahisMemo> JahisMemo { get; set; } = new List<JahisMemo>();

        /// <summary>
        /// 患者特別保険内容情報 リストモデル(JahisH0S)
        /// </summary>
        public virtual IList<JahisPatientSpecialReport> JahisPatientSpecialReport { get; set; } = new List<JahisPatientSpecialReport>();
        /// <summary>
        /// Created empty so Lite-mode code can read it without a null check.
        /// </summary>
        public JahisLiteAllocation LiteAllocation { get; set; } = new JahisLiteAllocation();


        public JahisInfo()
        {
        }

        /// <summary>
        /// Runs the callback once for every Rp under every doctors' prescription in every
        /// dispensing record, in list order.
        /// </summary>
        public void DoAction(Action<JahisRp> action)
        {
            // ToList materializes the flattened Rps before any callback runs, so a callback can
            // change those Rp lists without breaking the enumeration; a null list at any level
            // throws.
            JahisDispense.SelectMany(jd => jd.JahisDoctorsPrescription).SelectMany(rp => rp.JahisRp).ToList().ForEach(rp => action(rp));
        }
    }
}
