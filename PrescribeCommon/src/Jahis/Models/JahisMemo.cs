/*
 * Holds one dated memo as a child of JahisInfo. The parent is excluded from JSON and is linked by
 * JahisInfoRowNo, which is copied from the parent's RowNo whenever the JahisInfo property is set.
 * The parameterless constructor passes null, so the key starts at 0.
 */
using Newtonsoft.Json;
using System;

namespace PrescribeCommon.Jahis.Models
{
    /// <summary>
    /// メモモデル(調剤結果情報取引データ)
    /// </summary>
    [Serializable]
    public class JahisMemo
    {
        public JahisMemo()
            : this(null)
        {

        }

        public Guid Guid = Guid.NewGuid();

        public long RowNo { get; set; }

        public long JahisInfoRowNo { get; set; }
        public int SequenceNo { get; set; }

        /// <summary>
        /// メモ入力の日付
        /// </summary>
        public DateTime InputMemoDate { get; set; }

        /// <summary>
        /// メモ
        /// </summary>
        public string Memo { get; set; } = string.Empty;

        public JahisAuthor Author { get; set; }

        /// <param name="parentObj">親モデル</param>
        public JahisMemo(JahisInfo parentObj)
        {
            JahisInfo = parentObj;
        }

        /// <summary>
        /// 親モデルのプロパティ
        /// (設定時には、Info.RowNo = JahisMemo.JahisInfoRowNo となるようにすること)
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
                // A null parent gives key 0; the RowNo is copied once, so reassign the parent
                // after its RowNo changes.
                JahisInfoRowNo = value == null ? 0 : value.RowNo;
            }
        }
        private JahisInfo jahisInfo = null;
    }
}
