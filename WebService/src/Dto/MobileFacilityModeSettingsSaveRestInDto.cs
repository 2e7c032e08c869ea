using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>尽き果てる.md
    /// モバイル配置動作制御モード設定保存入力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// 入力元："#Bodyからのmodelbind or formからのmodelbind"
    /// </summary>
    public class MobileFacilityModeSettingsSaveRestInDto
    {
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
