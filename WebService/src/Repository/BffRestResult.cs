/*
 * Copies a client response into status, body and message for the callers of the repositories.
 */
using Velnelin.Http.FkV1;
using System.Net;

namespace WebService.Rest.Repository
{
    public class BffRestResult<TResponse>
    {
        public BffRestResult(FkV1HttpClientResponse<TResponse> httpResponse) : this(httpResponse.StatusCode, httpResponse.Result, httpResponse.FailedUserMessage)
        {}

        public BffRestResult(HttpStatusCode? statusCode, TResponse response, string failedUserMessage = "")
        {
            StatusCode = statusCode;
            Result = response;
            // A null message becomes empty, so callers need no null check.
            FailedUserMessage = failedUserMessage ?? string.Empty;
        }

        /// <summary>
        /// Integer division keeps the hundreds digit: 204 gives 2 (true), 404 gives 4 (false), and
        /// a null status gives null (false).
        /// </summary>
        public bool IsSuccessfulStatusCode => (int?)StatusCode / 100 == 2;

        public HttpStatusCode? StatusCode { get; set; }

        public TResponse Result { get; set; }

        public string FailedUserMessage { get; set; }
    }
}
