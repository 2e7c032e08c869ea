namespace WebService.Rest.Dto
{
    using Newtonsoft.Json;
    using Velnelin.Fukuyakkun.V1.Shared.Enums;

    /// <summary>
    /// 入居者情報詳細画面 初期化処理の出力DTO
    /// </summary>
    public class ResidentMasterSettingsInitializeRestOutDto
    {
        /// <summary>
        /// オプション：ケア記録 について
        /// </summary>
        [JsonProperty("careNoteOption")]
        public CareNoteOptionKind CareNoteOption { get; set; }

        /// <summary>
        /// 閲覧権限
        /// </summary>
        [JsonProperty("canView")]
        public bool CanView { get; set; }

        /// <summary>
        /// 新規登録権限
        /// </summary>
        [JsonProperty("canCreate")]
        public bool CanCreate { get; set; }

        /// <summary>
        /// 更新権限
        /// </summary>
        [JsonProperty("canUpdate")]
        public bool CanUpdate { get; set; }

        /// <summary>
        /// 削除権限
        /// </summary>
        [JsonProperty("canRemove")]
        public bool CanRemove { get; set; }

        /// <summary>
        /// 【権限】顔写真閲覧権限
        /// </summary>
        [JsonProperty("canImageView")]
        public bool CanImageView { get; set; }

        /// <summary>
        /// 【権限】顔写真編集権限
        /// </summary>
        [JsonProperty("canImageEdit")]
        public bool CanImageEdit { get; set; }

        /// <summary>
        /// 【権限】顔写真保存権限
        /// </summary>
        [JsonProperty("canImageSaveStorage")]
        public bool CanImageSaveStorage { get; set; }

        /// <summary>
        /// 【権限】氏名フィールド修正権限
        /// </summary>
        [JsonProperty("canNameFieldUpdate")]
        public bool CanNameFieldUpdate { get; set; }

        /// <summary>
        /// 【権限】居室フィールド修正権
        /// </summary>
        [JsonProperty("canRoomFieldUpdate")]
        public bool CanRoomFieldUpdate { get; set; }

        /// <summary>
        /// 【権限】生年月日フィールド修正権限
        /// </summary>
        [JsonProperty("canBirthdayFieldUpdate")]
        public bool CanBirthdayFieldUpdate { get; set; }
    }
}
