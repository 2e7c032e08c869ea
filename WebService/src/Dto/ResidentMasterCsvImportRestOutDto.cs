namespace WebService.Rest.Dto
{
    using Newtonsoft.Json;

    /// <summary>
    /// 入居者情報取込処理 出力電文
    /// </summary>
    public class ResidentMasterCsvImportRestOutDto
    {
        /// <summary>
        /// サーバ側エラーが発生した場合は、falseを返します
        /// </summary>
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// ユーザ割り込み表示するメッセージ
        /// </summary>
        [JsonProperty("userMessages")]
        public string[] Messages { get; set; }
    }
}
