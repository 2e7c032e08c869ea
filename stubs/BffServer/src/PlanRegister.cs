// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The plan screen's (服薬予定) writing routes and the lists it opens (PlanRepository): a resident's
// plans saved from the grid, plans registered from a medication QR or over a period (一括登録), the
// log of those registrations, the facility's plans by resident and taking point, the 頓服 taking
// points and the patient codes its QR labels carry.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;
using WebService.Rest.Dto.Shared;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>
        /// Stores the grid's changes of one resident: new plans, memos, removed plans. A plan already
        /// done can't be removed, a new plan can't be put before today or on a planned day; any refusal
        /// stores nothing.
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/plans/residents/{residentId}/saveRev2")]
        private PlanByResidentSaveRev2RestOutDto PlanByResidentSave(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinPlanFormIsWrite);
            var residentId = PathGuid(request, "residentId");
            var req = request.Body<PlanByResidentSaveRev2RestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var creates = req.CreateItems ?? Array.Empty<PlanByResidentSaveRev2RestInDto.PlanSaveByResidentCreateRev2RestItem>();
            var updates = req.UpdateItems ?? Array.Empty<PlanByResidentSaveRev2RestInDto.PlanSaveByResidentUpdateRev2RestItem>();
            if (updates.Any())
            {
                RequirePermission(request, PermissionIds.WinPlanFormPlanMemoIsWrite);
            }
            Dosing PlanOf(Guid dosingId) => _store.Dosings.SingleOrDefault(d => d.DosingId == dosingId && d.ResidentId == residentId && d.FacilityId == facility.FacilityId);
            var removes = (req.RemoveItems ?? Array.Empty<PlanByResidentSaveRev2RestInDto.PlanSaveByResidentRemoveRev2RestItem>()).Select(x => PlanOf(x.DosingId)).ToArray();
            var memos = updates.Select(x => new { Plan = PlanOf(x.DosingId), x.Memo }).ToArray();

            PlanByResidentSaveRev2RestOutDto Refuse(string message) => new PlanByResidentSaveRev2RestOutDto { IsSuccess = false, UserMessage = message };
            if (FacilityResident(facility, residentId) == null)
            {
                return Refuse("入居者が見つかりません。最新の情報を表示してください。");
            }
            if (removes.Any(d => d == null) || memos.Any(m => m.Plan == null))
            {
                return Refuse("予定が見つかりません。最新の情報を表示してから保存してください。");
            }
            if (removes.Any(d => d.Result != null))
            {
                return Refuse("服薬実績のある予定は削除できません。");
            }
            foreach (var c in creates)
            {
                if (!_store.TakingPoints.Any(t => t.TakingPointId == c.TakingPointId && t.FacilityId == facility.FacilityId && t.PharmacyId == c.PharmacyId))
                {
                    return Refuse("服用時点が見つかりません。最新の情報を表示してください。");
                }
                if (c.PlanDate.Date < DateTime.Today)
                {
                    return Refuse("本日より前の日付には予定を登録できません。");
                }
                if (creates.Count(x => x.TakingPointId == c.TakingPointId && x.PlanDate.Date == c.PlanDate.Date) > 1
                    || _store.Dosings.Any(d => d.ResidentId == residentId && d.TakingPointId == c.TakingPointId && d.PlanDate.Date == c.PlanDate.Date && !removes.Contains(d)))
                {
                    return Refuse("既に登録されている予定があります。最新の情報を表示してから保存してください。");
                }
            }

            _store.Dosings.RemoveAll(d => removes.Contains(d));
            foreach (var m in memos)
            {
                m.Plan.PlanMemo = m.Memo;
            }
            foreach (var c in creates)
            {
                AddPlan(facility.FacilityId, residentId, _store.TakingPoints.Single(t => t.TakingPointId == c.TakingPointId), c.PlanDate.Date, c.Memo);
            }
            return new PlanByResidentSaveRev2RestOutDto { IsSuccess = true };
        }

        /// <summary>
        /// The plan a medication QR names (resident, taking point, day), read on the plan screen. A
        /// plan already there is answered with a notice; a week QR (no day) or a day before today is refused.
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/plans/register/singleQr")]
        private PlanRegisterSingleQrRestOutDto PlanRegisterSingleQr(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinPlanFormIsWrite);
            var req = request.Body<PlanRegisterSingleQrRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var qr = ReadMedicationQr(facility, req.Qr, out var failedReason);
            if (qr == null || qr.Date == null || qr.Date < DateTime.Today)
            {
                var message = qr == null ? failedReason : qr.Date == null ? "週間QRコードでは予定を登録できません。" : "本日より前の日付の予定は登録できません。";
                return new PlanRegisterSingleQrRestOutDto { IsSuccess = false, UserMessage = message };
            }
            var registered = RegisterPlans(facility, qr.Resident, qr.TakingPoint, new[] { qr.Date.Value }, 0, true, request);
            return new PlanRegisterSingleQrRestOutDto
            {
                IsSuccess = true,
                UserMessage = registered == 0 ? "既に登録されている予定です。" : null,
                ResidentRowNo = qr.Resident.RowNo,
                ResidentName = ResidentName(qr.Resident),
                TakeTimingRowNo = qr.TakingPoint.RowNo,
                TakeTimingName = qr.TakingPoint.Name,
                VisibleChange = !qr.TakingPoint.IsVisible,
                PlanDate = qr.Date,
            };
        }

        /// <summary>
        /// The plans from the day of the start QR to the day of the end QR, every IntervalDay+1 days. The
        /// two QRs must name one resident and taking point, and their days must fit the interval and
        /// Quantity.
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/plans/register/blockAuto")]
        private PlanRegisterBlockAutoRestOutDto PlanRegisterBlockAuto(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinBlockPlanFormIsExecute);
            var req = request.Body<PlanRegisterBlockAutoRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var from = ReadMedicationQr(facility, req.FromQr, out var failedReason);
            var to = from == null ? null : ReadMedicationQr(facility, req.ToQr, out failedReason);
            var dates = Array.Empty<DateTime>();
            if (to != null)
            {
                failedReason = from.Resident != to.Resident || from.TakingPoint != to.TakingPoint ? "開始日と終了日のQRコードで入居者または服用時点が異なります。"
                    : from.Date == null || to.Date == null ? "週間QRコードでは一括登録できません。"
                    : TryPlanDates(() => PrescribeCommon.PlanDateHelper.CalcQuantity(from.Date.Value, to.Date.Value, req.IntervalDay) == req.Quantity
                        ? PrescribeCommon.PlanDateHelper.CalcPlanDates(from.Date.Value, req.Quantity, req.IntervalDay)
                        : throw new ArgumentException("服用期間と日数(日分)が一致しません。"), out dates);
            }
            if (failedReason != null)
            {
                return new PlanRegisterBlockAutoRestOutDto { IsSuccess = false, UserMessage = failedReason };
            }
            return new PlanRegisterBlockAutoRestOutDto
            {
                IsSuccess = true,
                UserMessage = BlockRegistered(facility, from, dates, req.IntervalDay, true, request),
                ResidentRowNo = from.Resident.RowNo,
                ResidentName = ResidentName(from.Resident),
                TakeTimingRowNo = from.TakingPoint.RowNo,
                TakeTimingName = from.TakingPoint.Name,
                VisibleChange = !from.TakingPoint.IsVisible,
            };
        }

        /// <summary>The plans of Quantity days from the day of the start QR, every IntervalDay+1 days.</summary>
        [Route("POST", Api + "facilities/{facilityId}/plans/register/blockSemiAuto")]
        private PlanRegisterBlockSemiAutoRestOutDto PlanRegisterBlockSemiAuto(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinBlockPlanFormIsExecute);
            var req = request.Body<PlanRegisterBlockSemiAutoRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var from = ReadMedicationQr(facility, req.FromQr, out var failedReason);
            var dates = Array.Empty<DateTime>();
            if (from != null)
            {
                failedReason = from.Date == null ? "週間QRコードでは一括登録できません。"
                    : TryPlanDates(() => PrescribeCommon.PlanDateHelper.CalcPlanDates(from.Date.Value, req.Quantity, req.IntervalDay), out dates);
            }
            if (failedReason != null)
            {
                return new PlanRegisterBlockSemiAutoRestOutDto { IsSuccess = false, UserMessage = failedReason };
            }
            return new PlanRegisterBlockSemiAutoRestOutDto
            {
                IsSuccess = true,
                UserMessage = BlockRegistered(facility, from, dates, req.IntervalDay, true, request),
                ResidentRowNo = from.Resident.RowNo,
                ResidentName = ResidentName(from.Resident),
                TakeTimingRowNo = from.TakingPoint.RowNo,
                TakeTimingName = from.TakingPoint.Name,
                VisibleChange = !from.TakingPoint.IsVisible,
            };
        }

        /// <summary>The plans of Quantity days from FromDate, every IntervalDay+1 days, of the chosen resident and taking point.</summary>
        [Route("POST", Api + "facilities/{facilityId}/plans/register/blockManual")]
        private PlanRegisterBlockManualRestOutDto PlanRegisterBlockManual(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinBlockPlanFormIsExecute);
            var req = request.Body<PlanRegisterBlockManualRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            if (!IsPlanTarget(facility, req.ResidentId, req.TakeTimingId))
            {
                return new PlanRegisterBlockManualRestOutDto { IsSuccess = false, UserMessage = "入居者または服用時点が見つかりません。最新の情報を表示してください。" };
            }
            var failedReason = TryPlanDates(() => PrescribeCommon.PlanDateHelper.CalcPlanDates(req.FromDate.Date, req.Quantity, req.IntervalDay), out var dates);
            if (failedReason != null)
            {
                return new PlanRegisterBlockManualRestOutDto { IsSuccess = false, UserMessage = failedReason };
            }
            var target = new MedicationQrTarget
            {
                Resident = _store.Residents.Single(r => r.ResidentId == req.ResidentId),
                TakingPoint = _store.TakingPoints.Single(t => t.TakingPointId == req.TakeTimingId),
            };
            return new PlanRegisterBlockManualRestOutDto
            {
                IsSuccess = true,
                UserMessage = BlockRegistered(facility, target, dates, req.IntervalDay, false, request),
                ResidentRowNo = target.Resident.RowNo,
                ResidentName = ResidentName(target.Resident),
                TakeTimingRowNo = target.TakingPoint.RowNo,
                TakeTimingName = target.TakingPoint.Name,
                VisibleChange = !target.TakingPoint.IsVisible,
            };
        }

        /// <summary>The taking points a manual block registration may choose: those of the plan grid (time set).</summary>
        [Route("GET", Api + "facilities/{facilityId}/plans/register/blockManual/takeTimings")]
        private PlanRegisterBlockLoadTakeTimingsRestOutDto PlanRegisterBlockTakeTimings(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinBlockPlanFormIsExecute);
            return new PlanRegisterBlockLoadTakeTimingsRestOutDto
            {
                TakeTimings = _store.TakingPoints
                    .Where(t => t.FacilityId == facility.FacilityId && t.TimeSettingKind == DosingTimeSettingKind.TimeSet)
                    .OrderBy(t => t.SortOrder)
                    .Select(t => new PlanRegisterBlockLoadTakeTimingsRestOutDto.PlanRegisterBlockLoadTakeTimingsRestItem
                    {
                        TakeTimingRowNo = t.RowNo,
                        TakeTimingId = t.TakingPointId,
                        TakeTimingName = t.Name,
                        PharmacyName = _store.FindPharmacy(t.PharmacyId)?.PharmacyName,
                    })
                    .ToArray(),
            };
        }

        /// <summary>The registrations of the facility made from fromDate to toDate (query yyyy/MM/dd, both days included).</summary>
        [Route("GET", Api + "facilities/{facilityId}/plans/registerHistories")]
        private PlanRegisterHistoryLoadRestOutDto PlanRegisterHistories(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinPlanHistoryFormIsRead);
            var from = PlanQueryDate(request, "fromDate");
            var to = PlanQueryDate(request, "toDate");
            var area = _store.FindArea(facility.AreaCode);
            return new PlanRegisterHistoryLoadRestOutDto
            {
                IsSuccess = true,
                Histories = _store.PlanRegisterHistories
                    .Where(h => h.FacilityId == facility.FacilityId && h.RegisterDate.Date >= from && h.RegisterDate.Date <= to)
                    .Select(h => new { History = h, Resident = _store.Residents.Single(r => r.ResidentId == h.ResidentId), TakingPoint = _store.TakingPoints.Single(t => t.TakingPointId == h.TakingPointId) })
                    .Select(x => new PlanRegisterHistoryLoadRestOutDto.PlanRegisterHistoryLoadRestItem
                    {
                        LogRowNo = x.History.LogRowNo,
                        AreaCode = facility.AreaCode,
                        AreaName = area?.AreaName,
                        FacilityCode = facility.FacilityCode,
                        FacilityName = facility.FacilityName,
                        TakeTimingRowNo = x.TakingPoint.RowNo,
                        TakeTimingName = x.TakingPoint.Name,
                        FromDate = x.History.FromDate,
                        ToDate = x.History.ToDate,
                        ResidentRowNo = x.Resident.RowNo,
                        ResidentName = ResidentName(x.Resident),
                        RegisterAccountLoginId = x.History.RegisterAccountLoginId,
                        IntervalDay = x.History.IntervalDay,
                        RegisterDate = x.History.RegisterDate,
                        RegisterKind = x.History.RegisterKind,
                    })
                    .ToArray(),
            };
        }

        /// <summary>The plans of the facility from "from" to "to", one item per resident and taking point that has any.</summary>
        [Route("GET", Api + "facilities/{facilityId}/plans/view/load")]
        private PlanByFacilityViewRestResponseDto PlanByFacilityViewLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinPlanHistoryFormAllPlanViewIsRead);
            var from = PlanQueryDate(request, "from");
            var to = PlanQueryDate(request, "to");
            return new PlanByFacilityViewRestResponseDto
            {
                TimingPlans = _store.Dosings
                    .Where(d => d.FacilityId == facility.FacilityId && d.PlanDate.Date >= from && d.PlanDate.Date <= to)
                    .GroupBy(d => new { d.ResidentId, d.TakingPointId })
                    .Select(g => new { Plans = g.ToArray(), Resident = _store.Residents.Single(r => r.ResidentId == g.Key.ResidentId), TakingPoint = _store.TakingPoints.Single(t => t.TakingPointId == g.Key.TakingPointId) })
                    .Where(x => x.Resident.IsAlive)
                    .Select(x => new PlanByFacilityViewRestResponseDto.PlanByFacilityTimingItem
                    {
                        ResidentRowNo = x.Resident.RowNo,
                        ResidentId = x.Resident.ResidentId,
                        ResidentName = ResidentName(x.Resident),
                        ResidentNamePhonetic = x.Resident.LastNamePhonetic + " " + x.Resident.FirstNamePhonetic,
                        Room = x.Resident.Room,
                        TakeTimingRowNo = x.TakingPoint.RowNo,
                        TakeTimingId = x.TakingPoint.TakingPointId,
                        TakeTimingName = x.TakingPoint.Name,
                        PharmacyName = _store.FindPharmacy(x.TakingPoint.PharmacyId)?.PharmacyName,
                        PharmacySortOrder = _store.FindPharmacy(x.TakingPoint.PharmacyId)?.Order ?? 0,
                        TakeTimingSortOrder = x.TakingPoint.SortOrder,
                        Plans = x.Plans.OrderBy(d => d.PlanDate).Select(d => new PlanByFacilityViewRestResponseDto.PlanByFacilityPlanItem { PlanId = d.DosingId, PlanRowNo = d.RowNo, PlanDate = d.PlanDate.Date }).ToArray(),
                    })
                    .ToArray(),
            };
        }

        /// <summary>The facility's 頓服 taking points (interval set), whose packet labels the plan screen prints.</summary>
        [Route("GET", Api + "facilities/{facilityId}/plans/residents/trigger/potions")]
        private PlanByResidentPotionsRestOutDto PlanByResidentPotions(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinPlanFormIsRead);
            return new PlanByResidentPotionsRestOutDto
            {
                Potions = _store.TakingPoints
                    .Where(t => t.FacilityId == facility.FacilityId && t.TimeSettingKind == DosingTimeSettingKind.IntervalSet)
                    .OrderBy(t => t.SortOrder)
                    .Select(PlanTakeTiming)
                    .ToArray(),
            };
        }

        /// <summary>One taking point of the facility as a row of the plan screen.</summary>
        [Route("GET", Api + "facilities/{facilityId}/plans/residents/takingPoints/{takingPointId}/trigger/takingPoint")]
        private PlanByResidentTakingPointRestOutDto PlanByResidentTakingPoint(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinPlanFormIsRead);
            var takingPointId = PathGuid(request, "takingPointId");
            var takingPoint = _store.TakingPoints.SingleOrDefault(t => t.TakingPointId == takingPointId && t.FacilityId == facility.FacilityId)
                ?? throw new BffException(HttpStatusCode.NotFound, "服用時点が見つかりません。");
            return new PlanByResidentTakingPointRestOutDto { TakingPoint = PlanTakeTiming(takingPoint) };
        }

        /// <summary>The resident's patient codes of the asked pharmacies and machines; one without a code is left out.</summary>
        [Route("POST", Api + "facilities/{facilityId}/plans/residents/{residentId}/trigger/printPatientCodes")]
        private PlanByResidentPrintPatientCodesRestOutDto PlanByResidentPrintPatientCodes(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinPlanFormQrPrint);
            var residentId = PathGuid(request, "residentId");
            if (!_store.Residents.Any(r => r.ResidentId == residentId && r.FacilityId == facility.FacilityId))
            {
                throw new BffException(HttpStatusCode.NotFound, "入居者が見つかりません。");
            }
            var req = request.Body<PlanByResidentPrintPatientCodesRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            return new PlanByResidentPrintPatientCodesRestOutDto
            {
                Items = (req.Items ?? Array.Empty<PlanByResidentPrintPatientCodesRestInItem>())
                    .Select(i => new { Item = i, Code = _store.PatientCodes.SingleOrDefault(c => c.ResidentId == residentId && c.PharmacyId == i.PharmacyId && c.MachineCode == i.MachineCode) })
                    .Where(x => x.Code != null)
                    .Select(x => new PlanByResidentPrintPatientCodesRestOutItem { PharmacyId = x.Item.PharmacyId, MachineCode = x.Item.MachineCode, PatientCode = x.Code.Code })
                    .ToArray(),
            };
        }

        private static string ResidentName(Resident resident) => resident.LastName + " " + resident.FirstName;

        /// <summary>Whether the resident (alive) and the taking point are both the facility's.</summary>
        private bool IsPlanTarget(Facility facility, Guid residentId, Guid takingPointId)
        {
            return FacilityResident(facility, residentId) != null
                && _store.TakingPoints.Any(t => t.TakingPointId == takingPointId && t.FacilityId == facility.FacilityId);
        }

        /// <summary>A new plan of the resident on the day of the taking point.</summary>
        private Dosing AddPlan(Guid facilityId, Guid residentId, TakingPoint takingPoint, DateTime date, string memo)
        {
            var plan = new Dosing
            {
                RowNo = _store.Dosings.Select(d => d.RowNo).DefaultIfEmpty(0).Max() + 1,
                DosingId = Guid.NewGuid(),
                FacilityId = facilityId,
                ResidentId = residentId,
                PharmacyId = takingPoint.PharmacyId,
                TakingPointId = takingPoint.TakingPointId,
                PlanDate = DateTime.SpecifyKind(date.Date, DateTimeKind.Unspecified),
                PlanMemo = string.IsNullOrEmpty(memo) ? null : memo,
            };
            _store.Dosings.Add(plan);
            return plan;
        }

        /// <summary>The days of a block registration, or the reason PlanDateHelper gives why there are none.</summary>
        private static string TryPlanDates(Func<System.Collections.Generic.IEnumerable<DateTime>> calc, out DateTime[] dates)
        {
            try
            {
                dates = calc().ToArray();
                return null;
            }
            catch (ArgumentException ex)
            {
                dates = Array.Empty<DateTime>();
                return ex.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None)[0];
            }
        }

        /// <summary>Registers the days of a block registration; the notice names the days that were already planned.</summary>
        private string BlockRegistered(Facility facility, MedicationQrTarget target, DateTime[] dates, int intervalDay, bool fromQr, BffRequest request)
        {
            var registered = RegisterPlans(facility, target.Resident, target.TakingPoint, dates, intervalDay, fromQr, request);
            return registered == dates.Length ? null : $"登録済みの{dates.Length - registered}日分を除いて登録しました。";
        }

        /// <summary>Adds the plans of the days not yet planned and logs a registration that added any; the count of plans added.</summary>
        private int RegisterPlans(Facility facility, Resident resident, TakingPoint takingPoint, DateTime[] dates, int intervalDay, bool fromQr, BffRequest request)
        {
            var added = dates
                .Where(date => !_store.Dosings.Any(d => d.ResidentId == resident.ResidentId && d.TakingPointId == takingPoint.TakingPointId && d.PlanDate.Date == date))
                .Select(date => AddPlan(facility.FacilityId, resident.ResidentId, takingPoint, date, null))
                .Count();
            if (added == 0)
            {
                return 0;
            }
            _store.PlanRegisterHistories.Add(new PlanRegisterHistory
            {
                LogRowNo = _store.PlanRegisterHistories.Select(h => h.LogRowNo).DefaultIfEmpty(0).Max() + 1,
                FacilityId = facility.FacilityId,
                ResidentId = resident.ResidentId,
                TakingPointId = takingPoint.TakingPointId,
                FromDate = dates.Min(),
                ToDate = dates.Max(),
                IntervalDay = intervalDay,
                RegisterDate = DateTime.Now,
                RegisterKind = fromQr,
                RegisterAccountLoginId = request.Account.LoginId,
            });
            return added;
        }

        /// <summary>
        /// What a medication QR of the plan screen's labels names: "kind,pharmacy code,machine,code,
        /// yyyyMMdd,dosing kind", the code a patient code (kind 3) or the resident's own id (kind 4), the
        /// day 99991231 on a week QR. Null, with the reason, when it names nothing of the facility.
        /// </summary>
        private MedicationQrTarget ReadMedicationQr(Facility facility, string qr, out string failedReason)
        {
            var parts = (qr ?? string.Empty).Split(',');
            failedReason = "服薬予定のQRコードではありません。";
            if (parts.Length != 6 || (parts[0] != "3" && parts[0] != "4")
                || !DateTime.TryParseExact(parts[4], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
            {
                return null;
            }
            var pharmacy = _store.Pharmacies.SingleOrDefault(p => p.PharmacyCode == parts[1] && p.IsAlive);
            var takingPoint = _store.TakingPoints.FirstOrDefault(t => t.FacilityId == facility.FacilityId && t.PharmacyId == pharmacy?.PharmacyId && t.HighPriorityMachineId == parts[2] && t.HighPriorityDosingKind == parts[5]);
            var residentId = parts[0] == "4"
                ? _store.Residents.FirstOrDefault(r => r.FacilityId == facility.FacilityId && r.LocalId == parts[3])?.ResidentId
                : _store.PatientCodes.FirstOrDefault(c => c.PharmacyId == pharmacy?.PharmacyId && c.MachineCode == parts[2] && c.Code == parts[3])?.ResidentId;
            var resident = FacilityResident(facility, residentId ?? Guid.Empty);
            if (takingPoint == null || resident == null)
            {
                failedReason = takingPoint == null ? "QRコードの服用時点はこの施設にありません。" : "QRコードの入居者はこの施設にいません。";
                return null;
            }
            failedReason = null;
            return new MedicationQrTarget { Resident = resident, TakingPoint = takingPoint, Date = date.Year == 9999 ? (DateTime?)null : date };
        }

        private sealed class MedicationQrTarget
        {
            public Resident Resident { get; set; }

            public TakingPoint TakingPoint { get; set; }

            /// <summary>The day of the plan; null on a week QR.</summary>
            public DateTime? Date { get; set; }
        }
    }
}
