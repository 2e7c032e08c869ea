using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>自分のパスワードの変更</summary>
    public class SelfSecretChangeRestInDto
    {
        /// <summary>変更前のパスワード</summary>
        [JsonProperty("beforeSecret")]
        public string BeforeSecret { get; set; } = string.Empty;

        /// <summary>変更後のパスワード</summary>
        [JsonProperty("afterSecret")]
        public string AfterSecret { get; set; } = string.Empty;
    }
}
