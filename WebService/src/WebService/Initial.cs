using System;

namespace WebService
{
    /// <summary>
    /// WebService初期化処理
    /// </summary>
    public class Initial
    {
        /// <summary>初期化処理済みフラグ</summary>
        private Common.Parameters _param;

        /// <summary>接続先URL</summary>
        private string _webServiceUrl = string.Empty;

        /// <summary> singleton インスタンス</summary>
        private static readonly Initial Instance = new Initial();

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>外部からnew不可</remarks>
        private Initial()
        {
        }
        #endregion コンストラクタ

        #region 初期化メソッド
        /// <summary>
        /// WebService処理の初期化を行う
        /// </summary>
        public void Init()
        {
            // Init runs its body only once per process: after the first call _param is set and
            // later calls return at once, so a changed debug setting is not picked up again.
            if (_param != null)
            {
                // 初期化済みのため、処理終了
                return;
            }

            _param = Common.Parameters.GetInstance();


            // 0 and 999 set a fixed URL, and 777 takes the server last chosen in the connect-server
            // settings (it throws when none is stored). Any other value leaves _webServiceUrl as
            // the empty string.
            switch (_param.param.webServiceDebug)
            {
                case 0:
                    _webServiceUrl = "https://fkv1-staging.service.example/";
                    break;
                case 777:
                    _webServiceUrl = _param.param.ClientCollection.GetLatest()?.BaseUrl ?? throw new Exception("接続先URLが未定義です。");
                    break;
                case 999:
                    _webServiceUrl = "https://fkv1.service.example/";
                    break;
                // An unmatched setting falls through silently, so GetBffBaseUrl returns an empty
                // string and RestConfiguration.InitializeBffHttpClient will reject it.
                default:
                    break;
            }

        }
        #endregion 初期化メソッド

        /// <summary>
        /// BFF Base URLを取得
        /// </summary>
        /// <returns>BFF Base URL</returns>
        public string GetBffBaseUrl()
        {
            // This is empty until Init has run with a setting of 0, 999 or 777.
            return _webServiceUrl;
        }

        #region インスタンス取得メソッド
        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        /// <returns>インスタンス</returns>
        public static Initial GetInstance()
        {
            return Instance;
        }
        #endregion インスタンス取得メソッド
    }
}
