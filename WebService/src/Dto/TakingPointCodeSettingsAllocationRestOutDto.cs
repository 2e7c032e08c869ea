using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用時点コード割当情報 REST Out DTO
    /// </summary>
    public class TakingPointCodeSettingsAllocationRestOutDto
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
        /// 割当情報
        /// </summary>
        [JsonProperty("allocations")]
        public TakingPointCodeSettingsAllocationRestItem[] Allocations { get; set; }

        /// <summary>
        /// 割当情報
        /// </summary>
        public class TakingPointCodeSettingsAllocationRestItem
        {
            /// <summary>
            /// 監査機ID
            /// </summary>
            [JsonProperty("machineId")]
            public System.Guid MachineId { get; set; }

            /// <summary>
            /// 監査機コード
            /// </summary>
            [JsonProperty("machineCode")]
            public string MachineCode { get; set; }

            /// <summary>
            /// 監査機備考
            /// </summary>
            [JsonProperty("machineRemarks")]
            public string MachineRemarks { get; set; }

            /// <summary>
            /// 服用時点別名
            /// </summary>
            [JsonProperty("aliasName")]
            public string AliasName { get; set; }

            /// <summary>
            /// 服用時点コード
            /// </summary>
            [JsonProperty("code")]
            public string Code { get; set; }
        }
    }
}
