using Newtonsoft.Json;
using PrescribeCommon.Models;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// アカウント情報取得 REST API の出力 DTO を提供します。
    /// </summary>
    public class AccountLoadRestOutDto
    {
        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("pharmacyId")]
        public Guid? PharmacyId { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("staffId")]
        public Guid? StaffId { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("serviceAgreementDoneDateTime")]
        public DateTime? ServiceAgreementDoneDateTime { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("loginId")]
        public string LoginId { get; set; } = string.Empty;

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("alias")]
        public string Alias { get; set; } = string.Empty;

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("permissionList")]
        public PermissionListRestItem PermissionList { get; set; }

        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("approvedFacilities")]
        public AllowFacilityRestItem[] ApprovedFacilities { get; set; } = Array.Empty<AllowFacilityRestItem>();
        
        /// <summary>
        /// 取得または設定します。
        /// </summary>
        [JsonProperty("oem")]
        public OemRestItem Oem { get; set; }
    }
}
