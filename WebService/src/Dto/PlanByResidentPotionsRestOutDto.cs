using WebService.Rest.Dto.Shared;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 受診者ごとの処方_服用タイミング一覧 出力
    /// </summary>
    public class PlanByResidentPotionsRestOutDto
    {
        /// <summary> 服用タイミング情報一覧 </summary>
        [JsonProperty("potions")]
        public PlanTakeTimingRestItem[] Potions { get; set; }
    }
}
