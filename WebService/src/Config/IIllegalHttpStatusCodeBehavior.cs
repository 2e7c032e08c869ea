namespace WebService.Rest.Config
{
    /// <summary>
    /// 不正なHTTPステータスコードで応答した場合の振る舞い
    /// </summary>
    public interface IIllegalHttpStatusCodeBehavior
    {
        /// <summary>
        /// 400 Bad Request 応答時
        /// </summary>
        /// <param name="message"></param>
        void BadRequest400(string message);

        /// <summary>
        /// 401 Unauthorized 応答時
        /// </summary>
        /// <param name="message"></param>
        void Unauthorized401(string message);

        /// <summary>
        /// 403 Forbidden 応答時
        /// </summary>
        /// <param name="message"></param>
        void Forbidden403(string message);

        /// <summary>
        /// 404 Not Found 応答時
        /// </summary>
        /// <param name="message"></param>
        void NotFound404(string message);

        /// <summary>
        /// 500 InternalServerError 応答時
        /// </summary>
        /// <param name="message"></param>
        void InternalServerError500(string message);

        /// <summary>
        /// 503 Service Unavailable 応答時
        /// </summary>
        /// <param name="message"></param>
        void ServiceUnavailable503(string message);

        /// <summary>
        /// その他の想定外応答時
        /// </summary>
        /// <param name="statusCode"></param>
        /// <param name="message"></param>
        void OtherBadStatusCode(int statusCode, string message);

        /// <summary>
        /// Timeout時
        /// </summary>
        /// <param name="message"></param>
        void TimeoutFailed(string message);

        /// <summary>
        /// リクエスト失敗時
        /// </summary>
        void RequestFailed(string message);
    }
}
