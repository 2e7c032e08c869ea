using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>OEM側色設定指定のインスタンス</summary>
    /// <remarks>
    /// JsonPropertyにて指定される項目名は変更しないでください。
    /// </remarks>
    public class RgbItem
    {
        /// <summary>配色設定Ｒ（赤）</summary>
        /// <remarks>
        /// OEM機能の場合は0を登録
        /// </remarks>
        [JsonProperty("r")]
        public int R { get; set; }

        /// <summary>配色設定Ｇ（緑）</summary>
        /// <remarks>
        /// OEM機能の場合は0を登録
        /// </remarks>
        [JsonProperty("g")]
        public int G { get; set; }

        /// <summary>配色設定Ｂ（青）</summary>
        /// <remarks>
        /// OEM機能の場合は0を登録
        /// </remarks>
        [JsonProperty("b")]
        public int B { get; set; }
    }
}
