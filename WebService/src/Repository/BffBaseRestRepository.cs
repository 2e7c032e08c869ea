/*
 * Base class for the repositories here. Each verb method sends through the static
 * RestConfiguration.BffHttpClient and passes the raw response to ExecuteIllegalStatusCodeBehavior.
 * It then wraps the response in a BffRestResult, so callers get a result on both success and
 * failure. The optional behavior object gets one callback for each failed request that was not
 * cancelled. The callback is chosen by status code or, when no status came back, by the kind of
 * exception. Without a behavior, failures can be seen only in the returned result.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Velnelin.Http.FkV1;
using System.Net;
using WebService.Rest.Config;

namespace WebService.Rest.Repository
{
    public abstract class BffBaseRestRepository
    {
        #region field

        /// <summary>
        /// 想定範囲外のHTTPステータスコードへの振舞
        /// </summary>
        protected IIllegalHttpStatusCodeBehavior _illegalHttpStatusCodeBehavior;

        #endregion

        #region constructor

        // ReSharper disable once MemberCanBeProtected.Global
        // ReSharper disable once UnusedMethodReturnValue.Local
        protected BffBaseRestRepository(IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null)
        {
            // May be null. Every callback below is called with ?., so a null behavior just skips
            // the notice.
            _illegalHttpStatusCodeBehavior = illegalHttpStatusCodeBehavior;
        }

        #endregion

        #region HttpMethodセット

        public async Task<BffRestResult<TResponse>> GetJsonAsync<TResponse>(
            string uri, CancellationToken cancellationToken, IDictionary<string, string> queries = null)
        {
            // Throws NullReferenceException if RestConfiguration.InitializeBffHttpClient has not
            // run, because the client property is still null.
            var response = await RestConfiguration.BffHttpClient.GetJsonAsync<TResponse>(uri, cancellationToken, queries);
            // Runs before the wrapping, so the callback fires before the caller sees the result. A
            // behavior that throws stops the result from being returned.
            ExecuteIllegalStatusCodeBehavior(response, cancellationToken);
            return new BffRestResult<TResponse>(response);
        }

        public async Task<BffRestResult<TResponse>> PostJsonAsync<TResponse>(
            string uri, object requestDto, CancellationToken cancellationToken)
        {
            var response = await RestConfiguration.BffHttpClient.PostJsonAsync<TResponse>(uri, requestDto, cancellationToken);
            ExecuteIllegalStatusCodeBehavior(response, cancellationToken);
            return new BffRestResult<TResponse>(response);
        }

        public async Task<BffRestResult<TResponse>> PutJsonAsync<TResponse>(
            string uri, object requestDto, CancellationToken cancellationToken)
        {
            var response = await RestConfiguration.BffHttpClient.PutJsonAsync<TResponse>(uri, requestDto, cancellationToken);
            ExecuteIllegalStatusCodeBehavior(response, cancellationToken);
            return new BffRestResult<TResponse>(response);
        }

        public async Task<BffRestResult<TResponse>> DeleteJsonAsync<TResponse>(
            string uri, object requestDto, CancellationToken cancellationToken)
        {
            // DELETE carries a request body here. Callers may pass null when there is none.
            var response = await RestConfiguration.BffHttpClient.DeleteJsonAsync<TResponse>(uri, requestDto, cancellationToken);
            ExecuteIllegalStatusCodeBehavior(response, cancellationToken);
            return new BffRestResult<TResponse>(response);
        }

        #endregion

        #region その他

        private void ExecuteIllegalStatusCodeBehavior<TResponse>(FkV1HttpClientResponse<TResponse> response, CancellationToken cx)
        {
            // Checked first so that a request the caller cancelled is not reported below as a
            // timeout.
            if (cx.IsCancellationRequested)
            {
                return;
            }
            if (response.IsSuccess)
            {
                return;
            }

            // A status code means the server answered. A null status means the request failed
            // without any response, and that case is handled after the switch.
            if (response.StatusCode != null)
            {
                var err = response.FailedUserMessage;
                switch (response.StatusCode)
                {
                    case HttpStatusCode.BadRequest:
                        _illegalHttpStatusCodeBehavior?.BadRequest400(err);
                        break;
                    case HttpStatusCode.Unauthorized:
                        _illegalHttpStatusCodeBehavior?.Unauthorized401(err);
                        break;
                    case HttpStatusCode.Forbidden:
                        _illegalHttpStatusCodeBehavior?.Forbidden403(err);
                        break;
                    case HttpStatusCode.NotFound:
                        _illegalHttpStatusCodeBehavior?.NotFound404(err);
                        break;
                    case HttpStatusCode.InternalServerError:
                        _illegalHttpStatusCodeBehavior?.InternalServerError500(err);
                        break;
                    case HttpStatusCode.ServiceUnavailable:
                        _illegalHttpStatusCodeBehavior?.ServiceUnavailable503(err);
                        break;
                    default:
                        // Any status not listed above, for example 409 or 502, goes here.
                        _illegalHttpStatusCodeBehavior?.OtherBadStatusCode(response.StatusCode.GetHashCode(), err);
                        break;
                }
                // Returning here means an HTTP error is never also reported as a timeout or a
                // request failure.
                return;
            }

            // タイムアウトエラーか判定
            if (response.FailedException is TaskCanceledException)
            {
                // Reached only when there is no status and the token was not cancelled, so a
                // TaskCanceledException here is reported as a timeout.
                _illegalHttpStatusCodeBehavior?.TimeoutFailed(response.FailedUserMessage);
                return;
            }

            // Every other failure that has no status, such as a connection error, goes here.
            _illegalHttpStatusCodeBehavior?.RequestFailed(response.FailedUserMessage);
        }

        #endregion
    }
}
