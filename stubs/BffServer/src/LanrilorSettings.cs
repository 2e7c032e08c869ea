// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The Lanrilor (care-record system) linkage settings of each facility (LanrilorRestRepository's
// settings/facilities routes): the codes that name the facility on the Lanrilor side and which
// linkage runs. A facility is linked once its settings are created.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.V1.Shared.Enums;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class Store
    {
        public List<LanrilorFacilitySetting> LanrilorFacilitySettings { get; set; } = new List<LanrilorFacilitySetting>();
    }

    internal sealed class LanrilorFacilitySetting
    {
        public Guid FacilityId { get; set; }

        public string WsHozinCode { get; set; }

        public string WsZikikanCode { get; set; }

        public string WsZikikanKbn { get; set; }

        public string WsSysKbn { get; set; }

        public string WsKbtKbn { get; set; }

        public string WsKKikanCode { get; set; }

        public string WsKKikanName { get; set; }

        /// <summary>Given when the settings are created and never answered.</summary>
        public string WsEncryptZikikan { get; set; }

        /// <summary>When dosing-result linkage started; null while it is off.</summary>
        public DateTimeOffset? DosingResultLinkStartAt { get; set; }

        public bool IsResidentSyncStart { get; set; }

        public bool IsStaffSyncStart { get; set; }

        public bool IsResidentAllocationUi { get; set; }

        public bool IsStaffAllocationUi { get; set; }
    }

    internal sealed partial class BffServer
    {
        private const string LanrilorSettingsApi = Api + "linkage/ws/settings/facilities";

        /// <summary>The facilities the account may use, with their linkage codes when they have settings.</summary>
        [Route("GET", LanrilorSettingsApi)]
        private WsRev2SettingsFacilityListRestResponseDto LanrilorFacilityList(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagerSystemLinkLanrilorSettingsFormIsRead);
            var update = HasPermission(request, PermissionIds.WinManagerSystemLinkLanrilorSettingsFormIsUpdate);
            return new WsRev2SettingsFacilityListRestResponseDto
            {
                CanCreate = update,
                CanEdit = update,
                Facilities = _store.Facilities.Where(f => request.Account.ApprovedFacilityIds.Contains(f.FacilityId)).Select(f =>
                {
                    var s = _store.LanrilorFacilitySettings.SingleOrDefault(x => x.FacilityId == f.FacilityId);
                    return new WsRev2SettingsFacilityListRestResponseDto.FacilityItem
                    {
                        TenantId = f.TenantId,
                        FacilityId = f.FacilityId,
                        FacilityName = f.FacilityName,
                        CanLink = f.CareNoteOption == CareNoteOptionKind.Lanrilor,
                        WsHozinCode = s?.WsHozinCode,
                        WsZikikanCode = s?.WsZikikanCode,
                        WsZikikanKbn = s?.WsZikikanKbn,
                        WsZikikanName = s?.WsKKikanName,
                        DosingResultLinkStatusText = s == null ? "未設定" : s.DosingResultLinkStartAt == null ? "停止中" : $"{s.DosingResultLinkStartAt:yyyy/MM/dd}から連携中",
                    };
                }).ToArray(),
            };
        }

        [Route("GET", LanrilorSettingsApi + "/{facilityId}")]
        private WsRev2GetFacilitySettingsRestResponseDto LanrilorFacilitySettingsGet(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagerSystemLinkLanrilorSettingsFormIsRead);
            var facility = ApprovedFacility(request);
            var s = _store.LanrilorFacilitySettings.SingleOrDefault(x => x.FacilityId == facility.FacilityId)
                ?? throw new BffException(HttpStatusCode.NotFound, "この施設の連携設定はまだ登録されていません。");
            return new WsRev2GetFacilitySettingsRestResponseDto
            {
                TenantId = facility.TenantId,
                FacilityId = facility.FacilityId,
                FacilityName = facility.FacilityName,
                WsHozinCode = s.WsHozinCode,
                WsZikikanCode = s.WsZikikanCode,
                WsZikikanKbn = s.WsZikikanKbn,
                WsSysKbn = s.WsSysKbn,
                WsKbtKbn = s.WsKbtKbn,
                WsKKikanCode = s.WsKKikanCode,
                WsKKikanName = s.WsKKikanName,
                WsEncryptZikikanStatus = string.IsNullOrEmpty(s.WsEncryptZikikan) ? "未設定" : "設定済み",
                DosingResultLinkStartAt = s.DosingResultLinkStartAt,
                IsResidentSyncStart = s.IsResidentSyncStart,
                IsStaffSyncStart = s.IsStaffSyncStart,
                IsResidentAllocationUi = s.IsResidentAllocationUi,
                IsStaffAllocationUi = s.IsStaffAllocationUi,
            };
        }

        /// <summary>The facility's first settings; a facility that can't link (careNoteOption) or has them, or codes left blank, get 400.</summary>
        [Route("POST", LanrilorSettingsApi + "/{facilityId}")]
        private WsRev2CreateFacilitySettingsRestResponseDto LanrilorFacilitySettingsCreate(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagerSystemLinkLanrilorSettingsFormIsUpdate);
            var facility = ApprovedFacility(request);
            var req = request.Body<WsRev2CreateFacilitySettingsRestRequestDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            if (facility.CareNoteOption != CareNoteOptionKind.Lanrilor)
            {
                throw new BffException(HttpStatusCode.BadRequest, "この施設はLanrilorと連携できません。");
            }
            if (_store.LanrilorFacilitySettings.Any(x => x.FacilityId == facility.FacilityId))
            {
                throw new BffException(HttpStatusCode.BadRequest, "この施設の連携設定は既に登録されています。");
            }
            var s = new LanrilorFacilitySetting
            {
                FacilityId = facility.FacilityId,
                WsSysKbn = req.WsSysKbn?.Trim(),
                WsKbtKbn = req.WsKbtKbn?.Trim(),
                WsKKikanCode = req.WsKKikanCode?.Trim(),
                WsKKikanName = req.WsKKikanName?.Trim(),
                WsEncryptZikikan = req.WsEncryptZikikan,
            };
            SetLanrilorSettings(s, req.WsHozinCode, req.WsZikikanCode, req.WsZikikanKbn, req.EnabledDosingResultLinkStart);
            s.IsResidentSyncStart = req.IsResidentSyncStart;
            s.IsStaffSyncStart = req.IsStaffSyncStart;
            s.IsResidentAllocationUi = req.IsResidentAllocationUi;
            s.IsStaffAllocationUi = req.IsStaffAllocationUi;
            _store.LanrilorFacilitySettings.Add(s);
            return new WsRev2CreateFacilitySettingsRestResponseDto();
        }

        [Route("PUT", LanrilorSettingsApi + "/{facilityId}")]
        private WsRev2SaveFacilitySettingsRestResponseDto LanrilorFacilitySettingsSave(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagerSystemLinkLanrilorSettingsFormIsUpdate);
            var facility = ApprovedFacility(request);
            var req = request.Body<WsRev2SaveFacilitySettingsRestRequestDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var s = _store.LanrilorFacilitySettings.SingleOrDefault(x => x.FacilityId == facility.FacilityId)
                ?? throw new BffException(HttpStatusCode.NotFound, "この施設の連携設定はまだ登録されていません。");
            SetLanrilorSettings(s, req.WsHozinCode, req.WsZikikanCode, req.WsZikikanKbn, req.EnabledDosingResultLinkStart);
            s.IsResidentSyncStart = req.IsResidentSyncStart;
            s.IsStaffSyncStart = req.IsStaffSyncStart;
            s.IsResidentAllocationUi = req.IsResidentAllocationUi;
            s.IsStaffAllocationUi = req.IsStaffAllocationUi;
            return new WsRev2SaveFacilitySettingsRestResponseDto();
        }

        /// <summary>The three codes (each required; else 400, nothing changed) and the dosing-result linkage start.</summary>
        private static void SetLanrilorSettings(LanrilorFacilitySetting s, string hozinCode, string zikikanCode, string zikikanKbn, bool linkStart)
        {
            if (string.IsNullOrWhiteSpace(hozinCode) || string.IsNullOrWhiteSpace(zikikanCode) || string.IsNullOrWhiteSpace(zikikanKbn))
            {
                throw new BffException(HttpStatusCode.BadRequest, "法人コード・自機関コード・自機関区分を入力してください。");
            }
            s.WsHozinCode = hozinCode.Trim();
            s.WsZikikanCode = zikikanCode.Trim();
            s.WsZikikanKbn = zikikanKbn.Trim();
            s.DosingResultLinkStartAt = linkStart ? s.DosingResultLinkStartAt ?? DateTimeOffset.Now : (DateTimeOffset?)null;
        }
    }
}
