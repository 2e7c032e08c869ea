using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// テナント認証 REST API の入力 DTO を提供します。
    /// </summary>
    public class TenantAuthenticationRestInDto
    {
        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("clientAppId")]
        public Guid ClientAppId { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("loginId")]
        public string LoginId { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("secret")]
        public string Secret { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("version")]
        public string Version { get; set; }
    }
}
