namespace WebService.Rest.Dto
{
    using Newtonsoft.Json;

    /// <summary>
    /// Win用の入居者のサムネイル画像を、取得する処理 出力DTO
    /// </summary>
    public class ResidentWinThumbnailLoadRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary>
        /// 入居者行番号
        /// </summary>
        [JsonProperty("residentRowNo")]
        public long ResidentRowNo { get; set; }

        /// <summary>
        /// 入居者のサムネイル画像の画像形式
        /// </summary>
        [JsonProperty("format")]
        public string Format { get; set; }

        /// <summary>
        /// 入居者のサムネイル画像(Base64形式で、エンコーディングした文字列)
        /// </summary>
        [JsonProperty("base64Image")]
        public string Base64Image { get; set; }
    }
}
