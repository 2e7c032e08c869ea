/*
 * Holds one OTC medicine bought elsewhere, with its purchase date range, as a child of JahisInfo.
 * The parent is excluded from JSON; JahisInfoRowNo carries the link and is copied from the
 * parent's RowNo when JahisInfo is set. The parameterless constructor passes null, leaving the key
 * at 0.
 */
using Newtonsoft.Json;
using System;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// OTC医薬品モデル(調剤結果情報取引データ)
    /// </summary>
    [Serializable]
    public class JahisOtcMedicine
    {
        public JahisOtcMedicine()
            : this(null)
        {

        }

        public Guid Guid = Guid.NewGuid();

        public long RowNo { get; set; }

        public long JahisInfoRowNo { get; set; }
        public int SequenceNo { get; set; }

        /// <summary>
        /// 医薬品名
        /// </summary>
        public string MedicineName { get; set; } = string.Empty;

        /// <summary>
        /// 購入日付(西暦)From
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 購入日付(西暦)To
        /// </summary>
        public DateTime EndDate { get; set; }
        /// <summary>
        /// No initializer, so it stays null until set.
        /// </summary>
        public JahisAuthor Author { get; set; }

        /// <param name="parentObj">親モデル</param>
        public JahisOtcMedicine(JahisInfo parentObj)
        {
            JahisInfo = parentObj;
        }

        /// <summary>
        /// 親モデルのプロパティ
        /// (設定時には、JahisInfo.RowNo = JahisOtcMedicine.JahisInfoRowNo となるようにすること)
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
                // A null parent gives key 0; the RowNo is copied only at assignment time.
                JahisInfoRowNo = value == null ? 0 : value.RowNo;
            }
        }
        private JahisInfo jahisInfo = null;
    }
}
