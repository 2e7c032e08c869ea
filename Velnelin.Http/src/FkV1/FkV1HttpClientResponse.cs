/*
 * Carries one request's outcome: the status code, the deserialized result, a user-facing failure
 * message, the caught exception and the raw body. A null status code means no HTTP response was
 * received. IsSuccess needs both a 2xx code and a non-null Result; a null code counts as 0 and
 * fails the check.
 */
using System;
using System.Net;


namespace Velnelin.Http.FkV1
{
    /// <summary>
    /// 福ちゃんV1APIのHTTPクライアントのリクエスト実行結果
    /// </summary>
    /// <typeparam name="TSuccessResponse">リクエスト成功時のレスポンスDTOタイプ</typeparam>
    public class FkV1HttpClientResponse<TSuccessResponse>
    {
        /// <summary>
        /// リクエストが正常か
        /// 通信上の問題なくResultが取得できた場合にtrue
        /// </summary>
        public bool IsSuccess => 
            200 <= (StatusCode.HasValue ? (int)StatusCode.Value : 0) &&
            (StatusCode.HasValue ? (int)StatusCode.Value : 0) < 300 &&
            Result != null;

        /// <summary>
        /// StatusCode
        /// 通信上の問題がない場合は値あり
        /// ない場合はnull
        /// </summary>
        public HttpStatusCode? StatusCode { get; set; }
        
        /// <summary>
        /// Success StatusCode(200 ～ 299)のレスポンスで取得が成功した場合、Nullにならない
        /// </summary>
        public TSuccessResponse Result { get; set; }

        /// <summary>
        /// 失敗時のユーザ配信メッセージ
        /// </summary>
        public string FailedUserMessage { get; set; }
        
        /// <summary>
        /// 失敗時の例外内容
        /// </summary>
        public Exception FailedException { get; set; }

        /// <summary>
        /// レスポンスの文字列
        /// </summary>
        public string ResponseRaw { get; set; }

        public FkV1HttpClientResponse(HttpStatusCode? statusCode,
            TSuccessResponse result, string failedUserMessage, Exception failedException, string responseRaw)
        {
            // Properties stay settable so SendJsonAsync can clear Result and replace the message
            // after construction.
            StatusCode = statusCode;
            Result = result;
            // A null message becomes empty, so FailedUserMessage starts non-null; the exception
            // and ResponseRaw are kept as given, null included.
            FailedUserMessage = failedUserMessage ?? string.Empty; 
            FailedException = failedException;
            ResponseRaw = responseRaw;
        }
    }
}
