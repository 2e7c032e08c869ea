using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用時点マスタ設定データ初期化 REST Out DTO
    /// </summary>
    public class TakingPointMasterSettingsInitializeRestOutDto
    {
        /// <summary>
        /// 選択可能な薬局情報
        /// </summary>
        [JsonProperty("allowPharmacies")]
        public PharmacySharedRestItem[] AllowPharmacies { get; set; } = System.Array.Empty<PharmacySharedRestItem>();
    }

    /// <summary>
    /// 薬局選択アイテム情報
    /// </summary>
    public class PharmacySharedRestItem
    {
        /// <summary>
        /// 薬局行番号
        /// </summary>
        [JsonProperty("pharmacyRowNo")]
        public long PharmacyRowNo { get; set; }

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
    }
}
