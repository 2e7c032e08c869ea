using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Velnelin.Fukuyakkun.DataModels;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用結果確認: 確認済みにする 出力
    /// </summary>
    public class ResultConfirmSaveRestOutDto
    {
        /// <summary> 成功かどうか </summary>
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary> ユーザーに見せるためのメッセージ </summary>
        [JsonProperty("userMessage")]
        public string UserMessage { get; set; }
    }


}
