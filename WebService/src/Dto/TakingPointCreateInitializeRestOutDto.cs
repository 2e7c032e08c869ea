using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用時点マスタ情報初期化 REST Out DTO
    /// </summary>
    public class TakingPointCreateInitializeRestOutDto
    {
        /// <summary>
        /// 複数コード割当サポート
        /// </summary>
        [JsonProperty("manyCodeSupport")]
        public bool ManyCodeSupport { get; set; }

        /// <summary>
        /// 薬局情報
        /// </summary>
        [JsonProperty("pharmacies")]
        public TakingPointCreateInitializePharmacyItem[] Pharmacies { get; set; }

        /// <summary>
        /// 服用時点情報
        /// </summary>
        [JsonProperty("timings")]
        public TakingPointCreateInitializeTimingItem[] Timings { get; set; }

        /// <summary>
        /// 服用時点情報
        /// </summary>
        public class TakingPointCreateInitializeTimingItem
        {
            /// <summary>
            /// 服用時点ID
            /// </summary>
            [JsonProperty("id")]
            public System.Guid Id { get; set; }

            /// <summary>
            /// 服用時点名称
            /// </summary>
            [JsonProperty("name")]
            public string Name { get; set; }

            /// <summary>
            /// 服用時点順
            /// </summary>
            [JsonProperty("order")]
            public int Order { get; set; }
        }

        /// <summary>
        /// 薬局情報
        /// </summary>
        public class TakingPointCreateInitializePharmacyItem
        {
            /// <summary>
            /// 薬局ID
            /// </summary>
            [JsonProperty("id")]
            public System.Guid Id { get; set; }

            /// <summary>
            /// 薬局コード
            /// </summary>
            [JsonProperty("code")]
            public string Code { get; set; }

            /// <summary>
            /// 薬局名
            /// </summary>
            [JsonProperty("name")]
            public string Name { get; set; }

            /// <summary>
            /// 監査機情報
            /// </summary>
            [JsonProperty("machines")]
            public TakingPointCreateInitializeMachineItem[] Machines { get; set; }
        }

        /// <summary>
        /// 監査機情報
        /// </summary>
        public class TakingPointCreateInitializeMachineItem
        {
            /// <summary>
            /// 監査機ID
            /// </summary>
            [JsonProperty("id")]
            public System.Guid Id { get; set; }

            /// <summary>
            /// 監査機コード
            /// </summary>
            [JsonProperty("code")]
            public string Code { get; set; }

            /// <summary>
            /// 備考
            /// </summary>
            [JsonProperty("remarks")]
            public string Remarks { get; set; }
        }
    }
}
