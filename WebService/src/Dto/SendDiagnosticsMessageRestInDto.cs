using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>診断モードのメッセージ送信処理REST入力DTO</summary>
    public class SendDiagnosticsMessageRestInDto
    {
        /// <summary>カテゴリ</summary>
        [JsonProperty("category")]
        public string Category { get; set; }

        /// <summary>サブカテゴリ</summary>
        [JsonProperty("subCategory")]
        public string SubCategory { get; set; }

        /// <summary>メッセージ</summary>
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
