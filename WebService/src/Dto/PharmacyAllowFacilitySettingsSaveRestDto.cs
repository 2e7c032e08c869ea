using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 薬局別施設毎設定データ保存 REST In DTO
    /// </summary>
    public class PharmacyAllowFacilitySettingsSaveRestInDto
    {
        /// <summary>
        /// 施設からの割り当て有無
        /// </summary>
        [JsonProperty("isAllocation")]
        public bool IsAllocation { get; set; }

        /// <summary>
        /// 有効な入居者絞り込み
        /// </summary>
        [JsonProperty("residentFilter")]
        public bool ResidentFilter { get; set; }
    }

    /// <summary>
    /// 薬局別施設毎設定データ保存 REST Out DTO
    /// </summary>
    public class PharmacyAllowFacilitySettingsSaveRestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
