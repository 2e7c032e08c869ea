using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 入居者薬局割当設定データ取得 REST Out DTO rev2
    /// </summary>
    public class ApprovedResidentSettingsLoadRev2RestOutDto
    {
        /// <summary>
        /// 薬局情報
        /// </summary>
        [JsonProperty("settings")]
        public ApprovedResidentSettingsLoadRestItem[] Settings { get; set; }

        /// <summary>
        /// 薬局情報
        /// </summary>
        public class ApprovedResidentSettingsLoadRestItem
        {
            /// <summary>
            /// 薬局ID
            /// </summary>
            [JsonProperty("pharmacyId")]
            public System.Guid PharmacyId { get; set; }

            /// <summary>
            /// 薬局コード
            /// </summary>
            [JsonProperty("pharmacyCode")]
            public string PharmacyCode { get; set; }

            /// <summary>
            /// 薬局名称
            /// </summary>
            [JsonProperty("pharmacyName")]
            public string PharmacyName { get; set; }

            /// <summary>
            /// 許可状態
            /// </summary>
            [JsonProperty("isAllow")]
            public bool IsAllow { get; set; }
        }
    }
}
