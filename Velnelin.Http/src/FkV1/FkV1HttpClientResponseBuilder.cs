/*
 * Builds FkV1HttpClientResponse values for each outcome of a request and holds the user messages
 * they carry. Transport failures and timeouts get no status code. Decode failures and HTTP error
 * codes keep theirs, and only success carries a Result. Most failure texts end with a shared
 * closing sentence.
 */
using System;
using System.Collections.Generic;
using System.Net;


namespace Velnelin.Http.FkV1
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly.
    /// </summary>
    class FkV1HttpClientResponseBuilder
    {
        //  リトライを促す言葉
        private static readonly string RetryCommonMessage = "再度実行を行っても改善しない場合は、ユーザサポートまでご連絡をお願いいたします。";

        //  成功時
        public static FkV1HttpClientResponse<TSuccessResponse> CreateSuccess<TSuccessResponse>(HttpStatusCode statusCode, TSuccessResponse result, string responseRaw = null)
        {
            // Success carries no user message, which the constructor turns into an empty string,
            // and no exception.
            return new FkV1HttpClientResponse<TSuccessResponse>(statusCode, result, null, null, responseRaw);
        }

        //  HTTPリクエストで何らかの問題が発生した時
        public static readonly string RequestTimeoutUserMessage = "通信処理に時間を要したため、タイムアウトが発生しました。\r\n再度実行を行ってください。";
        /// <summary>
        /// Static field initializers run in text order, so RetryCommonMessage must stay declared
        /// above every field that appends it. Declared below them, it would still be null here and
        /// the appended sentence would silently drop out.
        /// </summary>
        public static readonly string RequestArgumentNullUserMessage = "リクエスト内容が存在しないため、送信処理に失敗しました。\r\n" + RetryCommonMessage;
        public static readonly string RequestInvalidOperationUserMessage = "既に送信要求が処理済のため、送信処理に失敗しました。\r\n" + RetryCommonMessage;
        public static readonly string RequestFailedUserMessage = "送信処理でエラーが発生しました。\r\nネットワーク接続状態・DNSエラーの可能性があります。\r\n" + RetryCommonMessage;
        public static readonly string RequestUnknownFailedUserMessage = "送信処理でエラーが発生しました。\r\n" + RetryCommonMessage;
        public static FkV1HttpClientResponse<TSuccessResponse> CreateRequestFailed<TSuccessResponse>(Exception ex, string userMessage)
        {
            // No status code is set, which the retrying callers read as a transport failure worth
            // another attempt.
            return new FkV1HttpClientResponse<TSuccessResponse>(null, default, userMessage, ex, null);
        }
        public static FkV1HttpClientResponse<TSuccessResponse> CreateRequestTimeout<TSuccessResponse>(Exception ex)
        {
            // Like other transport failures, a timeout leaves StatusCode null and has no raw body.
            return new FkV1HttpClientResponse<TSuccessResponse>(null, default, RequestTimeoutUserMessage, ex, null);
        }

        //  DTOのデコード失敗
        public static readonly string JsonDecodeFailedUserMessage = "取得結果の解析処理に失敗しました。\r\n" + RetryCommonMessage;
        public static FkV1HttpClientResponse<TSuccessResponse> CreateJsonDecodeFailed<TSuccessResponse>(HttpStatusCode statusCode, Exception ex, string responseRawString)
        {
            // Keeps the status code and the raw body so the caller can inspect what failed to
            // parse.
            return new FkV1HttpClientResponse<TSuccessResponse>(statusCode, default, JsonDecodeFailedUserMessage, ex, responseRawString);
        }

        //  通信はとれたが、Resultが取得できなかった時
        public static FkV1HttpClientResponse<TSuccessResponse> CreateFailedStatusCode<TSuccessResponse>(HttpStatusCode statusCode, Exception ex, string responseRawString, string responseErrorMessage = null)
        {
            // Example: a 404 whose body gives no message yields "エラー種別:404", a CRLF, then the text
            // mapped to NotFound. A message taken from the body replaces only that second part.
            var classificatedMessage = $"エラー種別:{(int) statusCode}";
            var failedMessage = string.IsNullOrEmpty(responseErrorMessage) ? FailedStatusCodeUserMessage(statusCode) : responseErrorMessage;
            var userMessage = classificatedMessage + "\r\n" + failedMessage;
            return new FkV1HttpClientResponse<TSuccessResponse>(statusCode, default, userMessage, ex, responseRawString);
        }

        /// <summary>
        /// 取得失敗時のHTTPステータスコード共通
        /// </summary>
        public static readonly IReadOnlyDictionary<HttpStatusCode, string> FailedHttpStatusCodeDefaultUserMessage =
            new Dictionary<HttpStatusCode, string>()
            {
                {HttpStatusCode.Unauthorized, "セッションの有効期限が切れました。\r\n再ログインをしてください。"},
                {HttpStatusCode.InternalServerError, "サーバ側の処理でエラーが発生しました。\r\n" + RetryCommonMessage},
                {HttpStatusCode.ServiceUnavailable, "サーバ側がメンテナンス中のため、一時的にご利用することができません。\r\n時間を開けて再度操作を行ってください。"},
                {HttpStatusCode.BadRequest, "リクエスト内容が正しくないため、処理に失敗しました。\r\n" + RetryCommonMessage},
                {HttpStatusCode.Forbidden, "利用権限が付与されていないため、処理が行えませんでした。"},
                {HttpStatusCode.NotFound, "呼び出し先が見つからないため処理に失敗しました。" + RetryCommonMessage},
            };
        public static readonly string FailedHttpStatusCodeOtherUserMessage = "処理に失敗しました。\r\n" + RetryCommonMessage;
        public static string FailedStatusCodeUserMessage(HttpStatusCode statusCode)
        {
            // Only the six codes in the table have their own text; any other code, such as 409,
            // gets the generic message.
            if (FailedHttpStatusCodeDefaultUserMessage.TryGetValue(statusCode, out var message))
            {
                return message;
            }

            return FailedHttpStatusCodeOtherUserMessage;
        }
        /// <summary>
        /// SendJsonAsync writes this over FailedUserMessage when it sees cancellation after a
        /// response, replacing the status-based text.
        /// </summary>
        public static readonly string TaskCancelUserMessage = "キャンセルによって処理が中断されました。";
        
    }
}
