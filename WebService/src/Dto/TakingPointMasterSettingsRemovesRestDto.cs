using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用時点マスタ設定データ一括削除 REST In DTO
    /// </summary>
    public class TakingPointMasterSettingsRemovesRestInDto
    {
        /// <summary>
        /// 情報ID
        /// </summary>
        [JsonProperty("ids")]
        public System.Guid[] Ids { get; set; }
    }

    /// <summary>
    /// 服用時点マスタ設定データ一括削除 REST Out DTO
    /// </summary>
    public class TakingPointMasterSettingsRemovesRestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
