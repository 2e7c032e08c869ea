using Newtonsoft.Json;
using WebService.Rest.Config;
using Velnelin.Fukuyakkun.DataModels;

namespace WebService.Rest.Dto.Permission.Ui
{
    /// <summary>
    /// 画面：服用結果一覧
    /// </summary>
    public class DosingResultListUiPermissionDto
    {
        #region プロパティ
        /// <summary>
        /// 検索操作を許容するか？
        /// </summary>
        [JsonProperty("can_search")]
        public PermissionDto CanSearch { get; set; }

        /// <summary>
        /// ブロック理由入力操作を許容するか？
        /// </summary>
        [JsonProperty("can_save_block_reason")]
        public PermissionDto CanSaveBlockReason { get; set; }

        /// <summary>
        /// CSV出力操作を許容するか？
        /// </summary>
        [JsonProperty("can_csv_output")]
        public PermissionDto CanCsvOutput { get; set; }
        #endregion
        #region プロパティ
        /// <summary>
        /// 確認済み遷移を許容するか？
        /// </summary>
        [JsonProperty("can_confirm")]
        public PermissionDto CanConfirm { get; set; }

        /// <summary>
        /// 確認済み解除遷移を許容するか？
        /// </summary>
        [JsonProperty("can_confirm_cancel")]
        public PermissionDto CanConfirmCancel { get; set; }
        #endregion
        #region プロパティ
        /// <summary>
        /// 承認操作を許容するか？
        /// </summary>
        [JsonProperty("can_approval")]
        public PermissionDto CanApproval { get; set; }

        /// <summary>
        /// 理由入力操作を許容するか？
        /// </summary>
        [JsonProperty("can_save_reason")]
        public PermissionDto CanSaveReason { get; set; }
        #endregion
        #region プロパティ
        /// <summary>
        /// 列表示切替操作を許容するか
        /// </summary>
        [JsonProperty("can_column_visible_settings")]
        public PermissionDto CanColumnVisibleSettings { get; set; }
        #endregion
        #region プロパティ
        /// <summary>
        /// 診断用のQR読み取りHTTP呼出しを行ってよいか？
        /// </summary>
        [JsonProperty("can_read_qr_diagnostics")]
        public PermissionDto CanReadQrDiagnostics { get; set; }
        #endregion
        #region プロパティ
        /// <summary>
        /// エラーログの送信停止を行ってよいか？
        /// </summary>
        [JsonProperty("can_stop_error_log")]
        public PermissionDto CanStopErrorLog { get; set; }
        #endregion
    }
}
