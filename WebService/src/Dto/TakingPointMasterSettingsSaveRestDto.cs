using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用時点マスタ設定データ保存 REST In DTO
    /// </summary>
    public class TakingPointMasterSettingsSaveRestInDto
    {
        /// <summary>
        /// 服用時点マスタ情報
        /// </summary>
        [JsonProperty("items")]
        public TakingPointMasterSettingsSaveUpdateRestItem[] Items { get; set; } = System.Array.Empty<TakingPointMasterSettingsSaveUpdateRestItem>();

        /// <summary>
        /// 服用時点マスタ情報
        /// </summary>
        public class TakingPointMasterSettingsSaveUpdateRestItem
        {
            /// <summary>
            /// 情報ID
            /// </summary>
            [JsonProperty("id")]
            public System.Guid Id { get; set; }

            /// <summary>
            /// 名称
            /// </summary>
            [JsonProperty("name")]
            public string Name { get; set; }

            /// <summary>
            /// 時間から
            /// </summary>
            [JsonProperty("from")]
            public System.TimeSpan? From { get; set; }

            /// <summary>
            /// 時間まで
            /// </summary>
            [JsonProperty("to")]
            public System.TimeSpan? To { get; set; }

            /// <summary>
            /// 間隔
            /// </summary>
            [JsonProperty("interval")]
            public int? Interval { get; set; }

            /// <summary>
            /// バーの表示色
            /// </summary>
            [JsonProperty("color")]
            public int Color { get; set; }

            /// <summary>
            /// 画面表示
            /// </summary>
            [JsonProperty("visible")]
            public bool Visible { get; set; }

            /// <summary>
            /// 服用時点順
            /// </summary>
            [JsonProperty("order")]
            public int Order { get; set; }
        }
    }

    /// <summary>
    /// 服用時点マスタ設定データ保存 REST Out DTO
    /// </summary>
    public class TakingPointMasterSettingsSaveRestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
