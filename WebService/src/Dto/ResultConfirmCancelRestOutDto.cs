using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用結果取消: 確認/承認を未確認に戻す 出力
    /// </summary>
    public class ResultConfirmCancelRestOutDto
    {
        /// <summary> 成功かどうか </summary>
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary> ユーザーに見せるためのメッセージ </summary>
        [JsonProperty("userMessage")]
        public string UserMessage { get; set; }
    }
}
