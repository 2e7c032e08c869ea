// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The lists the master screens load when they open: a facility's residents with a resident's
// thumbnail (ResidentMasterRestRepository.ResidentMastersLoadAsync, LoadWinThumbnailAsync), its staff
// (StaffMasterRestRepository.StaffMastersLoadAsync) and its taking points
// (PharmacyMasterRepository.TakingPointMastersSettingsLoadAsync), each with what the account may do there.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>
        /// The facility's residents, by room (sort=room) or by name (sort=name), only those of the
        /// group when the query names one (groupRowNo).
        /// </summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/residents/trigger/load")]
        private ResidentMastersLoadRestOutDto ResidentMastersLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinResidentBaseMasterFormIsRead);
            var residents = _store.Residents.Where(r => r.FacilityId == facility.FacilityId && r.IsAlive && InQueryGroup(request, r));
            residents = request.Query["sort"] == "name"
                ? residents.OrderBy(r => r.LastNamePhonetic).ThenBy(r => r.FirstNamePhonetic).ThenBy(r => r.Room)
                : residents.OrderBy(r => r.Room).ThenBy(r => r.LastNamePhonetic).ThenBy(r => r.FirstNamePhonetic);
            var items = residents.Select(r => new ResidentMastersLoadRestOutDto.ResidentItem
            {
                RowNo = r.RowNo,
                ResidentId = r.ResidentId,
                FacilityId = r.FacilityId,
                LocalId = r.LocalId,
                Room = r.Room,
                Birthday = r.Birthday,
                LastName = r.LastName,
                FirstName = r.FirstName,
                LastNamePhonetic = r.LastNamePhonetic,
                FirstNamePhonetic = r.FirstNamePhonetic,
                CustomQr = r.CustomQr,
                HasNfc = r.HasNfc,
                HasPhoto = r.PhotoBase64 != null,
                HasAnyPatientCode = _store.PatientCodes.Any(c => c.ResidentId == r.ResidentId),
                AllocationGroupRowNoes = _store.GroupRowNoesOf(r),
            }).ToArray();

            var write = HasPermission(request, PermissionIds.WinResidentBaseMasterFormIsWrite);
            var careNote = CareNoteSyncStatus<ResidentMastersLoadRestOutDto.CareNoteSyncStatusKind>(facility, staff: false);
            return new ResidentMastersLoadRestOutDto
            {
                FacilityId = facility.FacilityId,
                CareNoteOption = facility.CareNoteOption,
                CareNoteSyncStatus = careNote,
                RegisterCount = items.Length,
                Residents = items,
                GroupMasters = _store.GroupsOf(facility.FacilityId).Select(g => new ResidentMastersLoadRestOutDto.GroupMaster { RowNo = g.RowNo, GroupName = g.GroupName, SortOrder = g.SortOrder }).ToArray(),
                Permission = new ResidentMastersLoadRestOutDto.PermissionStatus
                {
                    CanCreate = write,
                    CanUpdateOrRemove = write,
                    CanQrPrint = HasPermission(request, PermissionIds.WinResidentQrPrintIsExecute),
                    CanCsvImport = HasPermission(request, PermissionIds.WinResidentCsvImportIsExecute),
                    CanGroupMasterEdit = HasPermission(request, PermissionIds.WinGroupMasterFormIsWrite),
                    CanImageView = HasPermission(request, PermissionIds.WinResidentImageIsRead),
                    CanReadPatientCodeDialog = HasPermission(request, PermissionIds.WinResidentPharmacyIdFormIsRead),
                    CanCustomQr = write,
                    CanFdsFirstSync = CanCareNoteStep(request, careNote, "FdsFirstSync", PermissionIds.WinFdsResidentSyncIsExecute),
                    CanFdsSync = CanCareNoteStep(request, careNote, "FdsSync", PermissionIds.WinFdsResidentSyncIsExecute),
                    CanBeeFirstSync = CanCareNoteStep(request, careNote, "BeeFirstSync", PermissionIds.WinBeeResidentSyncIsExecute),
                    CanBeeSync = CanCareNoteStep(request, careNote, "BeeSync", PermissionIds.WinBeeResidentSyncIsExecute),
                    CanLanrilorAllocation = _store.LanrilorSettingOf(facility)?.IsResidentAllocationUi == true && HasPermission(request, PermissionIds.WinLanrilorResidentAllocationIsExecute),
                },
            };
        }

        /// <summary>The thumbnail (the stored photo) of the facility's resident of residentRowNo; no stored photo gives no image.</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/residents/photos/winThumbnail")]
        private ResidentWinThumbnailLoadRestOutDto ResidentWinThumbnailLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinResidentImageIsRead);
            if (!long.TryParse(request.Query["residentRowNo"], NumberStyles.Integer, CultureInfo.InvariantCulture, out var rowNo))
            {
                throw new BffException(HttpStatusCode.BadRequest);
            }
            var resident = _store.Residents.SingleOrDefault(r => r.RowNo == rowNo && r.FacilityId == facility.FacilityId)
                ?? throw new BffException(HttpStatusCode.NotFound, "入居者が見つかりません。");
            return new ResidentWinThumbnailLoadRestOutDto
            {
                IsSuccess = true,
                ResidentRowNo = resident.RowNo,
                Format = resident.PhotoBase64 == null ? null : "jpeg",
                Base64Image = resident.PhotoBase64,
            };
        }

        /// <summary>The facility's staff, each with its job and whether an account is linked to it.</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/staffs/trigger/load")]
        private StaffMastersLoadRestOutDto StaffMastersLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinStaffBaseMasterFormIsRead);
            var write = HasPermission(request, PermissionIds.WinStaffBaseMasterFormIsWrite);
            var qrPrint = HasPermission(request, PermissionIds.WinStaffQrPrintIsExecute);
            var careNote = CareNoteSyncStatus<StaffMastersLoadRestOutDto.CareNoteSyncStatusKind>(facility, staff: true);
            return new StaffMastersLoadRestOutDto
            {
                FacilityId = facility.FacilityId,
                CareNoteOption = facility.CareNoteOption,
                CareNoteSyncStatus = careNote,
                Staffs = _store.Staffs
                    .Where(s => s.FacilityId == facility.FacilityId && s.IsAlive)
                    .OrderBy(s => s.RowNo)
                    .Select(s => new StaffMastersLoadRestOutDto.StaffItem
                    {
                        RowNo = s.RowNo,
                        StaffId = s.StaffId,
                        FacilityId = s.FacilityId,
                        LocalId = s.LocalId,
                        LastName = s.LastName,
                        FirstName = s.FirstName,
                        LastNamePhonetic = s.LastNamePhonetic,
                        FirstNamePhonetic = s.FirstNamePhonetic,
                        JobRowNo = s.JobRowNo,
                        JobName = _store.JobName(s.JobRowNo),
                        IsConfirm = s.IsConfirm,
                        IsApproval = s.IsApproval,
                        HasNfc = s.HasNfc,
                        Account = _store.Accounts.Any(a => a.StaffId == s.StaffId),
                    })
                    .ToArray(),
                Permission = new StaffMastersLoadRestOutDto.PermissionStatus
                {
                    CanCreate = write,
                    CanUpdateOrRemove = write,
                    CanQrPrint = qrPrint,
                    CanCsvImport = HasPermission(request, PermissionIds.WinStaffCsvImportIsExecute),
                    CanNextScreenTransitionPrint = qrPrint,
                    VisibleCanConfirmField = HasPermission(request, PermissionIds.WinDosingResultFormDoConfirmIsExecute),
                    VisibleCanApprovalField = HasPermission(request, PermissionIds.WinDosingResultFormDoApprovalIsExecute),
                    CanFdsFirstSync = CanCareNoteStep(request, careNote, "FdsFirstSync", PermissionIds.WinFdsStaffSyncIsExecute),
                    CanFdsSync = CanCareNoteStep(request, careNote, "FdsSync", PermissionIds.WinFdsStaffSyncIsExecute),
                    CanBeeFirstSync = CanCareNoteStep(request, careNote, "BeeFirstSync", PermissionIds.WinBeeStaffSyncIsExecute),
                    CanBeeSync = CanCareNoteStep(request, careNote, "BeeSync", PermissionIds.WinBeeStaffSyncIsExecute),
                    CanLanrilorAllocation = _store.LanrilorSettingOf(facility)?.IsStaffAllocationUi == true && HasPermission(request, PermissionIds.WinLanrilorStaffAllocationIsExecute),
                },
            };
        }

        /// <summary>
        /// The facility's taking points, by pharmacy and sort order; pharmacyFilter keeps those of one
        /// pharmacy. A taking point of time setting carries its From and To, one of interval setting its Interval;
        /// each counts the machines of its pharmacy and those that print a code for it.
        /// </summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/takingPoints/trigger/load")]
        private TakingPointMasterSettingsLoadRestOutDto TakingPointMastersLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingTimeKindBaseMasterFormIsRead);
            Guid? pharmacyFilter = null;
            if (request.Query["pharmacyFilter"] != null)
            {
                pharmacyFilter = Guid.TryParse(request.Query["pharmacyFilter"], out var id) ? id : throw new BffException(HttpStatusCode.BadRequest);
            }

            var masters = _store.TakingPoints
                .Where(t => t.FacilityId == facility.FacilityId && (pharmacyFilter == null || t.PharmacyId == pharmacyFilter))
                .Select(t => new { TakingPoint = t, Pharmacy = _store.Pharmacies.SingleOrDefault(p => p.PharmacyId == t.PharmacyId) })
                .OrderBy(x => x.Pharmacy?.Order ?? int.MaxValue).ThenBy(x => x.TakingPoint.SortOrder)
                .Select(x =>
                {
                    var isTimeSet = x.TakingPoint.TimeSettingKind == DosingTimeSettingKind.TimeSet;
                    return new TakingPointMasterSettingsLoadRestOutDto.TakingPointMasterSettingsItem
                    {
                        Row = x.TakingPoint.RowNo,
                        Id = x.TakingPoint.TakingPointId,
                        FacilityId = x.TakingPoint.FacilityId,
                        PharmacyId = x.TakingPoint.PharmacyId,
                        PharmacyCode = x.Pharmacy?.PharmacyCode,
                        PharmacyName = x.Pharmacy?.PharmacyName,
                        Name = x.TakingPoint.Name,
                        IsTimeSet = isTimeSet,
                        From = isTimeSet ? x.TakingPoint.From : null,
                        To = isTimeSet ? x.TakingPoint.To : null,
                        Interval = isTimeSet ? null : x.TakingPoint.Interval,
                        Order = x.TakingPoint.SortOrder,
                        Color = x.TakingPoint.BarColor,
                        Visible = x.TakingPoint.IsVisible,
                        CodeSummary = _store.CodeSummaryOf(x.TakingPoint),
                        MachineCount = x.Pharmacy?.Machines.Count ?? 0,
                        CodeMachineCount = _store.CodesOf(x.TakingPoint).Select(c => c.MachineId).Distinct().Count(),
                        TimingId = x.TakingPoint.TimingId,
                        TimingName = _store.Timings.SingleOrDefault(t => t.TimingId == x.TakingPoint.TimingId)?.Name,
                    };
                })
                .ToArray();

            var write = HasPermission(request, PermissionIds.WinDosingTimeKindBaseMasterFormIsWrite);
            var timingMaster = HasPermission(request, PermissionIds.WinTimingMasterMenuFormIsRead);
            return new TakingPointMasterSettingsLoadRestOutDto
            {
                ManyCodeAllocationSupport = facility.ManyCodeAllocationSupport,
                Masters = masters,
                Permission = new TakingPointMasterSettingsLoadRestOutDto.TakingPointMasterPermissionItem
                {
                    Import = HasPermission(request, PermissionIds.WinDosingTimeKindFormCsvImportIsExecute),
                    Export = write,
                    Proofit = HasPermission(request, PermissionIds.WinProofitTimingLatestStatusIsRead)
                        && _store.PharmaciesOf(facility.FacilityId).Any(p => p.ProofitLink),
                    Registered = write,
                    Modified = write,
                    Remove = write,
                    Group = timingMaster,
                    Group1Read = timingMaster,
                    Group2Read = timingMaster,
                },
            };
        }
    }
}
