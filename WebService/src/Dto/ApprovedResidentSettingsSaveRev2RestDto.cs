using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 入居者薬局割当設定データ保存 REST In DTO rev2
    /// </summary>
    public class ApprovedResidentSettingsSaveRev2RestInDto
    {
        /// <summary>
        /// 割当設定
        /// </summary>
        [JsonProperty("settings")]
        public ApprovedResidentSettingsSaveRestItem[] Settings { get; set; }

        /// <summary>
        /// 割当設定
        /// </summary>
        public class ApprovedResidentSettingsSaveRestItem
        {
            /// <summary>
            /// 入居者ID
            /// </summary>
            [JsonProperty("residentId")]
            public System.Guid ResidentId { get; set; }

            /// <summary>
            /// 薬局ID
            /// </summary>
            [JsonProperty("pharmacyId")]
            public System.Guid PharmacyId { get; set; }

            /// <summary>
            /// 許可状態
            /// </summary>
            [JsonProperty("isAllow")]
            public bool IsAllow { get; set; }
        }
    }

    /// <summary>
    /// 入居者薬局割当設定データ保存 REST Out DTO rev2
    /// </summary>
    public class ApprovedResidentSettingsSaveRev2RestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
