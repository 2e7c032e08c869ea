namespace WebService.Rest.Dto
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// TakeTimingMargeRegisterV2 (取込服薬時間帯区分マスター 確認) API 入力RestDTO
    /// </summary>
    public class TakeTimingMargeRegisterV2RestInDto
    {
        /// <summary>
        /// 薬Pro受信データID
        /// </summary>
        [JsonProperty("proofitReceiveDataId")]
        public Guid ProofitReceiveDataId { get; set; }

        /// <summary>
        /// 薬局ID
        /// </summary>
        [JsonProperty("pharmacyId")]
        public Guid PharmacyId { get; set; }

        /// <summary>
        /// 自動分包機ID
        /// </summary>
        [JsonProperty("packingMachineId")]
        public Guid PackingMachineId { get; set; }

        /// <summary>
        /// 服薬時間帯区分コード
        /// </summary>
        [JsonProperty("takeTimingCode")]
        public String TakeTimingCode { get; set; }

        /// <summary>
        /// 服薬時間帯区分名称
        /// </summary>
        [JsonProperty("name")]
        public String Name { get; set; }

        /// <summary>
        /// 時間設定があるかどうか
        /// </summary>
        [JsonProperty("isTimeSet")]
        public bool IsTimeSet { get; set; }

        /// <summary>
        /// 開始時刻
        /// </summary>
        [JsonProperty("TimeFrom")]
        public TimeSpan? TimeFrom { get; set; }

        /// <summary>
        /// 終了時刻
        /// </summary>
        [JsonProperty("TimeTo")]
        public TimeSpan? TimeTo { get; set; }

        /// <summary>
        /// 何時間置き
        /// </summary>
        [JsonProperty("intervalHour")]
        public int? IntervalHour { get; set; }

        /// <summary>
        /// ソート順
        /// </summary>
        [JsonProperty("sortOrder")]
        public int SortOrder { get; set; }
    }
}
