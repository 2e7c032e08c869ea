using Newtonsoft.Json;
using Velnelin.Fukuyakkun.DataModels;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用時点マスタ情報エクスポート REST Out DTO
    /// </summary>
    public class TakingPointMasterExportRestOutDto
    {
        /// <summary>
        /// データ一覧
        /// </summary>
        [JsonProperty("items")]
        public TakingPointMasterExportRestItem[] Items { get; set; }

        /// <summary>
        /// データ
        /// </summary>
        public class TakingPointMasterExportRestItem
        {
            /// <summary>
            /// 薬局コード
            /// </summary>
            [JsonProperty("pharmacyCode")]
            public string PharmacyCode { get; set; }

            /// <summary>
            /// 監査機コード
            /// </summary>
            [JsonProperty("machineCode")]
            public string MachineCode { get; set; }

            /// <summary>
            /// 服用時点コード
            /// </summary>
            [JsonProperty("takeTimingCode")]
            public string TakeTimingCode { get; set; }

            /// <summary>
            /// 服用時点名称
            /// </summary>
            [JsonProperty("takeTimingName")]
            public string TakeTimingName { get; set; }

            /// <summary>
            /// 指定種別
            /// </summary>
            [JsonProperty("timeSettingKind")]
            public DosingTimeSettingKind TimeSettingKind { get; set; }

            /// <summary>
            /// 服用時点開始時間
            /// </summary>
            [JsonProperty("timeFrom")]
            public System.TimeSpan? TimeFrom { get; set; }

            /// <summary>
            /// 服用時点終了時間
            /// </summary>
            [JsonProperty("timeTo")]
            public System.TimeSpan? TimeTo { get; set; }

            /// <summary>
            /// 間隔時間
            /// </summary>
            [JsonProperty("intervalHour")]
            public int? IntervalHour { get; set; }

            /// <summary>
            /// 表示順
            /// </summary>
            [JsonProperty("sortOrder")]
            public int SortOrder { get; set; }

            /// <summary>
            /// 表示可否
            /// </summary>
            [JsonProperty("isVisible")]
            public bool IsVisible { get; set; }

            /// <summary>
            /// バーの色
            /// </summary>
            [JsonProperty("barColor")]
            public int BarColor { get; set; }
        }
    }
}
