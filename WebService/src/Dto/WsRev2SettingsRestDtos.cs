/*
 * JSON bodies for per-facility Ws settings: a facility list with create and edit flags, a settings
 * load for one facility, and create and save requests whose responses are empty objects. The
 * create request carries every code field plus WsEncryptZikikan. The save request carries only
 * WsHozinCode, WsZikikanCode and WsZikikanKbn plus the flags. The load response returns
 * WsEncryptZikikanStatus rather than the WsEncryptZikikan value. All codes are strings, so leading
 * zeros pass through unchanged.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class WsRev2SettingsFacilityListRestResponseDto
    {
        [JsonProperty("facilities")]
        public FacilityItem[] Facilities { get; set; }

        [JsonProperty("canCreate")]
        public bool CanCreate { get; set; }

        [JsonProperty("canEdit")]
        public bool CanEdit { get; set; }

        /// <summary>
        /// One row per facility: CanLink is set per facility, while CanCreate and CanEdit on the
        /// outer response cover the whole list. DosingResultLinkStatusText is a string, not the
        /// timestamp that the single-facility load returns.
        /// </summary>
        public class FacilityItem
        {
            [JsonProperty("tenantId")]
            public Guid TenantId { get; set; }

            [JsonProperty("facilityId")]
            public Guid FacilityId { get; set; }

            [JsonProperty("facilityName")]
            public string FacilityName { get; set; }

            [JsonProperty("canLink")]
            public bool CanLink { get; set; }

            [JsonProperty("wsHozinCode")]
            public string WsHozinCode { get; set; }

            [JsonProperty("wsZikikanCode")]
            public string WsZikikanCode { get; set; }

            [JsonProperty("wsZikikanKbn")]
            public string WsZikikanKbn { get; set; }

            [JsonProperty("wsZikikanName")]
            public string WsZikikanName { get; set; }

            [JsonProperty("dosingResultLinkStatusText")]
            public string DosingResultLinkStatusText { get; set; }
        }
    }

    public class WsRev2GetFacilitySettingsRestResponseDto
    {
        [JsonProperty("tenantId")]
        public Guid TenantId { get; set; }

        [JsonProperty("facilityId")]
        public Guid FacilityId { get; set; }

        [JsonProperty("facilityName")]
        public string FacilityName { get; set; }

        [JsonProperty("wsHozinCode")]
        public string WsHozinCode { get; set; }

        [JsonProperty("wsZikikanCode")]
        public string WsZikikanCode { get; set; }

        [JsonProperty("wsZikikanKbn")]
        public string WsZikikanKbn { get; set; }

        [JsonProperty("wsSysKbn")]
        public string WsSysKbn { get; set; }

        [JsonProperty("wsKbtKbn")]
        public string WsKbtKbn { get; set; }

        [JsonProperty("wsKKikanCode")]
        public string WsKKikanCode { get; set; }

        [JsonProperty("wsKKikanName")]
        public string WsKKikanName { get; set; }

        [JsonProperty("wsEncryptZikikanStatus")]
        public string WsEncryptZikikanStatus { get; set; }

        /// <summary>
        /// Nullable and null when no start time is set. Requests send the boolean
        /// EnabledDosingResultLinkStart instead, so the client sends a switch and reads back a
        /// time.
        /// </summary>
        [JsonProperty("dosingResultLinkStartAt")]
        public DateTimeOffset? DosingResultLinkStartAt { get; set; }

        /// <summary>
        /// The four Is* flags use the same keys as the create and save requests, so loaded values
        /// map straight onto a save body.
        /// </summary>
        [JsonProperty("isResidentSyncStart")]
        public bool IsResidentSyncStart { get; set; }

        [JsonProperty("isStaffSyncStart")]
        public bool IsStaffSyncStart { get; set; }

        [JsonProperty("isResidentAllocationUi")]
        public bool IsResidentAllocationUi { get; set; }

        [JsonProperty("isStaffAllocationUi")]
        public bool IsStaffAllocationUi { get; set; }
    }

    public class WsRev2CreateFacilitySettingsRestRequestDto
    {
        [JsonProperty("wsHozinCode")]
        public string WsHozinCode { get; set; }

        [JsonProperty("wsZikikanCode")]
        public string WsZikikanCode { get; set; }

        [JsonProperty("wsZikikanKbn")]
        public string WsZikikanKbn { get; set; }

        [JsonProperty("wsSysKbn")]
        public string WsSysKbn { get; set; }

        [JsonProperty("wsKbtKbn")]
        public string WsKbtKbn { get; set; }

        [JsonProperty("wsKKikanCode")]
        public string WsKKikanCode { get; set; }

        [JsonProperty("wsKKikanName")]
        public string WsKKikanName { get; set; }

        [JsonProperty("wsEncryptZikikan")]
        public string WsEncryptZikikan { get; set; }

        [JsonProperty("enabledDosingResultLinkStart")]
        public bool EnabledDosingResultLinkStart { get; set; }

        [JsonProperty("isResidentSyncStart")]
        public bool IsResidentSyncStart { get; set; }

        [JsonProperty("isStaffSyncStart")]
        public bool IsStaffSyncStart { get; set; }

        [JsonProperty("isResidentAllocationUi")]
        public bool IsResidentAllocationUi { get; set; }

        [JsonProperty("isStaffAllocationUi")]
        public bool IsStaffAllocationUi { get; set; }
    }

    public class WsRev2CreateFacilitySettingsRestResponseDto
    {
    }

    /// <summary>
    /// The save request leaves out WsSysKbn, WsKbtKbn, WsKKikanCode, WsKKikanName and
    /// WsEncryptZikikan. If a client sends them, Newtonsoft drops them on deserialization because
    /// by default it ignores unknown keys.
    /// </summary>
    public class WsRev2SaveFacilitySettingsRestRequestDto
    {
        [JsonProperty("wsHozinCode")]
        public string WsHozinCode { get; set; }

        [JsonProperty("wsZikikanCode")]
        public string WsZikikanCode { get; set; }

        [JsonProperty("wsZikikanKbn")]
        public string WsZikikanKbn { get; set; }

        [JsonProperty("enabledDosingResultLinkStart")]
        public bool EnabledDosingResultLinkStart { get; set; }

        [JsonProperty("isResidentSyncStart")]
        public bool IsResidentSyncStart { get; set; }

        [JsonProperty("isStaffSyncStart")]
        public bool IsStaffSyncStart { get; set; }

        [JsonProperty("isResidentAllocationUi")]
        public bool IsResidentAllocationUi { get; set; }

        [JsonProperty("isStaffAllocationUi")]
        public bool IsStaffAllocationUi { get; set; }
    }

    public class WsRev2SaveFacilitySettingsRestResponseDto
    {
    }
}
