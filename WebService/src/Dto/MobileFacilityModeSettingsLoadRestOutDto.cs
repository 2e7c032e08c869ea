using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>尽き果てる.md
    /// モバイル配置動作制御モード設定ロードREST出力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// </summary>
    public class MobileFacilityModeSettingsLoadRestOutDto
    {
        /// <summary>
        /// 入力データを保存するか
        /// </summary>
        [JsonProperty("canSave")]
        public bool CanSave { get; set; }

        /// <summary>
        /// 認証モード
        /// </summary>
        [JsonProperty("auth")]
        public NextMobileAuthMode Auth { get; set; }

        /// <summary>
        /// 鑑査モード
        /// </summary>
        [JsonProperty("check")]
        public NextMobileCheckMode Check { get; set; }
    }
}
