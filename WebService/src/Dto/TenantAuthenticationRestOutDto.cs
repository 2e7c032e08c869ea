using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// テナント認証 REST API の出力 DTO を提供します。
    /// </summary>
    public class TenantAuthenticationRestOutDto
    {
        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("loginId")]
        public string LoginId { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("tenantNameDisplay")]
        public string TenantNameDisplay { get; set; }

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
    }
}
