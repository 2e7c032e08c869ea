using Newtonsoft.Json;
using System;

namespace Common
{
    /// <summary>
    /// Maps the claims of the login token by their JSON names, so renaming a property keeps the
    /// binding, but changing a JsonProperty name breaks it. Every ID is a Guid, so a claim that is
    /// not a valid GUID fails the whole deserialization.
    /// </summary>
    public class FkV1JwtDto
    {
        /// <summary>
        /// 認証トークン
        /// </summary>
        [JsonProperty("at_hash")]
        public string Token { get; set; }
        /// <summary>
        /// テナントのID
        /// </summary>
        [JsonProperty("tenant_id")]
        public Guid TenantId { get; set; }
        /// <summary>
        /// ログインアカウントのID
        /// </summary>
        [JsonProperty("account_id")]
        public Guid AccountId { get; set; }
        /// <summary>
        /// クライアントアプリケーション(ほまれちゃん)のID
        /// </summary>
        [JsonProperty("app_id")]
        public Guid ClientAppId { get; set; }
        /// <summary>
        /// クライアント端末のID
        /// </summary>
        [JsonProperty("device_id")]
        public Guid DeviceId { get; set; }
        /// <summary>
        /// クライアント端末の設置施設のID
        /// </summary>
        [JsonProperty("device_facility_id")]
        public Guid DeviceFacilityId { get; set; }
        /// <summary>
        /// JWT TOKENのID
        /// </summary>
        [JsonProperty("jti")]
        public Guid Jti { get; set; }
    }
}
