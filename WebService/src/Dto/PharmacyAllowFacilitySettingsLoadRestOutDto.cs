using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 薬局別施設毎設定データ取得 REST Out DTO
    /// </summary>
    public class PharmacyAllowFacilitySettingsLoadRestOutDto
    {
        /// <summary>
        /// 保存できるかどうか
        /// </summary>
        [JsonProperty("canSave")]
        public bool CanSave { get; set; }

        /// <summary>
        /// 施設別割当情報
        /// </summary>
        [JsonProperty("allocations")]
        public PharmacyAllowFacilitySettingsLoadRestItem[] Allocations { get; set; }

        /// <summary>
        /// 施設別割当情報
        /// </summary>
        public class PharmacyAllowFacilitySettingsLoadRestItem
        {
            /// <summary>
            /// 施設ID
            /// </summary>
            [JsonProperty("facilityId")]
            public System.Guid FacilityId { get; set; }

            /// <summary>
            /// 施設名称
            /// </summary>
            [JsonProperty("facilityName")]
            public string FacilityName { get; set; }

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
    }
}
