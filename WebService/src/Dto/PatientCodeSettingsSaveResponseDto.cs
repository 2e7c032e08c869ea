/*
 * Defines the save-result body, made of a success flag and a message.
 */
namespace WebService.Rest.Dto
{
    /// <summary>power-up-transmission-setting-save.tasks.md
    /// REST出力DTO: 不要データ削除設定保存要求Rest出力Dto
    /// 配置ディレクトリ: WebService/Rest/Dto/設定/不要データ削除
    /// 出力先："hogehoge.cs"
    /// </summary>
    public class PatientCodeSettingsSaveResponseDto
    {
        public PatientCodeSettingsSaveResponseDto(bool isSuccess, string message)
        {
            this.IsSuccess = isSuccess;
            // A null message is replaced with an empty string, so a freshly constructed response
            // always emits a string for "message".
            this.Message = message ?? string.Empty;
        }

        [Newtonsoft.Json.JsonProperty("is_success")]
        public bool IsSuccess {get;set;}

        /// <summary>
        /// メッセージは日本語で返す
        /// </summary>
        [Newtonsoft.Json.JsonProperty("message")]
        public string Message {get;set;} = null!;
    }
}
