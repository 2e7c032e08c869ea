// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The routes of the management screen (ManagementRepository): which management pages the account
// has, and a facility's mobile device parameters, mobile permissions, mobile modes and devices.
// The permission ids hold no mobile entries, so the mobile pages are read with the management
// menu's permission (win.form.management.base.read). A mobile device signs in as an account of the
// role kind モバイル端末: its parameters, modes, name and approval are written with the account
// master's update permission, the permissions its facility allows with the role master's.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        [Route("GET", Api + "facilities/{facilityId}/managements/initialize")]
        private ManagementInitializeRestOutDto ManagementInitialize(BffRequest request)
        {
            ApprovedFacility(request);
            var mobile = HasPermission(request, PermissionIds.WinManagementBaseFormIsRead);
            return new ManagementInitializeRestOutDto
            {
                Permissions = new ManagementInitializeRestOutDto.ManagementPermissionRestItem
                {
                    NextMobileDeviceParameter = mobile,
                    NextMobileFacilityPermissions = mobile,
                    NextMobileFacilityModeSettings = mobile,
                    NextMobileFacilityDevices = mobile,
                    JobMaster = HasPermission(request, PermissionIds.WinManagementJobMasterFormListIsRead),
                    RoleMaster = HasPermission(request, PermissionIds.WinManagementRoleMasterFormListIsRead),
                    AccountMaster = HasPermission(request, PermissionIds.WinManagementAccountMasterFormListIsRead),
                    SystemLinkLanrilorSettings = HasPermission(request, PermissionIds.WinManagerSystemLinkLanrilorSettingsFormIsRead),
                },
            };
        }

        /// <summary>The facility's saved parameters, or the default ones (no update time) until it saves.</summary>
        [Route("GET", Api + "facilities/{facilityId}/managements/nextMobile/deviceParameter/trigger/load")]
        private MobileFacilityParameterSettingsRestOutDto MobileFacilityParameterLoad(BffRequest request)
        {
            var facility = MobileManagedFacility(request);
            var stored = _store.MobileParameters.SingleOrDefault(x => x.FacilityId == facility.FacilityId);
            var settings = Store.Copy(stored?.Settings ?? _store.MobileParameterDefault);
            settings.CanSave = HasPermission(request, PermissionIds.WinManagementAccountMasterEditFormIsUpdate);
            return settings;
        }

        /// <summary>
        /// Stores the values sent (a value left out keeps the stored one); a number outside its range
        /// gets 400 and nothing is stored.
        /// </summary>
        [Route("PUT", Api + "facilities/{facilityId}/managements/nextMobile/deviceParameter/trigger/save")]
        private MobileFacilityDeviceParameterSaveRestOutDto MobileFacilityParameterSave(BffRequest request)
        {
            var facility = MobileManagedFacility(request, PermissionIds.WinManagementAccountMasterEditFormIsUpdate);
            var req = request.Body<MobileFacilityDeviceParameterSaveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var stored = _store.MobileParameters.SingleOrDefault(x => x.FacilityId == facility.FacilityId);
            var s = Store.Copy(stored?.Settings ?? _store.MobileParameterDefault);

            int InRange(int? value, int current, int min, int max, string name)
            {
                if (value == null) return current;
                if (value < min || value > max)
                {
                    throw new BffException(HttpStatusCode.BadRequest, $"{name}は{min}～{max}の範囲で設定してください。");
                }
                return value.Value;
            }

            var g = req.General;
            if (g != null)
            {
                s.General.DialogTextSize = g.DialogTextSize ?? s.General.DialogTextSize;
                s.General.CheckNetwork = g.CheckNetwork ?? s.General.CheckNetwork;
                s.General.ScanArea = InRange(g.ScanArea, s.General.ScanArea, s.General.ScanAreaRangeMin, s.General.ScanAreaRangeMax, "読取範囲");
                s.General.FrontCameraAllScreen = g.FrontCameraAllScreen ?? s.General.FrontCameraAllScreen;
                s.General.ConnectionTimeoutSec = InRange(g.ConnectionTimeoutSec, s.General.ConnectionTimeoutSec, s.General.ConnectionTimeoutSecRangeMin, s.General.ConnectionTimeoutSecRangeMax, "接続タイムアウト");
                s.General.ReadTimeoutSec = InRange(g.ReadTimeoutSec, s.General.ReadTimeoutSec, s.General.ReadTimeoutSecRangeMin, s.General.ReadTimeoutSecRangeMax, "読込タイムアウト");
                s.General.StaffAllocationResetMinute = InRange(g.StaffAllocationResetMinute, s.General.StaffAllocationResetMinute, s.General.StaffAllocationResetMinuteRangeMin, s.General.StaffAllocationResetMinuteRangeMax, "職員割当解除時間");
                s.General.StaffReallocationKind = g.StaffReallocationKind ?? s.General.StaffReallocationKind;
                s.General.MasterSyncIntervalHour = InRange(g.MasterSyncIntervalHour, s.General.MasterSyncIntervalHour, s.General.MasterSyncIntervalHourRangeMin, s.General.MasterSyncIntervalHourRangeMax, "マスタ同期間隔");
                s.General.LocalDbAllClearIntervalDay = g.LocalDbAllClearIntervalDay ?? s.General.LocalDbAllClearIntervalDay;
            }
            var d = req.DosingCheck;
            if (d != null)
            {
                s.DosingCheck.ConnectionTimeoutSec = InRange(d.ConnectionTimeoutSec, s.DosingCheck.ConnectionTimeoutSec, s.DosingCheck.ConnectionTimeoutSecRangeMin, s.DosingCheck.ConnectionTimeoutSecRangeMax, "接続タイムアウト");
                s.DosingCheck.ReadTimeoutSec = InRange(d.ReadTimeoutSec, s.DosingCheck.ReadTimeoutSec, s.DosingCheck.ReadTimeoutSecRangeMin, s.DosingCheck.ReadTimeoutSecRangeMax, "読込タイムアウト");
                s.DosingCheck.ResetIntervalSec = InRange(d.ResetIntervalSec, s.DosingCheck.ResetIntervalSec, s.DosingCheck.ResetIntervalSecRangeMin, s.DosingCheck.ResetIntervalSecRangeMax, "カメラリセット間隔");
                s.DosingCheck.ScanSound = d.ScanSound ?? s.DosingCheck.ScanSound;
                s.DosingCheck.ScanVibration = d.ScanVibration ?? s.DosingCheck.ScanVibration;
                s.DosingCheck.OkSound = d.OkSound ?? s.DosingCheck.OkSound;
                s.DosingCheck.NgSound = d.NgSound ?? s.DosingCheck.NgSound;
                s.DosingCheck.ScreenTransitionQrKind = d.ScreenTransitionQrKind ?? s.DosingCheck.ScreenTransitionQrKind;
                s.DosingCheck.Layout = d.Layout ?? s.DosingCheck.Layout;
                s.DosingCheck.ConfirmContinue = d.ConfirmContinue ?? s.DosingCheck.ConfirmContinue;
                s.DosingCheck.ConfirmStop = d.ConfirmStop ?? s.DosingCheck.ConfirmStop;
                s.DosingCheck.ConfirmPending = d.ConfirmPending ?? s.DosingCheck.ConfirmPending;
                s.DosingCheck.ErrorVibration = d.ErrorVibration ?? s.DosingCheck.ErrorVibration;
                s.DosingCheck.Speech = d.Speech ?? s.DosingCheck.Speech;
                s.DosingCheck.NotifyCompleted = d.NotifyCompleted ?? s.DosingCheck.NotifyCompleted;
                s.DosingCheck.Pending = d.Pending ?? s.DosingCheck.Pending;
                s.DosingCheck.QrScanCategorySpeech = d.QrScanCategorySpeech ?? s.DosingCheck.QrScanCategorySpeech;
            }
            var n = req.NotCompleted;
            if (n != null)
            {
                s.NotCompleted.ReloadIntervalSec = InRange(n.ReloadIntervalSec, s.NotCompleted.ReloadIntervalSec, s.NotCompleted.ReFleshIntervalSecRangeMin, s.NotCompleted.ReFleshIntervalSecRangeMax, "再表示間隔");
                s.NotCompleted.ReasonUnregisteredFilter = n.ReasonUnregisteredFilter ?? s.NotCompleted.ReasonUnregisteredFilter;
                s.NotCompleted.HoldGroup = n.HoldGroup ?? s.NotCompleted.HoldGroup;
                s.NotCompleted.RequiredReasonRegistrationStaff = n.RequiredReasonRegistrationStaff ?? s.NotCompleted.RequiredReasonRegistrationStaff;
            }
            if (req.RegisterPhoto?.RequiredPhotoRegistrationStaff != null)
            {
                s.RegisterPhoto.RequiredPhotoRegistrationStaff = req.RegisterPhoto.RequiredPhotoRegistrationStaff.Value;
            }

            s.UpdateJst = DateTimeOffset.Now;
            if (stored == null)
            {
                _store.MobileParameters.Add(new FacilityMobileParameter { FacilityId = facility.FacilityId, Settings = s });
            }
            else
            {
                stored.Settings = s;
            }
            return new MobileFacilityDeviceParameterSaveRestOutDto();
        }

        /// <summary>Every mobile permission by category, allowed as the facility saved it (else by default).</summary>
        [Route("GET", Api + "facilities/{facilityId}/managements/nextMobile/facilityPermissions/trigger/load")]
        private MobileFacilityAllocationPermissionsRestOutDto MobileFacilityPermissionsLoad(BffRequest request)
        {
            var facility = MobileManagedFacility(request);
            var allowed = AllowedMobilePermissions(facility);
            return new MobileFacilityAllocationPermissionsRestOutDto
            {
                FacilityId = facility.FacilityId,
                CanSave = HasPermission(request, PermissionIds.WinManagementRoleMasterEditFormIsUpdate),
                Categories = _store.MobilePermissionCategories.Select(c => new MobileFacilityAllocationPermissionsRestOutDto.CategoryRestItem
                {
                    Name = c.Name,
                    Permissions = c.Permissions.Select(p => new MobileFacilityAllocationPermissionsRestOutDto.PermissionRestItem
                    {
                        Id = p.Id,
                        Name = p.Name,
                        IsAllow = allowed.Contains(p.Id),
                    }).ToArray(),
                }).ToArray(),
            };
        }

        /// <summary>Allows and denies the permissions sent; an id that is no permission gets 400.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/managements/nextMobile/facilityPermissions/trigger/save")]
        private MobileFacilityAllocationPermissionsSaveRestOutDto MobileFacilityPermissionsSave(BffRequest request)
        {
            var facility = MobileManagedFacility(request, PermissionIds.WinManagementRoleMasterEditFormIsUpdate);
            var req = request.Body<MobileFacilityAllocationPermissionsSaveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var allow = req.AllowPermissions ?? Array.Empty<Guid>();
            var deny = req.DenyPermissions ?? Array.Empty<Guid>();
            var known = _store.MobilePermissionCategories.SelectMany(c => c.Permissions).Select(p => p.Id).ToList();
            if (allow.Concat(deny).Any(id => !known.Contains(id)) || allow.Intersect(deny).Any())
            {
                throw new BffException(HttpStatusCode.BadRequest, "権限の指定が正しくありません。");
            }

            var allowed = AllowedMobilePermissions(facility);
            allowed.UnionWith(allow);
            allowed.ExceptWith(deny);
            _store.MobileFacilityPermissions.RemoveAll(x => x.FacilityId == facility.FacilityId);
            _store.MobileFacilityPermissions.Add(new FacilityMobilePermissions { FacilityId = facility.FacilityId, AllowPermissionIds = allowed.ToList() });
            return new MobileFacilityAllocationPermissionsSaveRestOutDto();
        }

        /// <summary>The facility's modes; one that never saved reads staff QR allocation and remote check.</summary>
        [Route("GET", Api + "facilities/{facilityId}/managements/nextMobile/facilityMode/trigger/load")]
        private MobileFacilityModeSettingsLoadRestOutDto MobileFacilityModeLoad(BffRequest request)
        {
            var facility = MobileManagedFacility(request);
            var mode = _store.MobileFacilityModes.SingleOrDefault(x => x.FacilityId == facility.FacilityId);
            return new MobileFacilityModeSettingsLoadRestOutDto
            {
                CanSave = HasPermission(request, PermissionIds.WinManagementAccountMasterEditFormIsUpdate),
                Auth = mode?.Auth ?? NextMobileAuthMode.StaffQrAllocate,
                Check = mode?.Check ?? NextMobileCheckMode.Remote,
            };
        }

        [Route("PUT", Api + "facilities/{facilityId}/managements/nextMobile/facilityMode/trigger/save")]
        private MobileFacilityModeSettingsSaveRestOutDto MobileFacilityModeSave(BffRequest request)
        {
            var facility = MobileManagedFacility(request, PermissionIds.WinManagementAccountMasterEditFormIsUpdate);
            var req = request.Body<MobileFacilityModeSettingsSaveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            if (!Enum.IsDefined(typeof(NextMobileAuthMode), req.Auth) || !Enum.IsDefined(typeof(NextMobileCheckMode), req.Check))
            {
                throw new BffException(HttpStatusCode.BadRequest, "モードの指定が正しくありません。");
            }
            _store.MobileFacilityModes.RemoveAll(x => x.FacilityId == facility.FacilityId);
            _store.MobileFacilityModes.Add(new FacilityMobileMode { FacilityId = facility.FacilityId, Auth = req.Auth, Check = req.Check });
            return new MobileFacilityModeSettingsSaveRestOutDto();
        }

        /// <summary>The facility's devices, oldest first.</summary>
        [Route("GET", Api + "facilities/{facilityId}/managements/nextMobile/devices/trigger/load")]
        private MobileFacilityDevicesRestOutDto MobileFacilityDevicesLoad(BffRequest request)
        {
            var facility = MobileManagedFacility(request);
            var update = HasPermission(request, PermissionIds.WinManagementAccountMasterEditFormIsUpdate);
            return new MobileFacilityDevicesRestOutDto
            {
                CanChangeName = update,
                CanAllow = update,
                CanDeny = update,
                Devices = _store.MobileDevices
                    .Where(x => x.FacilityId == facility.FacilityId)
                    .OrderBy(x => x.CreateJst)
                    .Select(x => new MobileFacilityDevicesRestOutDto.DeviceRestItem
                    {
                        FacilityId = x.FacilityId,
                        DeviceId = x.DeviceId,
                        CreateJst = x.CreateJst,
                        UpdateJst = x.UpdateJst,
                        Name = x.Name,
                        AllowJst = x.AllowJst,
                    })
                    .ToArray(),
            };
        }

        [Route("PUT", Api + "facilities/{facilityId}/managements/nextMobile/devices/{deviceId}/trigger/name")]
        private MobileFacilityDeviceNameSaveRestOutDto MobileFacilityDeviceNameSave(BffRequest request)
        {
            var facility = MobileManagedFacility(request, PermissionIds.WinManagementAccountMasterEditFormIsUpdate);
            var deviceId = PathGuid(request, "deviceId");
            var device = _store.MobileDevices.SingleOrDefault(x => x.DeviceId == deviceId && x.FacilityId == facility.FacilityId)
                ?? throw new BffException(HttpStatusCode.NotFound, "端末が見つかりません。");
            var req = request.Body<MobileFacilityDeviceNameSaveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            if (string.IsNullOrWhiteSpace(req.Name))
            {
                throw new BffException(HttpStatusCode.BadRequest, "端末名を入力してください。");
            }
            device.Name = req.Name.Trim();
            device.UpdateJst = DateTimeOffset.Now;
            return new MobileFacilityDeviceNameSaveRestOutDto();
        }

        /// <summary>The path's facility, for an account with the management menu (and the write permission given); else 403.</summary>
        private Facility MobileManagedFacility(BffRequest request, string writePermission = null)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinManagementBaseFormIsRead);
            if (writePermission != null)
            {
                RequirePermission(request, writePermission);
            }
            return facility;
        }

        private HashSet<Guid> AllowedMobilePermissions(Facility facility)
        {
            var saved = _store.MobileFacilityPermissions.SingleOrDefault(x => x.FacilityId == facility.FacilityId);
            return saved != null
                ? new HashSet<Guid>(saved.AllowPermissionIds)
                : new HashSet<Guid>(_store.MobilePermissionCategories.SelectMany(c => c.Permissions).Where(p => p.DefaultAllow).Select(p => p.Id));
        }
    }
}
