namespace WebService.Rest.Dto
{
    using Newtonsoft.Json;

    /// <summary>
    /// 入居者情報取込処理 入力電文
    /// </summary>
    public class ResidentMasterCsvImportRestInDto
    {
        /// <summary>
        /// CSV1行テキスト
        /// </summary>
        [JsonProperty("lineRawString")]
        public string LineRawString { get; set; }

        /// <summary>
        /// 氏名ふりがな列、WideString文字列への変換を行うかどうか
        /// </summary>
        [JsonProperty("convertNamePhoneticToWideString")]
        public bool ConvertNamePhoneticToWideString { get; set; }

        /// <summary>
        /// 居所列、WideString文字列への変換を行うかどうか
        /// </summary>
        [JsonProperty("convertRoomToWideString")]
        public bool ConvertRoomToWideString { get; set; }

        /// <summary>
        /// 居所列、NarrowString文字列への変換を行うかどうか
        /// </summary>
        [JsonProperty("convertRoomToNarrowString")]
        public bool ConvertRoomToNarrowString { get; set; }
    }
}
