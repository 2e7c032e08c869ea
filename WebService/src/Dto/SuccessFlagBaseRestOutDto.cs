using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 処理成功フラグ基底 REST Out DTO
    /// </summary>
    public class SuccessFlagBaseRestOutDto
    {
        /// <summary>
        /// 処理成功フラグ
        /// </summary>
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// エラー文言
        /// </summary>
        [JsonProperty("userMessage")]
        public string UserMessage { get; set; }
    }
}
