/*
 * Holds one patient-specific supplementary report and its type, as a child of JahisInfo. The
 * parent is excluded from JSON and is linked by JahisInfoRowNo, which is copied from the parent's
 * RowNo each time JahisInfo is set. The parameterless constructor passes null, so the key starts
 * at 0.
 */
using Newtonsoft.Json;
using System;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// 患者特別補足情報モデル(調剤結果情報取引データ)
    /// </summary>
    [Serializable]
    public class JahisPatientSpecialReport
    {
        public JahisPatientSpecialReport()
            : this(null)
        {

        }

        public Guid Guid = Guid.NewGuid();

        public long RowNo { get; set; }

        public long JahisInfoRowNo { get; set; }
        public int SequenceNo { get; set; }

        /// <summary>
        /// 患者特別補足情報の種別
        /// </summary>
        public JahisPatientSpecialReportType ReportType { get; set; }

        /// <summary>
        /// 患者特別補足情報
        /// </summary>
        public string Report { get; set; } = string.Empty;

        /// <summary>
        /// No initializer, so it stays null until set.
        /// </summary>
        public JahisAuthor Author { get; set; }

        /// <param name="parentObj">親モデル</param>
        public JahisPatientSpecialReport(JahisInfo parentObj)
        {
            JahisInfo = parentObj;
        }

        /// <summary>
        /// 親モデルのプロパティ
        /// (設定時には、Info.RowNo = JahisPatientReport.JahisInfoRowNo となるようにすること)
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
                // A null parent gives key 0; reassign the parent after its RowNo changes to
                // refresh the key.
                JahisInfoRowNo = value == null ? 0 : value.RowNo;
            }
        }
        private JahisInfo jahisInfo = null;
    }
}
