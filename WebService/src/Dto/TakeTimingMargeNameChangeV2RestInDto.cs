namespace WebService.Rest.Dto
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// TakeTimingMargeNameChangeV2 (取込服薬時間帯区分マスター 確認) API 入力RestDTO
    /// </summary>
    public class TakeTimingMargeNameChangeV2RestInDto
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
        /// 紐づけ先の服薬時間帯区分ID
        /// </summary>
        [JsonProperty("fkTakeTimingId")]
        public Guid FkTakeTimingId { get; set; }

        /// <summary>
        /// 名称変更後の服薬時間帯区分名称
        /// </summary>
        [JsonProperty("afterName")]
        public string AfterName { get; set; }
    }
}
