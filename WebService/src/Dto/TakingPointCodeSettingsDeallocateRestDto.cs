using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用時点コード割当解除処理 REST In DTO
    /// </summary>
    public class TakingPointCodeSettingsDeallocateRestInDto
    {
        /// <summary>
        /// 薬局ID
        /// </summary>
        [JsonProperty("pharmacyId")]
        public System.Guid PharmacyId { get; set; }

        /// <summary>
        /// 監査機ID
        /// </summary>
        [JsonProperty("machineId")]
        public System.Guid MachineId { get; set; }

        /// <summary>
        /// 服用時点ID
        /// </summary>
        [JsonProperty("takingPointId")]
        public System.Guid TakingPointId { get; set; }

        /// <summary>
        /// コード
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }
    }

    /// <summary>
    /// 服用時点コード割当解除処理 REST Out DTO
    /// </summary>
    public class TakingPointCodeSettingsDeallocateRestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
