using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 自動一括登録 編集: 自動一括登録メモを保存する
    /// </summary>
    public class PlanAutoBatchSettingsSaveMemoRestInDto
    {
        /// <summary> 自動一括登録設定ID </summary>
        [JsonProperty("settingsId")]
        public Guid SettingsId { get; set; }
        /// <summary> メモ </summary>
        [JsonProperty("memo")]
        public string Memo { get; set; }
    }

    /// <summary>
    /// 自動一括登録 編集: 自動一括登録メモを保存する 出力
    /// </summary>
    public class PlanAutoBatchSettingsSaveMemoRestOutDto : SuccessFlagBaseRestOutDto
    {
    }

}
