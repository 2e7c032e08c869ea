// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The routes of the daily plan screen (PlanRepository.PlanByDailyInitializeRev2Async and
// PlanByDailySaveAsync): a facility's residents, taking points and the plans of one day.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;
using WebService.Rest.Dto.Shared;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>
        /// The residents and taking points of the facility and the plans of the day (query date=yyyy-MM-dd).
        /// Only the residents of the group when the query names one (groupRowNo).
        /// </summary>
        [Route("GET", Api + "facilities/{facilityId}/plans/daily/trigger/initializeRev2")]
        private PlanByDailyInitializeRev2RestOutDto PlanByDailyInitialize(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDailyPlanFormIsRead);
            if (!DateTime.TryParseExact(request.Query["date"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
            {
                throw new BffException(HttpStatusCode.BadRequest, "日付が正しくありません。");
            }
            var residents = _store.Residents
                .Where(r => r.FacilityId == facility.FacilityId && r.IsAlive && InQueryGroup(request, r))
                .OrderBy(r => r.Room).ThenBy(r => r.LastNamePhonetic).ThenBy(r => r.FirstNamePhonetic)
                .ToArray();
            var takingPoints = _store.TakingPoints
                .Where(t => t.FacilityId == facility.FacilityId)
                .OrderBy(t => t.SortOrder)
                .ToArray();
            var plans = _store.Dosings
                .Where(d => d.FacilityId == facility.FacilityId && d.PlanDate.Date == date)
                .Select(d => new
                {
                    Dosing = d,
                    Resident = residents.SingleOrDefault(r => r.ResidentId == d.ResidentId),
                    TakingPoint = takingPoints.SingleOrDefault(t => t.TakingPointId == d.TakingPointId),
                })
                .Where(x => x.Resident != null && x.TakingPoint != null)
                .Select(x => new PlanByDailyInitializeRev2RestOutDto.PlanByDailyPlanRestItem
                {
                    DosingId = x.Dosing.DosingId,
                    DosingRowNo = x.Dosing.RowNo,
                    ResidentRowNo = x.Resident.RowNo,
                    TakeTimingRowNo = x.TakingPoint.RowNo,
                    PlanMemo = x.Dosing.PlanMemo,
                })
                .ToArray();

            return new PlanByDailyInitializeRev2RestOutDto
            {
                IsSuccess = true,
                CanEditPlanGrid = HasPermission(request, PermissionIds.WinDailyPlanFormIsWrite),
                CanPlanSave = HasPermission(request, PermissionIds.WinDailyPlanFormIsWrite),
                CanQrPrint = HasPermission(request, PermissionIds.WinDailyPlanQrPrintIsExecute),
                CanWeekQrPrint = HasPermission(request, PermissionIds.WinDailyPlanIgnoreDateQrPrintIsExecute),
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
                TakeTimings = takingPoints.Select(t =>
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
                    };
                }).ToArray(),
                Plans = plans,
            };
        }

        /// <summary>
        /// Adds the plans of CreateItems and removes those of RemoveItems, all on PlanDate. A plan that
        /// is already there, or one already done, is refused and nothing is stored.
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/plans/daily/trigger/saveRev2")]
        private PlanByDailySaveRev2RestOutDto PlanByDailySave(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDailyPlanFormIsWrite);
            var req = request.Body<PlanByDailySaveRev2RestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var date = req.PlanDate.Date;
            var creates = req.CreateItems ?? Array.Empty<PlanByDailySaveRev2RestInDto.PlanSaveByDailyCreateRev2RestItem>();
            var removes = (req.RemoveItems ?? Array.Empty<PlanByDailySaveRev2RestInDto.PlanSaveByDailyRemoveRev2RestItem>())
                .Select(x => _store.Dosings.SingleOrDefault(d => d.DosingId == x.DosingId && d.FacilityId == facility.FacilityId))
                .ToArray();

            PlanByDailySaveRev2RestOutDto Refuse(string message) => new PlanByDailySaveRev2RestOutDto { IsSuccess = false, UserMessage = message };

            if (removes.Any(d => d == null || d.PlanDate.Date != date))
            {
                return Refuse("削除対象の予定が見つかりません。最新の情報を表示してから保存してください。");
            }
            if (removes.Any(d => d.Result != null))
            {
                return Refuse("服用済みの予定は削除できません。");
            }
            foreach (var c in creates)
            {
                if (!_store.Residents.Any(r => r.ResidentId == c.ResidentId && r.FacilityId == facility.FacilityId))
                {
                    return Refuse("入居者が見つかりません。");
                }
                if (!_store.TakingPoints.Any(t => t.TakingPointId == c.TakingPointId && t.FacilityId == facility.FacilityId && t.PharmacyId == c.PharmacyId))
                {
                    return Refuse("服用時点が見つかりません。");
                }
                var exists = _store.Dosings.Any(d => d.ResidentId == c.ResidentId && d.TakingPointId == c.TakingPointId && d.PlanDate.Date == date && !removes.Contains(d));
                if (exists || creates.Count(x => x.ResidentId == c.ResidentId && x.TakingPointId == c.TakingPointId) > 1)
                {
                    return Refuse("既に登録されている予定があります。最新の情報を表示してから保存してください。");
                }
            }

            _store.Dosings.RemoveAll(d => removes.Contains(d));
            var rowNo = _store.Dosings.Select(d => d.RowNo).DefaultIfEmpty(0).Max();
            foreach (var c in creates)
            {
                _store.Dosings.Add(new Dosing
                {
                    RowNo = ++rowNo,
                    DosingId = Guid.NewGuid(),
                    FacilityId = facility.FacilityId,
                    ResidentId = c.ResidentId,
                    PharmacyId = c.PharmacyId,
                    TakingPointId = c.TakingPointId,
                    PlanDate = date,
                });
            }
            return new PlanByDailySaveRev2RestOutDto { IsSuccess = true };
        }
    }
}
