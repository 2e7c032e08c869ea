namespace Common {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MessageResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessageResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.MessageResource", typeof(MessageResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   IDまたはパスワードの変更に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ChangeLoginIdFailed {
            get {
                return ResourceManager.GetString("ChangeLoginIdFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワードの変更に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ChangeLoginSecretFailed {
            get {
                return ResourceManager.GetString("ChangeLoginSecretFailed", resourceCulture);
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
        ///   登録しました。このウィンドウは自動終了します。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CreateCompletedAutoClose {
            get {
                return ResourceManager.GetString("CreateCompletedAutoClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CreateConfirm {
            get {
                return ResourceManager.GetString("CreateConfirm", resourceCulture);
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
        ///   入力内容が保存されていません。このまま画面を閉じてもよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CreateNotSavedCloseWarning {
            get {
                return ResourceManager.GetString("CreateNotSavedCloseWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   廃止されました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DosingResultSearchSortKindObsoleteDescription {
            get {
                return ResourceManager.GetString("DosingResultSearchSortKindObsoleteDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   予定日時の降順 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DosingResultSearchSortKindPlanAtThenResidentDescription {
            get {
                return ResourceManager.GetString("DosingResultSearchSortKindPlanAtThenResidentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   予定日時、以降 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DosingResultSearchSortKindPlanAtThenResultAtDescription {
            get {
                return ResourceManager.GetString("DosingResultSearchSortKindPlanAtThenResultAtDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   実施記録日時の降順 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DosingResultSearchSortKindResultAtDescription {
            get {
                return ResourceManager.GetString("DosingResultSearchSortKindResultAtDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   服用状況に実施を設定してよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ExecuteDosingResultApprovalText {
            get {
                return ResourceManager.GetString("ExecuteDosingResultApprovalText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   実施設定確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ExecuteDosingResultApprovalTitle {
            get {
                return ResourceManager.GetString("ExecuteDosingResultApprovalTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   服用状況に取り消しを設定してよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ExecuteDosingResultConfirmCancelText {
            get {
                return ResourceManager.GetString("ExecuteDosingResultConfirmCancelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取消設定確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ExecuteDosingResultConfirmCancelTitle {
            get {
                return ResourceManager.GetString("ExecuteDosingResultConfirmCancelTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   服用状況に確認を設定してよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ExecuteDosingResultConfirmText {
            get {
                return ResourceManager.GetString("ExecuteDosingResultConfirmText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認設定確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ExecuteDosingResultConfirmTitle {
            get {
                return ResourceManager.GetString("ExecuteDosingResultConfirmTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   この画面は、今後表示しない設定となっています。それでも、この画面を表示させますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IgnoreNotPlanScreenHiddenConfirm {
            get {
                return ResourceManager.GetString("IgnoreNotPlanScreenHiddenConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   この画面は、今後表示しない設定となっています。それでも、追加ボタンを押しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PlanScreenHiddenConfirm {
            get {
                return ResourceManager.GetString("PlanScreenHiddenConfirm", resourceCulture);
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
        ///   削除しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string RemoveConfirm {
            get {
                return ResourceManager.GetString("RemoveConfirm", resourceCulture);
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
        ///   全項目選択に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SelectAllFailed {
            get {
                return ResourceManager.GetString("SelectAllFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   送信完了 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SendCompleted {
            get {
                return ResourceManager.GetString("SendCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   送信に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SendFailed {
            get {
                return ResourceManager.GetString("SendFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   並び替えに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SortFailed {
            get {
                return ResourceManager.GetString("SortFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   編集しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string UpdateCompleted {
            get {
                return ResourceManager.GetString("UpdateCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   更新しました。このウィンドウは自動終了します。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string UpdateCompletedAutoClose {
            get {
                return ResourceManager.GetString("UpdateCompletedAutoClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   更新しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string UpdateConfirm {
            get {
                return ResourceManager.GetString("UpdateConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   編集に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string UpdateFailed {
            get {
                return ResourceManager.GetString("UpdateFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力内容が保存されていません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string UpdateNotSavedCloseWarning {
            get {
                return ResourceManager.GetString("UpdateNotSavedCloseWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再取得に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ViewReFleshFailed {
            get {
                return ResourceManager.GetString("ViewReFleshFailed", resourceCulture);
            }
        }
    }
}
