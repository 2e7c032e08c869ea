namespace WebService.Rest.Dto
{
    using Newtonsoft.Json;

    /// <summary>
    /// 入居者マスター QRラベル作成リクエストDto
    /// </summary>
    public class ResidentQrLabelSheetCreateRequestDto
    {
        /// <summary>
        /// ラベル用紙種別
        /// </summary>
        [JsonProperty("label_sheet_type")]
        public int LabelSheetType { get; set; }

        /// <summary>
        /// QRの印刷枚数
        /// </summary>
        [JsonProperty("count")]
        public int Count { get; set; }

        /// <summary>
        /// 開始位置
        /// </summary>
        [JsonProperty("start_index_from_one")]
        public int StartIndexFromOne { get; set; }

        /// <summary>
        /// 左余白
        /// </summary>
        [JsonProperty("left_margin_offset_mm")]
        public int LeftMarginOffsetMm { get; set; }

        /// <summary>
        /// 上余白
        /// </summary>
        [JsonProperty("top_margin_offset_mm")]
        public int TopMarginOffsetMm { get; set; }

        /// <summary>
        /// 入居者行番号
        /// </summary>
        [JsonProperty("resident_row_no_list")]
        public long[] ResidentRowNoes { get; set; }
    }
}
