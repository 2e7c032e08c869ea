using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 自動一括計画設定情報取得 REST Out DTO
    /// </summary>
    public class PlanAutoBatchConditionGetRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary>
        /// 自動設定データID（テーブル追加時）
        /// </summary>
        [JsonProperty("settingsId")]
        public System.Guid? SettingsId { get; set; }

        /// <summary>
        /// 対象の入居者ID（テーブル追加時）
        /// </summary>
        [JsonProperty("residentId")]
        public System.Guid? ResidentId { get; set; }

        /// <summary>
        /// 対象の服用時点ID（テーブル追加時）
        /// </summary>
        [JsonProperty("takeTimingId")]
        public System.Guid? TakeTimingGuid { get; set; }

        /// <summary>
        /// 条件
        /// </summary>
        [JsonProperty("condition")]
        public PlanAutoBatchCondition Condition { get; set; }

        /// <summary>
        /// メモ
        /// </summary>
        [JsonProperty("memo")]
        public string Memo { get; set; }

        /// <summary>
        /// 自動一括計画設定情報の読み込み権限の有無
        /// </summary>
        [JsonProperty("canRead")]
        public bool CanRead { get; set; }

        /// <summary>
        /// 自動一括計画設定情報の新規登録権限の有無
        /// </summary>
        [JsonProperty("canCreate")]
        public bool CanCreate { get; set; }

        /// <summary>
        /// 自動一括計画設定情報の削除権限の有無
        /// </summary>
        [JsonProperty("canRemove")]
        public bool CanRemove { get; set; }

        /// <summary>
        /// 自動一括計画設定情報のメモの保存権限の有無
        /// </summary>
        [JsonProperty("canSaveMemo")]
        public bool CanSaveMemo { get; set; }
    }
}
