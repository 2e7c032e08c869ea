using System;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// 服薬状況に対応する服用タイミングに処方された医薬品モデル(調剤結果情報取引データ)
    /// </summary>
    [Serializable]
    public class JahisMedicine_Dosing
    {
        //医薬品ステータス
        public enum MedicineStatus
        {
            /// <summary>
            /// The numbers are explicit because Newtonsoft.Json writes enums as numbers by default,
            /// so renumbering changes what already serialized data means.
            /// </summary>
            Undefined = 0,//デフォルトは未定義。
            Valid = 1, //有効(QRコード取出時など自動判定)
            Stopped = 2, //一時中止
            Restart = 3, //再開       
            Removed = 4, //削除
        }

        /// <summary>
        /// Strings start empty rather than null and the status starts Undefined. StatusUpdateDate
        /// stays DateTime.MinValue, and no parent keys are set here, since this model has no parent
        /// property.
        /// </summary>
        public JahisMedicine_Dosing()
        {
            MedicineStatusCode = MedicineStatus.Undefined;
            Reason = string.Empty;
            Medicine = string.Empty;
            Dosage = decimal.Zero;
            DosageUnit = string.Empty;
        }
        public Guid Guid = Guid.NewGuid();

        /// <summary>
        /// JahisMedicine_DosingのRowNo
        /// </summary>
        public long RowNo { get; set; }

        /// <summary>
        /// JahisRpTakingPeriodの親キー_服用タイミングの期間の予定(Jahis.JahisRpTakingPeriod)
        /// </summary>
        public long JahisRpTakingPeriodRowNo { get; set; }

        /// <summary>
        /// JahisMedicineの親キー_医薬品情報モデル     
        /// </summary>
        public long JahisMedicineRowNo { get; set; }

        /// <summary>
        /// 服用タイミングの予定の行番号(Jahis.JahisRpTakingPeriod_Dosing)
        /// </summary>
        public long DosingRowNo { get; set; }

        /// <summary>
        /// 医薬品ステータスの値
        /// </summary>
        public MedicineStatus MedicineStatusCode { get; set; }

        /// <summary>
        /// ステータスの更新日
        /// </summary>
        public DateTime StatusUpdateDate { get; set; }

        /// <summary>
        /// 変更理由
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// 医薬品名
        /// </summary>
        public string Medicine { get; set; }

        /// <summary>
        /// 医薬品1回分量
        /// </summary>
        public decimal Dosage { get; set; }

        /// <summary>
        /// 医薬品分量の単位名
        /// </summary>
        public string DosageUnit { get; set; }
    }
}
