using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 施設毎の権限セットの情報を伝達する為の Rest API での DTO です。
    /// </summary>
    public class PermissionListRestItem
    {
        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("menuPermission")]
        public MenuPermissionRestItem MenuPermission { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("qrReader")]
        public bool QrReader { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("summaryOfPlanResidentCount")]
        public bool SummaryOfPlanResidentCount { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("summaryOfDosingResultErrorKind")]
        public bool SummaryOfDosingResultErrorKind { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("summaryOfDosingResultFacility")]
        public bool SummaryOfDosingResultFacility { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("summaryOfDosingResultStaff")]
        public bool SummaryOfDosingResultStaff { get; set; }
    }
}
