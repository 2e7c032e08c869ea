namespace WebService.Rest.Dto
{
    using Newtonsoft.Json;

    /// <summary>
    /// TakeTimingMargeRegisterV2 (取込服薬時間帯区分マスター 確認) API 出力RestDTO
    /// </summary>
    public class TakeTimingMargeRegisterV2RestOutDto
    {
        /// <summary>
        /// 成否フラグ
        /// </summary>
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// ユーザーメッセージ
        /// </summary>
        [JsonProperty("userMessage")]
        public string UserMessage { get; set; } = string.Empty;
    }
}
