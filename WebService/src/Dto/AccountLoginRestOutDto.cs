using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// アカウントログイン REST API の出力 DTO を提供します。
    /// </summary>
    public class AccountLoginRestOutDto
    {
        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("failedReason")]
        public string FailedReason { get; set; } = string.Empty;

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("jwtToken")]
        public string JwtToken { get; set; }
    }
}
