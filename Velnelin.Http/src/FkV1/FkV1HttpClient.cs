/*
 * Sends JSON requests to one base address and returns every outcome as an FkV1HttpClientResponse
 * instead of throwing. The constructor validates the JWT, builds a fixed header dictionary once
 * and creates one HttpClient that all requests share. Each public method builds a fresh request
 * through HttpRequestMessageFactory and passes it to SendJsonAsync. SendJsonAsync maps transport
 * exceptions, HTTP status codes and JSON parsing into a response. GET, PUT and DELETE retry when
 * no status code came back or the server answered 503; POST is sent once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;


namespace Velnelin.Http.FkV1
{
    
    public class FkV1HttpClient
    {
        /// <summary>
        /// ネットワークエラー時 指定回数までリトライ
        /// </summary>
        public const int TryCount = 3;
        
        /// <summary>
        /// JWT認可トークンヘッダーキー
        /// </summary>
        public const string HttpHeaderJwt = "Authorization";
        
        /// <summary>
        /// プラットフォームバージョンヘッダーキー
        /// </summary>
        public const string HttpHeaderPlatformVersion = "X-Platform-Version";

        /// <summary>
        /// アプリケーションバージョンヘッダーキー
        /// </summary>
        public const string HttpHeaderClientAppVersion = "X-App-Version";

        /// <summary>
        /// JWTアルゴリズムプレフィックス
        /// </summary>
        public const string BearerPrefix = "Bearer";

        /// <summary>
        /// Created once in the constructor and shared by every request; its base address ends in a
        /// slash so the trimmed paths from FormattedPath resolve beneath it.
        /// </summary>
        private readonly HttpClient _httpClient;

        /// <summary>
        /// リトライ間隔
        /// </summary>
        public readonly TimeSpan RetryInterval = TimeSpan.FromSeconds(1);

        /// <summary>
        /// JWT必須かのフラグ
        /// </summary>
        public bool RequiredJwt { get; private set; }
        
        /// <summary>
        /// JWT文字列
        /// </summary>
        public string JwtToken { get; private set; }

        /// <summary>
        /// プラットフォームバージョン(オリジナルの任意値)
        /// </summary>
        public string PlatformVersion { get; private set; }
        
        /// <summary>
        /// アプリケーションバージョン
        /// </summary>
        public string ClientAppVersion { get; private set; }

        /// <summary>
        /// 任意付与するヘッダー
        /// </summary>
        private IDictionary<string, string> _requestHttpHeaders;

        /// <summary>
        /// baseAddress must be non-empty: FormattedBaseAddress returns null or empty unchanged, and
        /// the Uri constructor rejects both.
        /// </summary>
        public FkV1HttpClient(string baseAddress, 
            bool requiredJwt, string jwtToken, string platformVersion, string appVersion,
            TimeSpan timeout)
        {
            // Runs first so a missing JWT fails before any HttpClient is built, and so the header
            // dictionary exists before the first request.
            Initialize(requiredJwt, jwtToken, platformVersion, appVersion);
            
            // The User-Agent takes the raw appVersion argument, while the X-App-Version header
            // uses ClientAppVersion, where null has become empty.
            this._httpClient = new HttpClientBuilder()
                .SetBaseAddress(new Uri(FormattedBaseAddress(baseAddress)))
                .SetUseCookie(false)
                .SetTimeout(timeout)
                .Build(appVersion);
        }
        
        /// <summary>
        /// GETリクエストでレスポンスをJSONに変換して取得*リトライあり
        /// </summary>
        /// <param name="uri">URI</param>
        /// <param name="cancellationToken">キャンセル制御</param>
        /// <param name="queries">クエリ</param>
        public async Task<FkV1HttpClientResponse<TResponse>> GetJsonAsync<TResponse>(
            string uri, 
            CancellationToken cancellationToken,
            IDictionary<string, string> queries = null)
        {
            // With TryCount at 3 the loop always runs, so the method returns the last attempt's
            // response unless cancellation ends a wait.
            FkV1HttpClientResponse<TResponse> response = null;

            int tryCount = 1;
            while (tryCount <= TryCount)
            {
                // A new message is built on each try because a sent HttpRequestMessage cannot be
                // sent again; the shared headers are added to it every time.
                var httpRequestMessage = await HttpRequestMessageFactory.CrateGetAsync(FormattedPath(uri),queries,_requestHttpHeaders);
                response = await this.SendJsonAsync<TResponse>(httpRequestMessage, cancellationToken);
                
                // Retries only when there is no status code (transport failure or timeout) or a
                // 503; any other code, success or error, ends the loop. Example: no code, then
                // 503, then 200 gives three attempts and returns the 200 response.
                if (response.StatusCode.HasValue && response.StatusCode != System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    break;
                }

                // Waits one second between attempts; if cancellationToken fires during the wait,
                // Task.Delay throws instead of the method returning a response.
                await Task.Delay(this.RetryInterval, cancellationToken);

                tryCount++;
            }
            
            return response;
        }

        /// <summary>
        /// POSTリクエストでレスポンスをJSONに変換して取得*リトライなし
        /// </summary>
        /// <param name="uri">URI</param>
        /// <param name="requestDto">POSTリクエストのデータオブジェクト</param>
        /// <param name="cancellationToken">キャンセル制御</param>
        public async Task<FkV1HttpClientResponse<TResponse>> PostJsonAsync<TResponse>(string uri, object requestDto, CancellationToken cancellationToken)
        {
            FkV1HttpClientResponse<TResponse> response = null;
            
            
            int tryCount = 1;
            // The bound of 1 gives a single attempt, so a POST is never resent, even after a 503
            // or a transport failure.
            while (tryCount <= 1)
            {
                var httpRequestMessage = HttpRequestMessageFactory.CreatePostJson(requestDto,FormattedPath(uri),_requestHttpHeaders);
                response = await this.SendJsonAsync<TResponse>(httpRequestMessage, cancellationToken);
                
                if (response.StatusCode.HasValue && response.StatusCode != System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    break;
                }

                await Task.Delay(this.RetryInterval, cancellationToken);

                tryCount++;
            }
            
            return response;
        }
        
        /// <summary>
        /// PuTリクエストでレスポンスをJSONに変換して取得*リトライあり
        /// </summary>
        /// <param name="uri">URI</param>
        /// <param name="requestDto">PUTリクエストのデータオブジェクト</param>
        /// <param name="cancellationToken">キャンセル制御</param>
        public async Task<FkV1HttpClientResponse<TResponse>> PutJsonAsync<TResponse>(string uri, object requestDto, CancellationToken cancellationToken)
        {
            FkV1HttpClientResponse<TResponse> response = null;

            int tryCount = 1;
            while (tryCount <= TryCount)
            {
                // Same retry rule as GetJsonAsync; the body is serialized again from requestDto on
                // every attempt.
                var httpRequestMessage = HttpRequestMessageFactory.CreatePutJson(requestDto,FormattedPath(uri),_requestHttpHeaders);
                response = await this.SendJsonAsync<TResponse>(httpRequestMessage, cancellationToken);
                
                if (response.StatusCode.HasValue && response.StatusCode != System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    break;
                }

                await Task.Delay(this.RetryInterval, cancellationToken);

                tryCount++;
            }
            
            return response;
        }
        
        /// <summary>
        /// DeletetリクエストでレスポンスをJSONに変換して取得
        /// </summary>
        /// <param name="uri">URI</param>
        /// <param name="requestDto">DELETEリクエストのデータオブジェクト</param>
        /// <param name="cancellationToken">キャンセル制御</param>
        public async Task<FkV1HttpClientResponse<TResponse>> DeleteJsonAsync<TResponse>(string uri, object requestDto, CancellationToken cancellationToken)
        {
            FkV1HttpClientResponse<TResponse> response = null;

            int tryCount = 1;
            while (tryCount <= TryCount)
            {
                // Sends requestDto as a JSON body with DELETE and retries under the same rule as
                // GetJsonAsync.
                var httpRequestMessage = HttpRequestMessageFactory.CreateDeleteJson(requestDto,FormattedPath(uri),_requestHttpHeaders);
                response = await this.SendJsonAsync<TResponse>(httpRequestMessage, cancellationToken);
                
                if (response.StatusCode.HasValue && response.StatusCode != System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    break;
                }

                await Task.Delay(this.RetryInterval, cancellationToken);

                tryCount++;
            }
            
            return response;
        }
        
        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize(bool requiredJwt, string jwtToken, string platformVersion, string appBuildVersion)
        {
            // A token is mandatory only when requiredJwt is true; when it is false a given token
            // is stored but never sent.
            if (requiredJwt && string.IsNullOrEmpty(jwtToken))
            {
                throw new ArgumentException("JWTが指定されていません。", nameof(jwtToken));
            }
            
            this.RequiredJwt = requiredJwt;
            this.JwtToken = jwtToken;
            // Null versions become empty so the header builder can skip them with a single
            // emptiness check.
            this.PlatformVersion = platformVersion ?? string.Empty;
            this.ClientAppVersion = appBuildVersion ?? string.Empty;
            
            this.InitializeRequestHeaders();
        }

        /// <summary>
        /// リクエストヘッダーを初期化
        /// </summary>
        private void InitializeRequestHeaders()
        {
            var headers = new Dictionary<string, string>();
            // An empty version adds no header at all rather than a header with an empty value.
            if (!string.IsNullOrEmpty(this.PlatformVersion))
            {
                headers.Add(HttpHeaderPlatformVersion, PlatformVersion);
            }
            if (!string.IsNullOrEmpty(this.ClientAppVersion))
            {
                headers.Add(HttpHeaderClientAppVersion, ClientAppVersion);
            }

            if (RequiredJwt)
            {
                // Example: token "abc" gives the value "Bearer abc". The finished dictionary is
                // reused unchanged for every request.
                headers.Add(HttpHeaderJwt, BearerPrefix + " " + JwtToken);
            }

            this._requestHttpHeaders = headers;
        }
        
        /// <summary>
        /// ベースURLをHTTPS整形
        /// </summary>
        private string FormattedBaseAddress(string baseAddress)
        {
            // Null or empty input is returned as is.
            if(string.IsNullOrEmpty(baseAddress)) return baseAddress;
            
            var httpsPrefix = "https://";
            var trimAddress = baseAddress.Trim();
            
            // Only an address without a scheme gets the HTTPS prefix; one that names its scheme
            // is kept as it is.
            if (!trimAddress.Contains("://"))
            {
                trimAddress = httpsPrefix + trimAddress;
            }

            // The trailing slash matters because a relative path resolved against a base without
            // one replaces the last segment: against ".../v1" the path "items" becomes
            // ".../items", against ".../v1/" it becomes ".../v1/items".
            if (trimAddress.ToCharArray().Last() != '/')
            {
                return trimAddress + "/";
            }

            return trimAddress;
        }

        /// <summary>
        /// パスを整形
        /// </summary>
        private string FormattedPath(string uri)
        {
            // Leading slashes are removed so the path stays relative; "/items" would resolve from
            // the host root and drop the base path. Null stays null.
            return uri?.TrimStart('/');
        }

        /// <summary>
        /// リクエスト実行してレスポンスをJSONに変換する
        /// リトライ自体は制御しないので呼び出し元で考慮が必要
        /// </summary>
        private async Task<FkV1HttpClientResponse<TResponse>> SendJsonAsync<TResponse>(HttpRequestMessage httpRequestMessage, CancellationToken cancellationToken)
        {
            // Declared outside the try so the finally block can dispose it; it stays null when
            // SendAsync throws.
            HttpResponseMessage httpResponse = null;
            try
            {
                try
                {
                    httpResponse = await this._httpClient.SendAsync(httpRequestMessage, cancellationToken);
                }
                catch (TaskCanceledException tex)
                {
                    // Both the HttpClient timeout and cancellation through cancellationToken
                    // surface as TaskCanceledException here, and both are reported with the
                    // timeout message.
                    return FkV1HttpClientResponseBuilder.CreateRequestTimeout<TResponse>(tex);
                }
                catch (ArgumentNullException anex)
                {
                    return FkV1HttpClientResponseBuilder.CreateRequestFailed<TResponse>(anex,
                        FkV1HttpClientResponseBuilder.RequestArgumentNullUserMessage);
                }
                catch (InvalidOperationException ioex)
                {
                    // Raised, for example, when the same message has already been sent.
                    return FkV1HttpClientResponseBuilder.CreateRequestFailed<TResponse>(ioex,
                        FkV1HttpClientResponseBuilder.RequestInvalidOperationUserMessage);
                }
                catch (HttpRequestException hrex)
                {
                    return FkV1HttpClientResponseBuilder.CreateRequestFailed<TResponse>(hrex,
                        FkV1HttpClientResponseBuilder.RequestFailedUserMessage);
                }
                catch (Exception rfex)
                {
                    // The general catch must stay after the specific ones. Every catch returns a
                    // response with no StatusCode, which the retrying callers treat as retryable.
                    return FkV1HttpClientResponseBuilder.CreateRequestFailed<TResponse>(rfex,
                        FkV1HttpClientResponseBuilder.RequestUnknownFailedUserMessage);
                }
                
                // The body is read as text for every status, before disposal, and kept as
                // ResponseRaw on each path below.
                var r = await httpResponse.Content.ReadAsStringAsync();
                FkV1HttpClientResponse<TResponse> response;
                if (httpResponse.IsSuccessStatusCode)
                {
                    try
                    {
                        // A body that deserializes to null still gives a success-coded response,
                        // but IsSuccess is false because Result is null. Any deserialization
                        // exception becomes a decode failure that keeps the status code.
                        var successResponseDto = JsonConvert.DeserializeObject<TResponse>(r);
                        response = FkV1HttpClientResponseBuilder.CreateSuccess(httpResponse.StatusCode, successResponseDto, r);
                    }
                    catch (Exception jdex)
                    {
                        response = FkV1HttpClientResponseBuilder.CreateJsonDecodeFailed<TResponse>(httpResponse.StatusCode, jdex, r);
                    }
                }
                else
                {
                    Exception eex = null;
                    string errorMessage;
                    try
                    {
                        // Message is never null once a DTO exists, so errorMessage is null only
                        // when the body parses to null or throws. The builder then falls back to
                        // the default text for the status code.
                        errorMessage = JsonConvert.DeserializeObject<ErrorRestResponseDto>(r)?.Message;
                    }
                    catch (Exception ex)
                    {
                        eex = ex;
                        errorMessage = null;
                    }

                    // The parse exception, if there was one, is kept as FailedException; otherwise
                    // that field is null.
                    response =
                        FkV1HttpClientResponseBuilder.CreateFailedStatusCode<TResponse>(httpResponse.StatusCode, eex, r, errorMessage);
                }

                // Cancellation noticed after a response arrived clears Result and replaces the
                // message. StatusCode is kept, so the retry loops stop here.
                if (cancellationToken.IsCancellationRequested)
                {
                    response.Result = default;
                    response.FailedUserMessage = FkV1HttpClientResponseBuilder.TaskCancelUserMessage;
                }   
                return response;
            }
            finally
            {
                // Disposal comes only after the body has been read and the response object built.
                httpResponse?.Dispose();
            }
        }
        
    }
}
