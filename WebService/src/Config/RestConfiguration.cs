/*
 * Holds the shared HTTP client that the BFF repositories send through, and builds separate clients
 * for authentication that need no token. InitializeBffHttpClient must run before any repository
 * method, because those methods read BffHttpClient directly and it is null until then. Both
 * methods check their inputs before building anything. A failed check throws and leaves any
 * existing client unchanged.
 */
using System;
using Velnelin.Http.FkV1;

namespace WebService.Rest.Config
{
    public class RestConfiguration
    {
        /// <summary>
        /// BFF用HttpClient
        /// </summary>
        /// <remarks>BFFの振舞は初期化時に固定。</remarks>
        public static FkV1HttpClient BffHttpClient { get; private set; }

        /// <summary>BFF用HttpClientを初期化</summary>
        /// <param name="baseAddress">ベースアドレス</param>
        /// <param name="jwt">JWT</param>
        /// <param name="platformVersion">プラットフォームバージョン</param>
        /// <param name="appVersion">アプリケーションバージョン</param>
        /// <param name="requestTimeout">リクエストタイムアウト</param>
        /// <exception cref="ArgumentException">引数不正</exception>
        /// <remarks>
        /// <para>
        /// BFFの振舞は初期化時に固定。
        /// <br />
        /// ベースアドレスが未指定だと、クライアントが正しく動かない。
        /// </para>
        /// </remarks>
        public static void InitializeBffHttpClient(string baseAddress, string jwt, string platformVersion, string appVersion, TimeSpan requestTimeout)
        {
            // Only null or empty input is rejected, so an address of only spaces or a malformed
            // one still passes this check.
            if (string.IsNullOrEmpty(baseAddress))
            {
                throw new ArgumentException("ベースアドレスがNULLまたは空文字列のため、RESTクライアントの処理化を行うことができません。", nameof(baseAddress));
            }
            if (string.IsNullOrEmpty(jwt))
            {
                throw new ArgumentException("JWTがNULLまたは空文字列のため、RESTクライアントの処理化を行うことができません。", nameof(jwt));
            }
            // The lower limit of one second is inclusive: 999 ms throws and exactly 1 s is
            // accepted. The version strings are not checked at all.
            if (requestTimeout < TimeSpan.FromSeconds(1))
            {
                throw new ArgumentException("リクエストタイムアウト値が短すぎるため、RESTクライアントの処理化を行うことができません。", nameof(requestTimeout));
            }

            // Each call replaces the earlier client. Because the setter is private, this method is
            // the only code that writes the property.
            BffHttpClient = new FkV1HttpClient(baseAddress, true, jwt, platformVersion, appVersion, requestTimeout);
        }

        /// <summary>認証ドメイン内で使用するHttpClientを生成</summary>
        /// <param name="baseAddress">ベースアドレス</param>
        /// <param name="platformVersion">プラットフォームバージョン</param>
        /// <param name="appVersion">アプリケーションバージョン</param>
        /// <param name="requestTimeout">リクエストタイムアウト</param>
        /// <returns>認証ドメイン内で使用するHttpClient</returns>
        /// <exception cref="ArgumentException">引数不正</exception>
        public static FkV1HttpClient CreateAuthenticationHttpClient(string baseAddress, string platformVersion, string appVersion, TimeSpan requestTimeout)
        {
            if (string.IsNullOrEmpty(baseAddress))
            {
                throw new ArgumentException("ベースアドレスがNULLまたは空文字列のため、RESTクライアントの処理化を行うことができません。", nameof(baseAddress));
            }
            if (requestTimeout < TimeSpan.FromSeconds(1))
            {
                throw new ArgumentException("リクエストタイムアウト値が短すぎるため、RESTクライアントの処理化を行うことができません。", nameof(requestTimeout));
            }

            // Unlike the BFF client, this one is returned to the caller and not stored. It is
            // built with false and a null token, so no JWT is needed here.
            return new FkV1HttpClient(baseAddress, false, null, platformVersion, appVersion, requestTimeout);
        }
    }
}
