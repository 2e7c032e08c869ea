using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>OEM側指定内容のインスタンス</summary>
    /// <remarks>
    /// JsonPropertyにて指定される項目名は変更しないでください。
    /// </remarks>
    public class OemRestItem
    {
        /// <summary>基本色設定</summary>
        [JsonProperty("baseColor")]
        public RgbItem BaseColor { get; set; }

        /// <summary>装飾線色設定</summary>
        [JsonProperty("thickColor")]
        public RgbItem ThickColor { get; set; }

        /// <summary>サポート区分</summary>
        [JsonProperty("support")]
        public bool? Support { get; set; }

        /// <summary>タイトル</summary>
        /// <remarks>
        /// 1文字以上　10文字以下
        /// </remarks>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>ロゴ文字列</summary>
        [JsonProperty("logo")]
        public string Logo { get; set; }
    }
}
