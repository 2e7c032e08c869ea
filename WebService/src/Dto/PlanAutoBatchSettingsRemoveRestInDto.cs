using Velnelin.Fukuyakkun;
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 自動一括登録設定削除: 入力
    /// </summary>
    public class PlanAutoBatchSettingsRemoveRestInDto
    {
        /// <summary> 自動一括登録設定ID </summary>
        [JsonProperty("settingsId")]
        public Guid SettingsId { get; set; }

        /// <summary> 対象処方も削除するか </summary>
        [JsonProperty("isPlanRemove")]
        public bool IsPlanRemove { get; set; }
    }

    /// <summary>
    /// 自動一括登録設定削除: 結果
    /// </summary>
    public class PlanAutoBatchSettingsRemoveRestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
