// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The read routes of the plan screen (服薬予定) when it opens and shows a resident
// (PlanRepository.PlanByResidentInitializeAsync and PlanByResidentReFleshAsync): a facility's
// residents, their hospital stays and taking points, and one resident's plans per day and taking
// point with the resident's auto batch settings and hospital stay.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using PrescribeCommon.Models;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;
using WebService.Rest.Dto.Shared;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>
        /// The residents and taking points of the facility, with what the account may do on the screen.
        /// Only the residents of the group when the query names one (groupRowNo). The hospital stays
        /// not yet ended, only where the facility keeps them (EnabledHospitalization).
        /// </summary>
        [Route("GET", Api + "facilities/{facilityId}/plans/residents/trigger/initializeRev2")]
        private PlanByResidentInitializeRestOutDto PlanByResidentInitialize(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinPlanFormIsRead);
            var residents = _store.Residents
                .Where(r => r.FacilityId == facility.FacilityId && r.IsAlive && InQueryGroup(request, r))
                .OrderBy(r => r.Room).ThenBy(r => r.LastNamePhonetic).ThenBy(r => r.FirstNamePhonetic)
                .ToArray();
            var takingPoints = _store.TakingPoints
                .Where(t => t.FacilityId == facility.FacilityId)
                .OrderBy(t => t.SortOrder)
                .ToArray();

            return new PlanByResidentInitializeRestOutDto
            {
                IsSuccess = true,
                Residents = residents.Select(r => new ResidentRestItem
                {
                    ResidentRowNo = r.RowNo,
                    ResidentId = r.ResidentId,
                    FacilityId = r.FacilityId,
                    LocalId = r.LocalId,
                    Room = r.Room,
                    Name = r.LastName + " " + r.FirstName,
                    NamePhonetic = r.LastNamePhonetic + " " + r.FirstNamePhonetic,
                    Birthday = r.Birthday,
                    GroupRowNoes = _store.GroupRowNoesOf(r),
                }).ToArray(),
                HospitalizationResidents = _store.HospitalStays
                    .Where(h => facility.EnabledHospitalization && (h.Out == null || h.Out >= DateTime.Today) && residents.Any(r => r.ResidentId == h.ResidentId))
                    .Select(h => new PlanByResidentInitializeRestOutDto.Hospitalization { ResidentId = h.ResidentId, In = h.In, Out = h.Out })
                    .ToArray(),
                TakeTimings = takingPoints.Select(PlanTakeTiming).ToArray(),
                CanEditPlanGrid = HasPermission(request, PermissionIds.WinPlanFormIsWrite),
                CanPlanSave = HasPermission(request, PermissionIds.WinPlanFormIsWrite),
                CanWriteMemo = HasPermission(request, PermissionIds.WinPlanFormPlanMemoIsWrite),
                CanBlockPlan = HasPermission(request, PermissionIds.WinBlockPlanFormIsExecute),
                CanWeekQrPrint = HasPermission(request, PermissionIds.WinPlanFormIgnoreDateQrPrint),
                CanQrPrint = HasPermission(request, PermissionIds.WinPlanFormQrPrint),
                CanShowPlanHistorySubView = HasPermission(request, PermissionIds.WinPlanHistoryFormIsRead),
                CanAutoBatch = HasPermission(request, PermissionIds.WinAutoBatchConditionsSettingsIsRead),
                EnabledHospitalization = facility.EnabledHospitalization,
                CanHospitalizationButton = facility.EnabledHospitalization && HasPermission(request, PermissionIds.WinPlanFormIsWrite),
                CanJahisStandard = facility.JahisOption == JahisOptionKind.Standard && HasPermission(request, PermissionIds.WinLegacyJahisStandardIsUse),
                CanJahisLiteRegistered = facility.JahisOption == JahisOptionKind.Lite && HasPermission(request, PermissionIds.WinLegacyJahisLiteIsUse),
                CanJahisLiteHistory = facility.JahisOption == JahisOptionKind.Lite && HasPermission(request, PermissionIds.WinLegacyJahisLiteIsUse),
                CanProofit = HasPermission(request, PermissionIds.WinProofitPlanReceiveIsRead) && _store.PharmaciesOf(facility.FacilityId).Any(p => p.ProofitLink),
                PlanStatusSubView = new PlanByResidentInitializeRestOutDto.PlanStatusSubViewPermission
                {
                    CanSubViewHistoryRead = HasPermission(request, PermissionIds.WinPlanHistoryFormIsRead),
                    CanSubViewPlanFacilityRead = HasPermission(request, PermissionIds.WinPlanHistoryFormAllPlanViewIsRead),
                    CanSubViewHistoryCsvOutput = HasPermission(request, PermissionIds.WinPlanHistoryFormCsvOutputIsExecute),
                    CanSubViewPlanFacilityCsvOutput = HasPermission(request, PermissionIds.WinPlanHistoryFormCsvOutputIsExecute),
                },
            };
        }

        /// <summary>
        /// The plans of one resident from "from" to "to" (query yyyy/MM/dd, both days included).
        /// A resident not of the facility is refused, so the screen reloads its list. With
        /// requiredAutoBatchSettings the resident's running auto batch settings first register what is
        /// due, and the settings come back when the account may read them.
        /// </summary>
        [Route("GET", Api + "facilities/{facilityId}/plans/residents/{residentId}/reFlesh")]
        private PlanByResidentRestResponseDto PlanByResidentReFlesh(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinPlanFormIsRead);
            var residentId = PathGuid(request, "residentId");
            var from = PlanQueryDate(request, "from");
            var to = PlanQueryDate(request, "to");

            var resident = _store.Residents.SingleOrDefault(r => r.ResidentId == residentId && r.FacilityId == facility.FacilityId);
            if (resident == null)
            {
                return new PlanByResidentRestResponseDto { IsSuccess = false, UserMessage = "入居者が見つかりません。最新の情報を表示してください。" };
            }

            var required = request.Query["requiredAutoBatchSettings"] == bool.TrueString;
            if (required)
            {
                foreach (var setting in _store.AutoBatchSettings.Where(a => a.ResidentId == resident.ResidentId).ToArray())
                {
                    RegisterDueAutoBatchPlans(setting);
                }
            }

            var takingPoints = _store.TakingPoints.Where(t => t.FacilityId == facility.FacilityId).ToArray();
            var plans = _store.Dosings
                .Where(d => d.FacilityId == facility.FacilityId && d.ResidentId == resident.ResidentId && d.PlanDate.Date >= from && d.PlanDate.Date <= to)
                .Select(d => new { Dosing = d, TakingPoint = takingPoints.SingleOrDefault(t => t.TakingPointId == d.TakingPointId) })
                .Where(x => x.TakingPoint != null)
                .OrderBy(x => x.Dosing.PlanDate).ThenBy(x => x.TakingPoint.SortOrder)
                .Select(x => new PlanByResidentRestResponseDto.PlanByResidentItem
                {
                    PlanId = x.Dosing.DosingId,
                    PlanRowNo = x.Dosing.RowNo,
                    PlanDate = x.Dosing.PlanDate.Date,
                    ResidentRowNo = resident.RowNo,
                    ResidentId = resident.ResidentId,
                    TakeTimingRowNo = x.TakingPoint.RowNo,
                    TakeTimingId = x.TakingPoint.TakingPointId,
                    PlanMemo = x.Dosing.PlanMemo,
                    IsResult = x.Dosing.Result != null,
                })
                .ToArray();

            var stay = _store.HospitalStays.SingleOrDefault(h => facility.EnabledHospitalization && h.ResidentId == resident.ResidentId);
            var autoBatch = required && HasPermission(request, PermissionIds.WinAutoBatchConditionsSettingsIsRead);
            return new PlanByResidentRestResponseDto
            {
                IsSuccess = true,
                Plans = plans,
                HospitalizationSettings = stay == null ? null : new PlanByResidentRestResponseDto.Hospitalization { In = stay.In, Out = stay.Out },
                AutoBatchKind = autoBatch ? PlanByResidentRestResponseDto.PlanAutoBatchSettingsKind.Success : PlanByResidentRestResponseDto.PlanAutoBatchSettingsKind.Ignore,
                AutoBatchSettings = !autoBatch ? Array.Empty<PlanByResidentRestResponseDto.PlanAutoBatchSettingsRestItem>() : _store.AutoBatchSettings
                    .Where(a => a.ResidentId == resident.ResidentId)
                    .Select(a => new PlanByResidentRestResponseDto.PlanAutoBatchSettingsRestItem
                    {
                        ResidentId = a.ResidentId,
                        TakeTimingId = a.TakingPointId,
                        IsAliveFuture = IsAliveFuture(a),
                        Day = a.Condition.Quantity,
                    })
                    .ToArray(),
            };
        }

        /// <summary>A date of the query as the client writes it (yyyy/MM/dd, the separator of its culture); 400 otherwise.</summary>
        private static DateTime PlanQueryDate(BffRequest request, string name)
        {
            var formats = new[] { "yyyy/MM/dd", "yyyy-MM-dd", "yyyy.MM.dd" };
            if (!DateTime.TryParseExact(request.Query[name], formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
            {
                throw new BffException(HttpStatusCode.BadRequest, "日付が正しくありません。");
            }
            return date;
        }

        /// <summary>A taking point of the store as the plan screen's rows and QR labels read it.</summary>
        private PlanTakeTimingRestItem PlanTakeTiming(TakingPoint t)
        {
            var pharmacy = _store.Pharmacies.SingleOrDefault(p => p.PharmacyId == t.PharmacyId);
            return new PlanTakeTimingRestItem
            {
                RowNo = t.RowNo,
                TakeTimingId = t.TakingPointId,
                TakeTimingName = t.Name,
                TimeSettingKind = t.TimeSettingKind,
                SortOrder = t.SortOrder,
                BarColor = t.BarColor,
                IsVisible = t.IsVisible,
                PharmacyRowNo = pharmacy?.RowNo ?? 0,
                PharmacyId = t.PharmacyId,
                PharmacyCode = pharmacy?.PharmacyCode,
                PharmacyName = pharmacy?.PharmacyName,
                HighPriorityMachineId = t.HighPriorityMachineId,
                HighPriorityDosingKind = t.HighPriorityDosingKind,
            };
        }
    }

    internal sealed partial class TakingPoint
    {
        /// <summary>The packing machine (its code) that packs this taking point first; the plan screen lists only taking points that have one.</summary>
        public string HighPriorityMachineId { get; set; }

        /// <summary>The dosing kind code that machine packs for this taking point.</summary>
        public string HighPriorityDosingKind { get; set; }
    }
}
