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
    public class ProcessingMessageResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProcessingMessageResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.ProcessingMessageResource", typeof(ProcessingMessageResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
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
        ///   CSVの取込が終了しました。 (文字列) のローカライズされた文字列を検索します。
        /// </summary>
        public static string CsvImportCompleted {
            get {
                return ResourceManager.GetString("CsvImportCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CSV出力を中断しました。 (文字列) のローカライズされた文字列を検索します。
        /// </summary>
        public static string CsvOutputCanceled {
            get {
                return ResourceManager.GetString("CsvOutputCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CSV出力が終了しました。 (文字列) のローカライズされた文字列を検索します。
        /// </summary>
        public static string CsvOutputCompleted {
            get {
                return ResourceManager.GetString("CsvOutputCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CSV出力中にエラーが発生しました。 (文字列) のローカライズされた文字列を検索します。
        /// </summary>
        public static string CsvOutputStopped {
            get {
                return ResourceManager.GetString("CsvOutputStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除が終了しました。 (文字列) のローカライズされた文字列を検索します。
        /// </summary>
        public static string DeleteCompleted {
            get {
                return ResourceManager.GetString("DeleteCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NFCの紐付け解除が終了しました。 (文字列) のローカライズされた文字列を検索します。
        /// </summary>
        public static string NfcDeallocateCompleted {
            get {
                return ResourceManager.GetString("NfcDeallocateCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   予定の更新が終了しました。 (文字列) のローカライズされた文字列を検索します。
        /// </summary>
        public static string PlanUpdateCompleted {
            get {
                return ResourceManager.GetString("PlanUpdateCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   印刷を中断しました。 (文字列) のローカライズされた文字列を検索します。
        /// </summary>
        public static string QrPrintCanceled {
            get {
                return ResourceManager.GetString("QrPrintCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   印刷が終了しました。 (文字列) のローカライズされた文字列を検索します。
        /// </summary>
        public static string QrPrintCompleted {
            get {
                return ResourceManager.GetString("QrPrintCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録が終了しました。 (文字列) のローカライズされた文字列を検索します。
        /// </summary>
        public static string RegistCompleted {
            get {
                return ResourceManager.GetString("RegistCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   更新が完了しました。 (文字列) のローカライズされた文字列を検索します。
        /// </summary>
        public static string UpdateCompleted {
            get {
                return ResourceManager.GetString("UpdateCompleted", resourceCulture);
            }
        }
    }
}
