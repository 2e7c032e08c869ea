using Newtonsoft.Json;
using Velnelin.Fukuyakkun;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 自動一括登録 編集: 更新
    /// </summary>
    public class PlanAutoBatchSettingsSaveRestInDto
    {
        /// <summary> 自動一括登録設定ID </summary>
        [JsonProperty("settingsId")]
        public Guid SettingsGuid { get; set; }

        /// <summary> 条件 </summary>
        [JsonProperty("condition")]
        public PlanAutoBatchCondition Condition { get; set; }
    }

    /// <summary>
    /// 自動一括登録 編集: 更新 出力
    /// </summary>
    public class PlanAutoBatchSettingsSaveRestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
