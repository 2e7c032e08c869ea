namespace WebService.Rest.Dto
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// TakeTimingMargeCodeAllocationV2 (取込服薬時間帯区分マスター 確認) API 入力RestDTO
    /// </summary>
    public class TakeTimingMargeCodeAllocationV2RestInDto
    {
        /// <summary>
        /// 薬Pro受信データID
        /// </summary>
        [JsonProperty("proofitReceiveDataId")]
        public Guid ProofitReceiveDataId { get; set; }

        /// <summary>
        /// 服薬時間帯区分ID
        /// </summary>
        [JsonProperty("fkTakeTimingId")]
        public Guid FkTakeTimingId { get; set; }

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
        /// 紐づけ先の服薬時間帯区分コード
        /// </summary>
        [JsonProperty("takeTimingCode")]
        public String TakeTimingCode { get; set; }
    }
}
