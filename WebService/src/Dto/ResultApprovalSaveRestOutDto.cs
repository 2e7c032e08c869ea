using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用結果承認: 承認済みにする 出力
    /// </summary>
    public class ResultApprovalSaveRestOutDto
    {
        /// <summary> 成功かどうか </summary>
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary> ユーザーに見せるためのメッセージ </summary>
        [JsonProperty("userMessage")]
        public string UserMessage { get; set; }
    }
}
