using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>服用結果一覧の初期化処理RESTの戻り値</summary>
    public class DosingResultListInitializeRestOutDto
    {
        #region プロパティ

        /// <summary>服用結果一覧画面の権限</summary>
        [JsonProperty("permission")]
        public DosingResultListPermissionRestItem Permission { get; set; }

        #endregion
    }

    /// <summary>服用結果一覧画面の権限のインスタンス</summary>
    public class DosingResultListPermissionRestItem
    {
        #region プロパティ

        /// <summary>検索ボタンの有効フラグ</summary>
        [JsonProperty("search")]
        public bool Search { get; set; }

        /// <summary>拒否理由割当ボタンの有効フラグ</summary>
        [JsonProperty("blockReasonAllocation")]
        public bool BlockReasonAllocation { get; set; }

        /// <summary>CSV出力ボタンの有効フラグ</summary>
        [JsonProperty("csvOutput")]
        public bool CsvOutput { get; set; }

        /// <summary>確認済ボタンの有効フラグ</summary>
        [JsonProperty("confirm")]
        public bool Confirm { get; set; }

        /// <summary>確認済キャンセルボタンの有効フラグ</summary>
        [JsonProperty("confirmCancel")]
        public bool ConfirmCancel { get; set; }

        /// <summary>承認ボタンの有効フラグ</summary>
        [JsonProperty("approval")]
        public bool Approval { get; set; }

        /// <summary>拒否理由の編集権限</summary>
        [JsonProperty("reasonIsAllocation")]
        public bool ReasonIsAllocation { get; set; }

        /// <summary>画面状態保存の書き込み権限</summary>
        [JsonProperty("columnVisibleSettingsIsWrite")]
        public bool ColumnVisibleSettingsIsWrite { get; set; }

        /// <summary>診断モードの読取権限</summary>
        [JsonProperty("qrDiagnosticsIsRead")]
        public bool QrDiagnosticsIsRead { get; set; }

        /// <summary>服用結果処理エラー一覧の読み取り権限</summary>
        [JsonProperty("stopErrorLogIsRead")]
        public bool StopErrorLogIsRead { get; set; }

        #endregion
    }
}
