namespace WebService.Rest.Dto
{
    using Newtonsoft.Json;

    /// <summary>
    /// 入居者マスター QRラベル作成レスポンスDto
    /// </summary>
    public class ResidentQrLabelSheetCreateResponseDto
    {
        /// <summary>
        /// 成否
        /// </summary>
        [JsonProperty("is_success")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// メッセージ
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// PDFをBase64でエンコーディングした文字列
        /// </summary>
        [JsonProperty("pdf_base64")]
        public string PdfBase64 { get; set; }
    }
}
