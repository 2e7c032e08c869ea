// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The routes of the dosing results screen (DosingResultListRepository): what the account may do
// there, the taking points to choose from, and the plans of the chosen facilities and days with
// their results, judged from the stored plan and what was read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.V1.Shared.ResultSearch;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;
using WebService.Rest.Dto.Permission;
using WebService.Rest.Dto.Permission.Ui;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>The row colours of the results grid (ARGB): white and black, misty rose for a result that is not right.</summary>
        private const int ResultBackColor = -1;
        private const int ResultForeColor = -16777216;
        private const int ResultNgBackColor = -6943;

        /// <summary>What the account may do on the dosing results screen.</summary>
        [Route("GET", Api + "dosingResults/initialize")]
        private DosingResultListInitializeRestOutDto DosingResultListInitialize(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinDosingResultFormIsRead);
            var p = DosingResultListPermissions(request);
            return new DosingResultListInitializeRestOutDto
            {
                Permission = new DosingResultListPermissionRestItem
                {
                    Search = p.CanSearch.IsAllow,
                    BlockReasonAllocation = p.CanSaveBlockReason.IsAllow,
                    CsvOutput = p.CanCsvOutput.IsAllow,
                    Confirm = p.CanConfirm.IsAllow,
                    ConfirmCancel = p.CanConfirmCancel.IsAllow,
                    Approval = p.CanApproval.IsAllow,
                    ReasonIsAllocation = p.CanSaveReason.IsAllow,
                    ColumnVisibleSettingsIsWrite = p.CanColumnVisibleSettings.IsAllow,
                    QrDiagnosticsIsRead = p.CanReadQrDiagnostics.IsAllow,
                    StopErrorLogIsRead = p.CanStopErrorLog.IsAllow,
                },
            };
        }

        /// <summary>
        /// The plans of the facilities facility_id[n] (each one the account may use) planned from
        /// from_date to to_date, filtered by resident_id, staff_id, take_timing_row_no[n], group_row_no,
        /// check_result_status and confirm_status, sorted by sort_condition, sort_facility_grouping and
        /// sort_resident: with "…の降順" the newest come first.
        /// </summary>
        [Route("GET", Api + "dosingResults/search/legacy")]
        private LegacySearchResponseDto DosingResultListSearch(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinDosingResultFormIsRead);
            var q = request.Query;
            var from = QueryDate(q["from_date"]).Date;
            var to = QueryDate(q["to_date"]).Date;
            var residentId = QueryGuid(q["resident_id"]);
            var staffId = QueryGuid(q["staff_id"]);
            var resultStatus = QueryEnum<DosingResultSearchResultStatusFilterKind>(q["check_result_status"]);
            var confirmStatus = QueryEnum<DosingResultSearchConfirmStatusFilterKind>(q["confirm_status"]);
            var sortKind = QueryEnum<DosingResultSearchSortKind>(q["sort_condition"]);
            var sortResident = QueryEnum<DosingResultSearchSortResidentKind>(q["sort_resident"]);
            var facilityGrouping = !bool.TryParse(q["sort_facility_grouping"], out var grouping) || grouping;
            var facilities = QueryList(request, "facility_id").Select(x => ApprovedFacility(request, QueryGuid(x))).Distinct().ToArray();
            var takeTimingRowNoes = QueryList(request, "take_timing_row_no").Select(x => long.TryParse(x, NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : throw new BffException(HttpStatusCode.BadRequest)).ToArray();
            var groupRowNo = q["group_row_no"] == null ? (long?)null : long.TryParse(q["group_row_no"], out var g) ? g : throw new BffException(HttpStatusCode.BadRequest);

            var rows = _store.Dosings
                .Where(d => facilities.Any(f => f.FacilityId == d.FacilityId) && d.PlanDate.Date >= from && d.PlanDate.Date <= to)
                .Where(d => residentId == Guid.Empty || d.ResidentId == residentId)
                .Where(d => staffId == Guid.Empty || d.Result?.StaffId == staffId)
                .Select(d => new
                {
                    Dosing = d,
                    Facility = facilities.Single(f => f.FacilityId == d.FacilityId),
                    Resident = _store.Residents.SingleOrDefault(r => r.ResidentId == d.ResidentId),
                    TakingPoint = _store.TakingPoints.SingleOrDefault(t => t.TakingPointId == d.TakingPointId),
                })
                .Where(x => x.Resident != null && x.TakingPoint != null)
                .Where(x => groupRowNo == null || _store.GroupRowNoesOf(x.Resident).Contains(groupRowNo.Value))
                .Where(x => !takeTimingRowNoes.Any() || takeTimingRowNoes.Contains(x.TakingPoint.RowNo))
                .Select(x => new { x.Dosing, x.Facility, x.Resident, x.TakingPoint, Error = Judge(x.Dosing, x.TakingPoint) })
                .Where(x => resultStatus == DosingResultSearchResultStatusFilterKind.All
                    || (resultStatus.HasFlag(DosingResultSearchResultStatusFilterKind.NotResult) && x.Error == null)
                    || (resultStatus.HasFlag(DosingResultSearchResultStatusFilterKind.ResultIsOk) && x.Error == DosingResultErrorKind.Success)
                    || (resultStatus.HasFlag(DosingResultSearchResultStatusFilterKind.ResultIsNg) && x.Error != null && x.Error != DosingResultErrorKind.Success))
                .Where(x => confirmStatus == DosingResultSearchConfirmStatusFilterKind.All
                    || (confirmStatus.HasFlag(DosingResultSearchConfirmStatusFilterKind.NotConfirm) && x.Dosing.Confirm == null && x.Dosing.Approval == null)
                    || (confirmStatus.HasFlag(DosingResultSearchConfirmStatusFilterKind.Confirmed) && x.Dosing.Confirm != null && x.Dosing.Approval == null)
                    || (confirmStatus.HasFlag(DosingResultSearchConfirmStatusFilterKind.Approved) && x.Dosing.Approval != null))
                .ToArray();

            var sorted = facilityGrouping
                ? rows.OrderBy(x => x.Facility.AreaCode).ThenBy(x => x.Facility.FacilityCode)
                : rows.OrderBy(x => 0);
            Func<Resident, string> residentKey1 = r => sortResident == DosingResultSearchSortResidentKind.NameThenRoom ? r.LastNamePhonetic + " " + r.FirstNamePhonetic : r.Room;
            Func<Resident, string> residentKey2 = r => sortResident == DosingResultSearchSortResidentKind.NameThenRoom ? r.Room : r.LastNamePhonetic + " " + r.FirstNamePhonetic;
            switch (sortKind)
            {
                case DosingResultSearchSortKind.ResultAt:
                    sorted = sorted.ThenBy(x => x.Dosing.Result == null).ThenByDescending(x => x.Dosing.Result?.ResultDateTime).ThenByDescending(x => x.Dosing.PlanDate).ThenBy(x => x.TakingPoint.SortOrder);
                    break;
                case DosingResultSearchSortKind.PlanAtThenResultAt:
                    sorted = sorted.ThenBy(x => x.Dosing.PlanDate).ThenBy(x => x.Dosing.Result?.ResultDateTime ?? DateTime.MaxValue).ThenBy(x => x.TakingPoint.SortOrder).ThenBy(x => residentKey1(x.Resident));
                    break;
                case DosingResultSearchSortKind.PlanAtThenResident:
                    sorted = sorted.ThenByDescending(x => x.Dosing.PlanDate).ThenBy(x => residentKey1(x.Resident)).ThenBy(x => residentKey2(x.Resident)).ThenBy(x => x.TakingPoint.SortOrder);
                    break;
                default:
                    sorted = sorted.ThenBy(x => x.Dosing.PlanDate).ThenBy(x => x.TakingPoint.SortOrder).ThenBy(x => x.Dosing.Result?.ResultDateTime ?? DateTime.MaxValue).ThenBy(x => residentKey1(x.Resident));
                    break;
            }

            string FullName(Guid? id)
            {
                var r = _store.Residents.SingleOrDefault(x => x.ResidentId == id);
                return r == null ? null : r.LastName + " " + r.FirstName;
            }

            Staff StaffOf(Guid? id) => _store.Staffs.SingleOrDefault(x => x.StaffId == id);
            string StaffName(Guid? id)
            {
                var s = StaffOf(id);
                return s == null ? null : s.LastName + " " + s.FirstName;
            }

            string GroupNames(Guid? id)
            {
                var r = _store.Residents.SingleOrDefault(x => x.ResidentId == id);
                return r == null ? null : string.Join("、", _store.GroupsOf(r.FacilityId).Where(g => g.ResidentIds.Contains(r.ResidentId)).Select(g => g.GroupName));
            }

            var items = sorted.ThenBy(x => x.Dosing.RowNo).Select(x =>
            {
                var result = x.Dosing.Result;
                var reason = _store.ReasonMasters.SingleOrDefault(r => r.Id == x.Dosing.ReasonId);
                return new LegacySearchResponseDto.LegacySearchResponseItem
                {
                    DosingRowNo = x.Dosing.RowNo,
                    DosingId = x.Dosing.DosingId,
                    FacilityId = x.Facility.FacilityId,
                    FacilityName = x.Facility.FacilityName,
                    TakeTimingName = x.TakingPoint.Name,
                    PharmacyName = _store.Pharmacies.SingleOrDefault(p => p.PharmacyId == x.Dosing.PharmacyId)?.PharmacyName,
                    PlanResidentRowNo = x.Resident.RowNo,
                    PlanResidentFullName = FullName(x.Resident.ResidentId),
                    MedicationResidentFullName = FullName(result?.MedicationResidentId),
                    StaffFullName = StaffName(result?.StaffId),
                    JobName = _store.JobName(StaffOf(result?.StaffId)?.JobRowNo),
                    IsConfirm = x.Dosing.Confirm != null,
                    ConfirmStaffFullName = StaffName(x.Dosing.Confirm?.StaffId),
                    IsApproval = x.Dosing.Approval != null,
                    ApprovalStaffFullName = StaffName(x.Dosing.Approval?.StaffId),
                    ReasonRowNo = reason?.Row,
                    ReasonName = reason?.Name,
                    Remarks = x.Dosing.Remarks,
                    ResidentGroupNames = GroupNames(x.Resident.ResidentId),
                    MedicationResidentGroupNames = GroupNames(result?.MedicationResidentId),
                    PlanMemo = x.Dosing.PlanMemo,
                    PlanDateDisplay = x.Dosing.PlanDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
                    DosingAtDisplay = result?.ResultDateTime.ToString("yyyy/MM/dd HH:mm", CultureInfo.InvariantCulture),
                    PlanFlagDisplay = "○",
                    ResultFlagDisplay = result == null ? string.Empty : "○",
                    ResultDisplay = x.Error?.GetContainsErrorNamesToJoin("、", "正常"),
                    ConfirmStatusDisplay = x.Dosing.Approval != null ? "承認済" : x.Dosing.Confirm != null ? "確認済" : "未確認",
                    PlanDateCsvOutputText = x.Dosing.PlanDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
                    DosingAtCsvOutputText = result?.ResultDateTime.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture),
                    GridBackColor = x.Error == null || x.Error == DosingResultErrorKind.Success ? ResultBackColor : ResultNgBackColor,
                    GridForeColor = ResultForeColor,
                };
            }).ToArray();

            return new LegacySearchResponseDto
            {
                ItemCount = items.Length,
                Items = items,
                Permissions = DosingResultListPermissions(request),
            };
        }

        /// <summary>
        /// The taking points of the 服用時点 choice: those of the facility of areaCode and facilityCode,
        /// of every facility of the area when facilityCode is 0, of every facility when both are 0;
        /// only the facilities the account may use.
        /// </summary>
        [Route("GET", Api + "dosingResults/conditions/takingPoints")]
        private TakingPointSearchListRestOutDto DosingResultTakingPoints(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinDosingResultFormIsRead);
            int Code(string name) => int.TryParse(request.Query[name], out var code) ? code : throw new BffException(HttpStatusCode.BadRequest);
            var areaCode = Code("areaCode");
            var facilityCode = Code("facilityCode");
            var items =
                from f in _store.Facilities
                where request.Account.ApprovedFacilityIds.Contains(f.FacilityId)
                    && (areaCode == 0 || f.AreaCode == areaCode) && (facilityCode == 0 || f.FacilityCode == facilityCode)
                from t in _store.TakingPoints
                where t.FacilityId == f.FacilityId
                let p = _store.Pharmacies.SingleOrDefault(x => x.PharmacyId == t.PharmacyId)
                orderby f.AreaCode, f.FacilityCode, p?.Order, t.SortOrder
                select new TakingPointSearchListRestOutDto.TakingPointSearchListRestItem
                {
                    AreaCode = f.AreaCode,
                    FacilityCode = f.FacilityCode,
                    FacilityId = f.FacilityId,
                    FacilityName = f.FacilityName,
                    PharmacyRowNo = p?.RowNo ?? 0,
                    PharmacyName = p?.PharmacyName,
                    PharmacySortOrder = p?.Order ?? 0,
                    TakingPointRowNo = t.RowNo,
                    TakingPointName = t.Name,
                    SortOrder = t.SortOrder,
                    IsVisible = t.IsVisible,
                    IsTimeSet = t.TimeSettingKind == DosingTimeSettingKind.TimeSet,
                };
            return new TakingPointSearchListRestOutDto { Items = items.ToArray() };
        }

        /// <summary>
        /// The judgement of a plan's result: null while it is not done; else Success, or the errors
        /// found: another resident's medication, a day other than the plan's, a time outside the taking point's hours.
        /// </summary>
        private static DosingResultErrorKind? Judge(Dosing dosing, TakingPoint takingPoint)
        {
            var result = dosing.Result;
            if (result == null)
            {
                return null;
            }
            var error = DosingResultErrorKind.Success;
            if (result.MedicationResidentId != dosing.ResidentId)
            {
                error |= DosingResultErrorKind.MistakenIdentity;
            }
            if (result.ResultDateTime.Date != dosing.PlanDate.Date)
            {
                error |= DosingResultErrorKind.DosingDate;
            }
            var time = result.ResultDateTime.TimeOfDay;
            if (takingPoint.TimeSettingKind == DosingTimeSettingKind.TimeSet
                && takingPoint.From.HasValue && takingPoint.To.HasValue
                && (time < takingPoint.From.Value || time > takingPoint.To.Value))
            {
                error |= DosingResultErrorKind.TimeOutOfRange;
            }
            return error;
        }

        private static DosingResultListUiPermissionDto DosingResultListPermissions(BffRequest request)
        {
            PermissionDto Of(string permissionId) => new PermissionDto(permissionId, HasPermission(request, permissionId));
            return new DosingResultListUiPermissionDto
            {
                CanSearch = Of(PermissionIds.WinDosingResultFormIsRead),
                CanSaveBlockReason = Of(PermissionIds.WinDosingResultFormAllocationDosingReasonIsWrite),
                CanCsvOutput = Of(PermissionIds.WinDosingResultFormCsvOutputIsExecute),
                CanConfirm = Of(PermissionIds.WinDosingResultFormDoConfirmIsExecute),
                CanConfirmCancel = Of(PermissionIds.WinDosingResultFormDoConfirmCancelIsExecute),
                CanApproval = Of(PermissionIds.WinDosingResultFormDoApprovalIsExecute),
                CanSaveReason = Of(PermissionIds.WinDosingResultFormAllocationDosingReasonIsWrite),
                CanColumnVisibleSettings = Of(PermissionIds.WinDosingResultFormColumnSettingsIsWrite),
                CanReadQrDiagnostics = Of(PermissionIds.WinDosingResultDiagnosticsFormIsRead),
                CanStopErrorLog = Of(PermissionIds.WinDosingResultStopErrorLogFormIsRead),
            };
        }

        /// <summary>A facility named in the query, checked as ApprovedFacility checks the path's: 404 when there is none, 403 when the account may not use it.</summary>
        private Facility ApprovedFacility(BffRequest request, Guid facilityId)
        {
            var facility = _store.FindFacility(facilityId) ?? throw new BffException(HttpStatusCode.NotFound, "施設が見つかりません。");
            if (!request.Account.ApprovedFacilityIds.Contains(facility.FacilityId))
            {
                throw new BffException(HttpStatusCode.Forbidden, "この施設を利用する権限がありません。");
            }
            return facility;
        }

        /// <summary>The values of the query's name[0], name[1] ... in order.</summary>
        private static IEnumerable<string> QueryList(BffRequest request, string name)
        {
            for (var i = 0; request.Query[$"{name}[{i}]"] != null; i++)
            {
                yield return request.Query[$"{name}[{i}]"];
            }
        }

        private static DateTime QueryDate(string value)
        {
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                ? date
                : throw new BffException(HttpStatusCode.BadRequest, "日付が正しくありません。");
        }

        private static Guid QueryGuid(string value)
        {
            return Guid.TryParse(value, out var id) ? id : throw new BffException(HttpStatusCode.BadRequest);
        }

        private static T QueryEnum<T>(string value) where T : struct
        {
            return Enum.TryParse<T>(value, out var kind) ? kind : throw new BffException(HttpStatusCode.BadRequest);
        }
    }
}
