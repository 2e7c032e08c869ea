using Newtonsoft.Json;
using Velnelin.Fukuyakkun.DataModels;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用時点マスタ情報登録 REST In DTO
    /// </summary>
    public class TakingPointMasterCreateRestInDto
    {
        /// <summary>
        /// 薬局ID
        /// </summary>
        [JsonProperty("pharmacyId")]
        public System.Guid PharmacyId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 時間指定
        /// </summary>
        [JsonProperty("kind")]
        public DosingTimeSettingKind Kind { get; set; }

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
        [JsonProperty("sortOrder")]
        public int? SortOrder { get; set; }

        /// <summary>
        /// 服情報用服用時点マスタ・タイミングID
        /// 必須項目になる可能性があるので、その場合に必要。
        /// </summary>
        [JsonProperty("timingId")]
        public System.Guid? TimingId { get; set; }

        /// <summary>
        /// コード割当情報
        /// </summary>
        [JsonProperty("codes")]
        public TakeTimingMasterCreateCodeRestItem[] Codes { get; set; }

        /// <summary>
        /// コード割当情報
        /// </summary>
        public class TakeTimingMasterCreateCodeRestItem
        {
            /// <summary>
            /// 監査機ID
            /// </summary>
            [JsonProperty("machineId")]
            public System.Guid MachineId { get; set; }

            /// <summary>
            /// 服用時点コード
            /// </summary>
            [JsonProperty("code")]
            public string Code { get; set; }

            /// <summary>
            /// 別名
            /// </summary>
            [JsonProperty("alias")]
            public string Alias { get; set; }
        }
    }

    /// <summary>
    /// 服用時点マスタ情報登録 REST Out DTO
    /// </summary>
    public class TakingPointMasterCreateRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary>
        /// 新規登録ID
        /// </summary>
        [JsonProperty("newId")]
        public System.Guid? NewId { get; set; }
    }
}
