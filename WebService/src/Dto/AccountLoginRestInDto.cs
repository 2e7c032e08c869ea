using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// アカウントログイン REST API の入力 DTO を提供します。
    /// </summary>
    public class AccountLoginRestInDto
    {
        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("clientAppId")]
        public Guid ClientAppId { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("deviceId")]
        public Guid DeviceId { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("tenantLoginId")]
        public string TenantLoginId { get; set; }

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

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("bender")]
        public Guid Bender { get; set; } = Guid.Empty;
    }
}
