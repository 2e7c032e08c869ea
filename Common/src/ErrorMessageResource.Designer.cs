namespace Common {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ErrorMessageResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorMessageResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.ErrorMessageResource", typeof(ErrorMessageResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   アプリケーションの終了要求に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ApplicationExitRequestError {
            get {
                return ResourceManager.GetString("ApplicationExitRequestError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   決定ボタンクリックイベントに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ApprovedButtonClickError {
            get {
                return ResourceManager.GetString("ApprovedButtonClickError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   担当施設コンボボックスの変更イベントに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string AreaFacilityChangeError {
            get {
                return ResourceManager.GetString("AreaFacilityChangeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   地区が選択されていません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string AreaSelectError {
            get {
                return ResourceManager.GetString("AreaSelectError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンセルボタンクリックイベントに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CancelButtonClickError {
            get {
                return ResourceManager.GetString("CancelButtonClickError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認ボタンクリックイベントに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ConfirmButtonClickError {
            get {
                return ResourceManager.GetString("ConfirmButtonClickError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CreateCompleted {
            get {
                return ResourceManager.GetString("CreateCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CreateFailed {
            get {
                return ResourceManager.GetString("CreateFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取込が完了しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CsvImportCompleted {
            get {
                return ResourceManager.GetString("CsvImportCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＣＳＶ取込に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CsvImportError {
            get {
                return ResourceManager.GetString("CsvImportError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力が完了しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CsvOutputCompleted {
            get {
                return ResourceManager.GetString("CsvOutputCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＣＳＶ出力に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CsvOutputError {
            get {
                return ResourceManager.GetString("CsvOutputError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルが他プロセスによって使用されているため出力に失敗しました。
        ///ＣＳＶファイルが開かれている場合は閉じた状態で行ってください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CsvOutputErrorFileLockWarningMessage {
            get {
                return ResourceManager.GetString("CsvOutputErrorFileLockWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除ボタンクリックイベントに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DeleteButtonClickError {
            get {
                return ResourceManager.GetString("DeleteButtonClickError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除に失敗しました。
        ///  に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DeleteFailed {
            get {
                return ResourceManager.GetString("DeleteFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   服用時刻区分へのコピー処理に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DosingTimeKindCopyError {
            get {
                return ResourceManager.GetString("DosingTimeKindCopyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面遷移処理に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FormClosingError {
            get {
                return ResourceManager.GetString("FormClosingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面初期化処理に失敗しました。再度操作をお願いします。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FormInitializeError {
            get {
                return ResourceManager.GetString("FormInitializeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取得に失敗しました。
        ///  に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string GetFailed {
            get {
                return ResourceManager.GetString("GetFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グループコンボボックスの変更イベントに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string GroupChangeError {
            get {
                return ResourceManager.GetString("GroupChangeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力項目にエラーがあります。エラー内容を確認してください。
        ///エラー内容 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string HttpStatusCode400UserMessage {
            get {
                return ResourceManager.GetString("HttpStatusCode400UserMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ユーザの認証に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string HttpStatusCode401UserMessage {
            get {
                return ResourceManager.GetString("HttpStatusCode401UserMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象のデータへのアクセスが許可されていません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string HttpStatusCode403UserMessage {
            get {
                return ResourceManager.GetString("HttpStatusCode403UserMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象のデータが見つかりませんでした。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string HttpStatusCode404UserMessage {
            get {
                return ResourceManager.GetString("HttpStatusCode404UserMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サーバー エラーが発生しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string HttpStatusCode500UserMessage {
            get {
                return ResourceManager.GetString("HttpStatusCode500UserMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ネットワーク障害によりサーバーに接続できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string HttpStatusCode503UserMessage {
            get {
                return ResourceManager.GetString("HttpStatusCode503UserMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   数秒待ってから処理を再開してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string HttpStatusCodeOtherUserMessage {
            get {
                return ResourceManager.GetString("HttpStatusCodeOtherUserMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ハンドルされない例外が発生しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string HttpStatusCodeRequestFailedUserMessage {
            get {
                return ResourceManager.GetString("HttpStatusCodeRequestFailedUserMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サーバーからの応答がありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string HttpStatusCodeTimeoutUserMessage {
            get {
                return ResourceManager.GetString("HttpStatusCodeTimeoutUserMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   薬札ラベル情報の取得に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string JahisInfoError {
            get {
                return ResourceManager.GetString("JahisInfoError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メモ追加ボタンイベントに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MemoAddButtonClickError {
            get {
                return ResourceManager.GetString("MemoAddButtonClickError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開放ボタンクリックイベントに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string NfcDeallocateError {
            get {
                return ResourceManager.GetString("NfcDeallocateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指示情報の更新に成功しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string OrderUpdateCompleted {
            get {
                return ResourceManager.GetString("OrderUpdateCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指示情報の更新に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string OrderUpdateFailed {
            get {
                return ResourceManager.GetString("OrderUpdateFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワード入力には、半角数字を１文字以上、３２文字以下で入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PasswordInputEventError {
            get {
                return ResourceManager.GetString("PasswordInputEventError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   計画利用者情報の取得に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PlanSelectResidentError {
            get {
                return ResourceManager.GetString("PlanSelectResidentError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   印刷ボタンクリックイベントに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string QrPrintButtonClickError {
            get {
                return ResourceManager.GetString("QrPrintButtonClickError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再読み込みに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ReFleshFailed {
            get {
                return ResourceManager.GetString("ReFleshFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録ボタンクリックイベントに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string RegistButtonClickError {
            get {
                return ResourceManager.GetString("RegistButtonClickError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string RegistFailed {
            get {
                return ResourceManager.GetString("RegistFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string RemoveCompleted {
            get {
                return ResourceManager.GetString("RemoveCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string RemoveFailed {
            get {
                return ResourceManager.GetString("RemoveFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   写真削除ボタンクリックイベントに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ResidentPhotoDeleteButtonClickError {
            get {
                return ResourceManager.GetString("ResidentPhotoDeleteButtonClickError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   写真登録ボタンクリックイベントに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ResidentPhotoRegistButtonClickError {
            get {
                return ResourceManager.GetString("ResidentPhotoRegistButtonClickError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   写真が選択されていません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ResidentPhotoSelectError {
            get {
                return ResourceManager.GetString("ResidentPhotoSelectError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   利用者情報が選択できませんでした。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ResidentSelectError {
            get {
                return ResourceManager.GetString("ResidentSelectError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   利用者検索１ヶ月超検索に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ResidentSerarchError {
            get {
                return ResourceManager.GetString("ResidentSerarchError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   予期せぬエラーです。再度操作をお願いします。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SendProcessingError {
            get {
                return ResourceManager.GetString("SendProcessingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   更新しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string UpdateCompleted {
            get {
                return ResourceManager.GetString("UpdateCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   更新に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string UpdateFailed {
            get {
                return ResourceManager.GetString("UpdateFailed", resourceCulture);
            }
        }
    }
}
