using System;

namespace PrescribeCommon.Models
{
    /// <summary>
    /// 通知先メールアドレス POCO
    /// </summary>
    [Serializable]
    public class NotifyMailAddress
    {
        /// <summary>
        /// 更新区分
        /// </summary>
        public CrudType Crud { get; set; }
        /// <summary>
        /// 連番
        /// </summary>
        public long RowNo { get; set; }
        /// <summary>
        /// 地域区分
        /// </summary>
        public int AreaCode { get; set; }
        /// <summary>
        /// 施設区分
        /// </summary>
        public int FacilityCode { get; set; }
        /// <summary>
        /// メールアドレス
        /// </summary>
        public string MailAddress { get; set; }
        /// <summary>
        /// 備考
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 使用量上限超過
        /// </summary>
        public bool EnabledDosingLimit { get; set; }
        /// <summary>
        /// 読み取り結果
        /// </summary>
        public bool EnabledDosingResult { get; set; }

        /// <summary>
        /// Change marker used by the caller to decide whether to insert, update or delete this row.
        /// NoChanged is the default value of a new instance.
        /// </summary>
        [Serializable]
        public enum CrudType
        {
            /// <summary>
            /// 変更なし
            /// </summary>
            NoChanged,
            /// <summary>
            /// 追加
            /// </summary>
            Add,
            /// <summary>
            /// 更新
            /// </summary>
            Update,
            /// <summary>
            /// 削除
            /// </summary>
            Remove,
        }
    }
}
