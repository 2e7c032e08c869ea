using WebService.Rest.Dto.Shared;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 受診者ごとの処方_服用タイミング追加・編集・削除用 出力
    /// </summary>
    public class PlanByResidentTakingPointRestOutDto
    {
        /// <summary> 服用タイミング情報 </summary>
        [JsonProperty("takingPoint")]
        public PlanTakeTimingRestItem TakingPoint { get; set; }
    }
}
