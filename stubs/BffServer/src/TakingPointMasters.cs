// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The taking point master screen (服薬時間設定) and what hangs on it (PharmacyMasterRepository): save,
// remove and create of a facility's taking points, the codes each packing machine prints for them,
// their CSV, the facilities a pharmacy serves and the residents a pharmacy may see.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class Store
    {
        /// <summary>The codes (服用時点コード) a packing machine prints for a taking point.</summary>
        public List<TakingPointCode> TakingPointCodes { get; set; } = new List<TakingPointCode>();

        /// <summary>The facilities each pharmacy serves (薬局割当事業所).</summary>
        public List<PharmacyFacilityAllocation> PharmacyFacilityAllocations { get; set; } = new List<PharmacyFacilityAllocation>();

        /// <summary>The residents each pharmacy may see (薬局表示設定).</summary>
        public List<ApprovedPharmacyResident> ApprovedPharmacyResidents { get; set; } = new List<ApprovedPharmacyResident>();

        /// <summary>The pharmacies that serve the facility, in their order.</summary>
        public IEnumerable<Pharmacy> PharmaciesOf(Guid facilityId)
        {
            return Pharmacies
                .Where(p => p.IsAlive && PharmacyFacilityAllocations.Any(a => a.PharmacyId == p.PharmacyId && a.FacilityId == facilityId))
                .OrderBy(p => p.Order).ThenBy(p => p.RowNo);
        }

        public IEnumerable<TakingPointCode> CodesOf(TakingPoint takingPoint)
        {
            return TakingPointCodes.Where(c => c.TakingPointId == takingPoint.TakingPointId);
        }

        /// <summary>The machine of the pharmacy; null when it has none of that id.</summary>
        public PackagingMachine FindMachine(Pharmacy pharmacy, Guid machineId)
        {
            return pharmacy?.Machines.SingleOrDefault(m => m.MachineId == machineId);
        }

        /// <summary>"0001[M01], 0003[M02]": the taking point's codes with the machine that prints each.</summary>
        public string CodeSummaryOf(TakingPoint takingPoint)
        {
            var machines = Pharmacies.SelectMany(p => p.Machines).ToArray();
            return string.Join(", ", CodesOf(takingPoint)
                .Select(c => new { c.Code, Machine = machines.SingleOrDefault(m => m.MachineId == c.MachineId)?.MachineCode })
                .OrderBy(c => c.Machine).ThenBy(c => c.Code)
                .Select(c => $"{c.Code}[{c.Machine}]"));
        }

        /// <summary>
        /// Gives the code to the taking point on the machine; the first code a taking point gets is
        /// also the one the plan screen packs it with.
        /// </summary>
        public void AddCode(TakingPoint takingPoint, PackagingMachine machine, string code, string aliasName)
        {
            TakingPointCodes.Add(new TakingPointCode { TakingPointId = takingPoint.TakingPointId, MachineId = machine.MachineId, Code = code, AliasName = aliasName ?? string.Empty });
            if (takingPoint.HighPriorityMachineId == null)
            {
                takingPoint.HighPriorityMachineId = machine.MachineCode;
                takingPoint.HighPriorityDosingKind = code;
            }
        }
    }

    internal sealed partial class TakingPoint
    {
        /// <summary>The 服用タイミング (グループ) the taking point is allocated to; null when none.</summary>
        public Guid? TimingId { get; set; }
    }

    internal sealed class TakingPointCode
    {
        public Guid TakingPointId { get; set; }

        public Guid MachineId { get; set; }

        /// <summary>Four digits, 0000 to 9999.</summary>
        public string Code { get; set; }

        /// <summary>The name printed with the code (facilities that allow several codes a machine).</summary>
        public string AliasName { get; set; }
    }

    internal sealed class PharmacyFacilityAllocation
    {
        public Guid PharmacyId { get; set; }

        public Guid FacilityId { get; set; }

        /// <summary>True when the pharmacy sees only the residents approved for it.</summary>
        public bool ResidentFilter { get; set; }
    }

    internal sealed class ApprovedPharmacyResident
    {
        public Guid PharmacyId { get; set; }

        public Guid ResidentId { get; set; }
    }

    internal sealed partial class BffServer
    {
        private static readonly Regex TakingPointCodePattern = new Regex("^[0-9]{4}$");

        /// <summary>The pharmacies the facility's taking points may belong to (the screen's pharmacy filter).</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/takingPoints/trigger/initialize")]
        private TakingPointMasterSettingsInitializeRestOutDto TakingPointMastersInitialize(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingTimeKindBaseMasterFormIsRead);
            return new TakingPointMasterSettingsInitializeRestOutDto
            {
                AllowPharmacies = _store.PharmaciesOf(facility.FacilityId)
                    .Select(p => new PharmacySharedRestItem { PharmacyRowNo = p.RowNo, PharmacyId = p.PharmacyId, PharmacyCode = p.PharmacyCode, PharmacyName = p.PharmacyName })
                    .ToArray(),
            };
        }

        /// <summary>Stores the edited rows of the list; nothing is stored when one of them is refused.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/masters/takingPoints/trigger/save")]
        private TakingPointMasterSettingsSaveRestOutDto TakingPointMastersSave(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingTimeKindBaseMasterFormIsWrite);
            var items = request.Body<TakingPointMasterSettingsSaveRestInDto>()?.Items ?? throw new BffException(HttpStatusCode.BadRequest);
            var changes = new List<(TakingPoint TakingPoint, TakingPointMasterSettingsSaveRestInDto.TakingPointMasterSettingsSaveUpdateRestItem Item)>();
            foreach (var item in items)
            {
                var takingPoint = FacilityTakingPoint(facility, item.Id);
                var refused = takingPoint == null ? "服用時点が見つかりません。" : CheckTakingPoint(item.Name, takingPoint.TimeSettingKind, item.From, item.To, item.Interval);
                if (refused != null)
                {
                    return new TakingPointMasterSettingsSaveRestOutDto { IsSuccess = false, UserMessage = $"[{item.Name}] {refused}" };
                }
                changes.Add((takingPoint, item));
            }
            var names = _store.TakingPoints
                .Where(t => t.FacilityId == facility.FacilityId)
                .Select(t => new { t.PharmacyId, Name = changes.Where(c => c.TakingPoint == t).Select(c => c.Item.Name.Trim()).DefaultIfEmpty(t.Name).First() });
            var twice = names.GroupBy(n => n).FirstOrDefault(g => g.Count() > 1);
            if (twice != null)
            {
                return new TakingPointMasterSettingsSaveRestOutDto { IsSuccess = false, UserMessage = $"服用時点名称[{twice.Key.Name}]は既に登録されています。" };
            }

            foreach (var (takingPoint, item) in changes)
            {
                takingPoint.Name = item.Name.Trim();
                SetTimes(takingPoint, item.From, item.To, item.Interval);
                takingPoint.BarColor = item.Color;
                takingPoint.IsVisible = item.Visible;
                takingPoint.SortOrder = item.Order;
            }
            return new TakingPointMasterSettingsSaveRestOutDto { IsSuccess = true };
        }

        /// <summary>Removes the taking points and their codes; one that a plan uses stays, and then none is removed.</summary>
        [Route("DELETE", Api + "facilities/{facilityId}/masters/takingPoints/trigger/removes")]
        private TakingPointMasterSettingsRemovesRestOutDto TakingPointMastersRemoves(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingTimeKindBaseMasterFormIsWrite);
            var ids = request.Body<TakingPointMasterSettingsRemovesRestInDto>()?.Ids ?? throw new BffException(HttpStatusCode.BadRequest);
            var targets = ids.Select(id => FacilityTakingPoint(facility, id)).ToArray();
            if (targets.Any(t => t == null))
            {
                return new TakingPointMasterSettingsRemovesRestOutDto { IsSuccess = false, UserMessage = "服用時点が見つかりません。" };
            }
            var used = targets.FirstOrDefault(t => _store.Dosings.Any(d => d.TakingPointId == t.TakingPointId));
            if (used != null)
            {
                return new TakingPointMasterSettingsRemovesRestOutDto { IsSuccess = false, UserMessage = $"服用時点[{used.Name}]は服薬予定で使用されているため削除できません。" };
            }
            foreach (var target in targets)
            {
                _store.TakingPoints.Remove(target);
                _store.TakingPointCodes.RemoveAll(c => c.TakingPointId == target.TakingPointId);
            }
            return new TakingPointMasterSettingsRemovesRestOutDto { IsSuccess = true };
        }

        /// <summary>What the create dialog offers: the facility's pharmacies with their machines, and its timings.</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/takingPoints/trigger/createInitialize")]
        private TakingPointCreateInitializeRestOutDto TakingPointCreateInitialize(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingTimeKindBaseMasterFormIsWrite);
            return new TakingPointCreateInitializeRestOutDto
            {
                ManyCodeSupport = facility.ManyCodeAllocationSupport,
                Pharmacies = _store.PharmaciesOf(facility.FacilityId).Select(p => new TakingPointCreateInitializeRestOutDto.TakingPointCreateInitializePharmacyItem
                {
                    Id = p.PharmacyId,
                    Code = p.PharmacyCode,
                    Name = p.PharmacyName,
                    Machines = p.Machines.Select(m => new TakingPointCreateInitializeRestOutDto.TakingPointCreateInitializeMachineItem { Id = m.MachineId, Code = m.MachineCode, Remarks = m.Remarks }).ToArray(),
                }).ToArray(),
                Timings = _store.TimingsOf(facility.FacilityId)
                    .Select((t, i) => new TakingPointCreateInitializeRestOutDto.TakingPointCreateInitializeTimingItem { Id = t.TimingId, Name = t.Name, Order = i + 1 })
                    .ToArray(),
            };
        }

        /// <summary>Creates a taking point of a pharmacy that serves the facility, with the codes of its machines.</summary>
        [Route("POST", Api + "facilities/{facilityId}/masters/takingPoints/trigger/create")]
        private TakingPointMasterCreateRestOutDto TakingPointCreate(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingTimeKindBaseMasterFormIsWrite);
            var req = request.Body<TakingPointMasterCreateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            TakingPointMasterCreateRestOutDto Refuse(string message) => new TakingPointMasterCreateRestOutDto { IsSuccess = false, UserMessage = message };

            var pharmacy = _store.PharmaciesOf(facility.FacilityId).SingleOrDefault(p => p.PharmacyId == req.PharmacyId);
            if (pharmacy == null)
            {
                return Refuse("薬局が見つかりません。");
            }
            var refused = CheckTakingPoint(req.Name, req.Kind, req.From, req.To, req.Interval) ?? CheckNewName(facility, pharmacy, req.Name);
            if (refused != null)
            {
                return Refuse(refused);
            }
            if (req.TimingId != null && _store.TimingsOf(facility.FacilityId).All(t => t.TimingId != req.TimingId))
            {
                return Refuse("服用タイミングが見つかりません。");
            }
            var codes = req.Codes ?? Array.Empty<TakingPointMasterCreateRestInDto.TakeTimingMasterCreateCodeRestItem>();
            if (!facility.ManyCodeAllocationSupport && codes.GroupBy(c => c.MachineId).Any(g => g.Count() > 1))
            {
                return Refuse("1台の分包機に割り当てられる服用時点コードは1つです。");
            }
            foreach (var code in codes)
            {
                refused = CheckCode(facility, pharmacy, null, code.MachineId, code.Code);
                if (refused != null)
                {
                    return Refuse(refused);
                }
            }

            var takingPoint = new TakingPoint
            {
                RowNo = _store.TakingPoints.Select(t => t.RowNo).DefaultIfEmpty(0).Max() + 1,
                TakingPointId = Guid.NewGuid(),
                FacilityId = facility.FacilityId,
                PharmacyId = pharmacy.PharmacyId,
                Name = req.Name.Trim(),
                TimeSettingKind = req.Kind,
                SortOrder = req.SortOrder ?? _store.TakingPoints.Where(t => t.FacilityId == facility.FacilityId).Select(t => t.SortOrder).DefaultIfEmpty(0).Max() + 1,
                BarColor = req.Color,
                IsVisible = req.Visible,
                TimingId = req.TimingId,
            };
            SetTimes(takingPoint, req.From, req.To, req.Interval);
            _store.TakingPoints.Add(takingPoint);
            foreach (var code in codes)
            {
                _store.AddCode(takingPoint, _store.FindMachine(pharmacy, code.MachineId), code.Code, code.Alias);
            }
            return new TakingPointMasterCreateRestOutDto { IsSuccess = true, NewId = takingPoint.TakingPointId };
        }

        /// <summary>
        /// The facility's taking points as CSV rows: one for each code, one without machine and code
        /// for a taking point that has none.
        /// </summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/takeTimings/trigger/export")]
        private TakingPointMasterExportRestOutDto TakingPointsExport(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingTimeKindBaseMasterFormIsWrite);
            var machines = _store.Pharmacies.SelectMany(p => p.Machines).ToArray();
            return new TakingPointMasterExportRestOutDto
            {
                Items = _store.TakingPoints
                    .Where(t => t.FacilityId == facility.FacilityId)
                    .OrderBy(t => t.SortOrder).ThenBy(t => t.RowNo)
                    .SelectMany(t => _store.CodesOf(t).Select(c => new { Machine = machines.SingleOrDefault(m => m.MachineId == c.MachineId)?.MachineCode, c.Code }).OrderBy(c => c.Machine)
                        .DefaultIfEmpty(new { Machine = string.Empty, Code = string.Empty })
                        .Select(c => new TakingPointMasterExportRestOutDto.TakingPointMasterExportRestItem
                        {
                            PharmacyCode = _store.FindPharmacy(t.PharmacyId)?.PharmacyCode,
                            MachineCode = c.Machine,
                            TakeTimingCode = c.Code,
                            TakeTimingName = t.Name,
                            TimeSettingKind = t.TimeSettingKind,
                            TimeFrom = t.From,
                            TimeTo = t.To,
                            IntervalHour = t.Interval,
                            SortOrder = t.SortOrder,
                            IsVisible = t.IsVisible,
                            BarColor = t.BarColor,
                        }))
                    .ToArray(),
            };
        }

        /// <summary>
        /// Takes the CSV rows: a row names its taking point by pharmacy and name, which is updated or
        /// created, and gives it the row's code on the row's machine. A refused row refuses them all.
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/masters/takeTimings/trigger/csv")]
        private TakeTimingMasterCsvImportRestOutDto TakingPointsCsvImport(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingTimeKindFormCsvImportIsExecute);
            var rows = request.Body<TakeTimingMasterCsvImportRestInDto>()?.Items ?? throw new BffException(HttpStatusCode.BadRequest);
            var pharmacies = _store.PharmaciesOf(facility.FacilityId).ToArray();
            var errors = new List<string>();
            foreach (var row in rows)
            {
                var pharmacy = pharmacies.SingleOrDefault(p => p.PharmacyCode == row.PharmacyCode);
                var refused = pharmacy == null ? $"薬局コード[{row.PharmacyCode}]の薬局はこの施設にありません。"
                    : CheckTakingPoint(row.TakeTimingName, row.TimeSettingKind, row.TimeFrom, row.TimeTo, row.IntervalHour);
                if (refused == null && !string.IsNullOrEmpty(row.MachineCode + row.TakeTimingCode))
                {
                    var machine = pharmacy.Machines.SingleOrDefault(m => m.MachineCode == row.MachineCode);
                    var owner = _store.TakingPoints.SingleOrDefault(t => t.FacilityId == facility.FacilityId && t.PharmacyId == pharmacy.PharmacyId && t.Name == row.TakeTimingName?.Trim());
                    refused = machine == null ? $"分包機[{row.MachineCode}]は薬局[{pharmacy.PharmacyCode}]にありません。"
                        : owner != null && _store.CodesOf(owner).Any(c => c.MachineId == machine.MachineId && c.Code == row.TakeTimingCode) ? null
                        : CheckCode(facility, pharmacy, owner, machine.MachineId, row.TakeTimingCode)
                        ?? (rows.Any(r => r != row && r.PharmacyCode == row.PharmacyCode && r.MachineCode == row.MachineCode && r.TakeTimingCode == row.TakeTimingCode && r.TakeTimingName != row.TakeTimingName)
                            ? $"分包機[{row.MachineCode}]の服用時点コード[{row.TakeTimingCode}]が他の行にもあります。" : null);
                }
                if (refused != null)
                {
                    errors.Add($"{row.CsvLineNumber}行目: {refused}");
                }
            }
            if (errors.Any())
            {
                return new TakeTimingMasterCsvImportRestOutDto(false, string.Join(Environment.NewLine, errors));
            }

            foreach (var row in rows)
            {
                var pharmacy = pharmacies.Single(p => p.PharmacyCode == row.PharmacyCode);
                var name = row.TakeTimingName.Trim();
                var takingPoint = _store.TakingPoints.SingleOrDefault(t => t.FacilityId == facility.FacilityId && t.PharmacyId == pharmacy.PharmacyId && t.Name == name);
                if (takingPoint == null)
                {
                    takingPoint = new TakingPoint
                    {
                        RowNo = _store.TakingPoints.Select(t => t.RowNo).DefaultIfEmpty(0).Max() + 1,
                        TakingPointId = Guid.NewGuid(),
                        FacilityId = facility.FacilityId,
                        PharmacyId = pharmacy.PharmacyId,
                        Name = name,
                    };
                    _store.TakingPoints.Add(takingPoint);
                }
                takingPoint.TimeSettingKind = row.TimeSettingKind;
                SetTimes(takingPoint, row.TimeFrom, row.TimeTo, row.IntervalHour);
                takingPoint.SortOrder = row.SortOrder;
                takingPoint.IsVisible = row.IsVisible;
                takingPoint.BarColor = row.BarColor ?? takingPoint.BarColor;
                var machine = pharmacy.Machines.SingleOrDefault(m => m.MachineCode == row.MachineCode);
                if (machine != null && !_store.CodesOf(takingPoint).Any(c => c.MachineId == machine.MachineId && c.Code == row.TakeTimingCode))
                {
                    _store.AddCode(takingPoint, machine, row.TakeTimingCode, null);
                }
            }
            return new TakeTimingMasterCsvImportRestOutDto(true, null);
        }

        /// <summary>The pharmacies that serve the resident's facility, with whether each may see the resident.</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/approvedPharmacyResidents/settings/trigger/loadRev2")]
        private ApprovedResidentSettingsLoadRev2RestOutDto ApprovedResidentSettingsLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinResidentBaseMasterFormIsRead);
            var resident = FacilityResident(facility, Guid.TryParse(request.Query["residentId"], out var residentId) ? residentId : Guid.Empty)
                ?? throw new BffException(HttpStatusCode.NotFound, "入居者が見つかりません。");
            return new ApprovedResidentSettingsLoadRev2RestOutDto
            {
                Settings = _store.PharmaciesOf(facility.FacilityId).Select(p => new ApprovedResidentSettingsLoadRev2RestOutDto.ApprovedResidentSettingsLoadRestItem
                {
                    PharmacyId = p.PharmacyId,
                    PharmacyCode = p.PharmacyCode,
                    PharmacyName = p.PharmacyName,
                    IsAllow = _store.ApprovedPharmacyResidents.Any(a => a.PharmacyId == p.PharmacyId && a.ResidentId == resident.ResidentId),
                }).ToArray(),
            };
        }

        [Route("PUT", Api + "facilities/{facilityId}/masters/approvedPharmacyResidents/settings/trigger/saveRev2")]
        private ApprovedResidentSettingsSaveRev2RestOutDto ApprovedResidentSettingsSave(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinResidentBaseMasterFormIsWrite);
            var settings = request.Body<ApprovedResidentSettingsSaveRev2RestInDto>()?.Settings ?? throw new BffException(HttpStatusCode.BadRequest);
            if (settings.Any(s => FacilityResident(facility, s.ResidentId) == null || _store.PharmaciesOf(facility.FacilityId).All(p => p.PharmacyId != s.PharmacyId)))
            {
                return new ApprovedResidentSettingsSaveRev2RestOutDto { IsSuccess = false, UserMessage = "入居者または薬局が見つかりません。" };
            }
            foreach (var s in settings)
            {
                _store.ApprovedPharmacyResidents.RemoveAll(a => a.PharmacyId == s.PharmacyId && a.ResidentId == s.ResidentId);
                if (s.IsAllow)
                {
                    _store.ApprovedPharmacyResidents.Add(new ApprovedPharmacyResident { PharmacyId = s.PharmacyId, ResidentId = s.ResidentId });
                }
            }
            return new ApprovedResidentSettingsSaveRev2RestOutDto { IsSuccess = true };
        }

        /// <summary>The codes of the taking point on each machine of its pharmacy; a machine without one gives a row without code.</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/takingPointCodes/settings/trigger/reFlesh")]
        private TakingPointCodeSettingsAllocationRestOutDto TakingPointCodesLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingTimeKindBaseMasterFormIsRead);
            Guid QueryGuid(string name) => Guid.TryParse(request.Query[name], out var id) ? id : throw new BffException(HttpStatusCode.BadRequest);
            var takingPoint = FacilityTakingPoint(facility, QueryGuid("takingPointId"));
            var pharmacy = _store.FindPharmacy(QueryGuid("pharmacyId"));
            if (takingPoint == null || pharmacy == null || takingPoint.PharmacyId != pharmacy.PharmacyId)
            {
                throw new BffException(HttpStatusCode.NotFound, "服用時点が見つかりません。");
            }
            var codes = _store.CodesOf(takingPoint).ToArray();
            return new TakingPointCodeSettingsAllocationRestOutDto
            {
                PharmacyId = pharmacy.PharmacyId,
                PharmacyCode = pharmacy.PharmacyCode,
                PharmacyName = pharmacy.PharmacyName,
                Allocations = pharmacy.Machines.SelectMany(m => codes.Where(c => c.MachineId == m.MachineId)
                    .Select(c => new TakingPointCodeSettingsAllocationRestOutDto.TakingPointCodeSettingsAllocationRestItem { MachineId = m.MachineId, MachineCode = m.MachineCode, MachineRemarks = m.Remarks, AliasName = c.AliasName, Code = c.Code })
                    .DefaultIfEmpty(new TakingPointCodeSettingsAllocationRestOutDto.TakingPointCodeSettingsAllocationRestItem { MachineId = m.MachineId, MachineCode = m.MachineCode, MachineRemarks = m.Remarks }))
                    .ToArray(),
            };
        }

        [Route("PUT", Api + "facilities/{facilityId}/masters/takingPointCodes/settings/trigger/allocate")]
        private TakingPointCodeSettingsAllocateRestOutDto TakingPointCodeAllocate(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingTimeKindBaseMasterFormIsWrite);
            var req = request.Body<TakingPointCodeSettingsAllocateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var (takingPoint, pharmacy, refused) = CodeTarget(facility, req.TakingPointId, req.PharmacyId);
            if (refused == null && !facility.ManyCodeAllocationSupport && _store.CodesOf(takingPoint).Any(c => c.MachineId == req.MachineId))
            {
                refused = "この分包機には服用時点コードが割り当て済みです。";
            }
            refused = refused ?? CheckCode(facility, pharmacy, null, req.MachineId, req.Code);
            if (refused != null)
            {
                return new TakingPointCodeSettingsAllocateRestOutDto { IsSuccess = false, UserMessage = refused };
            }
            _store.AddCode(takingPoint, _store.FindMachine(pharmacy, req.MachineId), req.Code, req.AliasName);
            return new TakingPointCodeSettingsAllocateRestOutDto { IsSuccess = true };
        }

        [Route("PUT", Api + "facilities/{facilityId}/masters/takingPointCodes/settings/trigger/modified")]
        private TakingPointCodeSettingsModifiedRestOutDto TakingPointCodeModified(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingTimeKindBaseMasterFormIsWrite);
            var req = request.Body<TakingPointCodeSettingsModifiedRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var (takingPoint, pharmacy, refused) = CodeTarget(facility, req.TakingPointId, req.PharmacyId);
            var code = refused == null ? _store.CodesOf(takingPoint).SingleOrDefault(c => c.MachineId == req.MachineId && c.Code == req.BeforeCode) : null;
            refused = refused ?? (code == null ? "変更する服用時点コードが見つかりません。" : req.Code == req.BeforeCode ? null : CheckCode(facility, pharmacy, null, req.MachineId, req.Code));
            if (refused != null)
            {
                return new TakingPointCodeSettingsModifiedRestOutDto { IsSuccess = false, UserMessage = refused };
            }
            code.Code = req.Code;
            code.AliasName = req.AliasName ?? string.Empty;
            return new TakingPointCodeSettingsModifiedRestOutDto { IsSuccess = true };
        }

        [Route("DELETE", Api + "facilities/{facilityId}/masters/takingPointCodes/settings/trigger/deallocate")]
        private TakingPointCodeSettingsDeallocateRestOutDto TakingPointCodeDeallocate(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingTimeKindBaseMasterFormIsWrite);
            var req = request.Body<TakingPointCodeSettingsDeallocateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var (takingPoint, _, refused) = CodeTarget(facility, req.TakingPointId, req.PharmacyId);
            var code = refused == null ? _store.CodesOf(takingPoint).SingleOrDefault(c => c.MachineId == req.MachineId && c.Code == req.Code) : null;
            if (code == null)
            {
                return new TakingPointCodeSettingsDeallocateRestOutDto { IsSuccess = false, UserMessage = refused ?? "割当を解除する服用時点コードが見つかりません。" };
            }
            _store.TakingPointCodes.Remove(code);
            return new TakingPointCodeSettingsDeallocateRestOutDto { IsSuccess = true };
        }

        /// <summary>Every facility the account may use, with whether the pharmacy serves it.</summary>
        [Route("GET", Api + "facilities/masters/pharmacies/{pharmacyId}/facilityAllocations/trigger/load")]
        private PharmacyAllowFacilitySettingsLoadRestOutDto PharmacyFacilityAllocationsLoad(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinPharmacyAllocationFacilityFormIsRead);
            var pharmacy = TenantPharmacy(request);
            return new PharmacyAllowFacilitySettingsLoadRestOutDto
            {
                CanSave = HasPermission(request, PermissionIds.WinPharmacyAllocationFacilityFormIsWrite),
                Allocations = _store.Facilities
                    .Where(f => request.Account.ApprovedFacilityIds.Contains(f.FacilityId))
                    .OrderBy(f => f.AreaCode).ThenBy(f => f.FacilityCode)
                    .Select(f =>
                    {
                        var allocation = _store.PharmacyFacilityAllocations.SingleOrDefault(a => a.PharmacyId == pharmacy.PharmacyId && a.FacilityId == f.FacilityId);
                        return new PharmacyAllowFacilitySettingsLoadRestOutDto.PharmacyAllowFacilitySettingsLoadRestItem { FacilityId = f.FacilityId, FacilityName = f.FacilityName, IsAllocation = allocation != null, ResidentFilter = allocation?.ResidentFilter ?? false };
                    })
                    .ToArray(),
            };
        }

        /// <summary>Whether the pharmacy serves the facility; one whose taking points the facility has stays.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/masters/pharmacies/{pharmacyId}/facilityAllocations/trigger/save")]
        private PharmacyAllowFacilitySettingsSaveRestOutDto PharmacyFacilityAllocationSave(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinPharmacyAllocationFacilityFormIsWrite);
            var pharmacy = TenantPharmacy(request);
            var req = request.Body<PharmacyAllowFacilitySettingsSaveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            if (!req.IsAllocation && _store.TakingPoints.Any(t => t.FacilityId == facility.FacilityId && t.PharmacyId == pharmacy.PharmacyId))
            {
                return new PharmacyAllowFacilitySettingsSaveRestOutDto { IsSuccess = false, UserMessage = $"施設[{facility.FacilityName}]には薬局[{pharmacy.PharmacyName}]の服用時点があるため、割当を解除できません。" };
            }
            _store.PharmacyFacilityAllocations.RemoveAll(a => a.PharmacyId == pharmacy.PharmacyId && a.FacilityId == facility.FacilityId);
            if (req.IsAllocation)
            {
                _store.PharmacyFacilityAllocations.Add(new PharmacyFacilityAllocation { PharmacyId = pharmacy.PharmacyId, FacilityId = facility.FacilityId, ResidentFilter = req.ResidentFilter });
            }
            return new PharmacyAllowFacilitySettingsSaveRestOutDto { IsSuccess = true };
        }

        private TakingPoint FacilityTakingPoint(Facility facility, Guid takingPointId)
        {
            return _store.TakingPoints.SingleOrDefault(t => t.TakingPointId == takingPointId && t.FacilityId == facility.FacilityId);
        }

        private Resident FacilityResident(Facility facility, Guid residentId)
        {
            return _store.Residents.SingleOrDefault(r => r.ResidentId == residentId && r.FacilityId == facility.FacilityId && r.IsAlive);
        }

        /// <summary>The facility's taking point and its pharmacy named by a code request; else why not.</summary>
        private (TakingPoint, Pharmacy, string) CodeTarget(Facility facility, Guid takingPointId, Guid pharmacyId)
        {
            var takingPoint = FacilityTakingPoint(facility, takingPointId);
            var pharmacy = _store.FindPharmacy(pharmacyId);
            return takingPoint == null || pharmacy == null || takingPoint.PharmacyId != pharmacyId
                ? (null, null, "服用時点が見つかりません。")
                : (takingPoint, pharmacy, null);
        }

        /// <summary>
        /// Why a taking point's values can't be stored: a name is needed, a time-set one needs two
        /// different times of the day, an interval-set one no negative interval. Null when they can.
        /// </summary>
        private static string CheckTakingPoint(string name, DosingTimeSettingKind kind, TimeSpan? from, TimeSpan? to, int? interval)
        {
            bool InDay(TimeSpan? t) => t >= TimeSpan.Zero && t < TimeSpan.FromDays(1);
            if (string.IsNullOrWhiteSpace(name))
            {
                return "服用時点名称を入力してください。";
            }
            if (kind == DosingTimeSettingKind.TimeSet)
            {
                return !InDay(from) || !InDay(to) ? "開始時間と終了時間を00:00～23:59で指定してください。"
                    : from == to ? "開始時間と終了時間に同じ時刻は指定できません。" : null;
            }
            return interval < 0 ? "間隔には0以上を指定してください。" : null;
        }

        /// <summary>Why a new taking point of the pharmacy can't take the name in the facility; null when it can.</summary>
        private string CheckNewName(Facility facility, Pharmacy pharmacy, string name)
        {
            return _store.TakingPoints.Any(t => t.FacilityId == facility.FacilityId && t.PharmacyId == pharmacy.PharmacyId && t.Name == name.Trim())
                ? $"服用時点名称[{name.Trim()}]は既に登録されています。" : null;
        }

        /// <summary>
        /// Why a code can't be given on the machine: four digits are needed, and a code of a machine
        /// names one taking point of the facility (owner may hold it already). Null when it can.
        /// </summary>
        private string CheckCode(Facility facility, Pharmacy pharmacy, TakingPoint owner, Guid machineId, string code)
        {
            var machine = _store.FindMachine(pharmacy, machineId);
            if (machine == null)
            {
                return "分包機が見つかりません。";
            }
            if (code == null || !TakingPointCodePattern.IsMatch(code))
            {
                return "服用時点コードは0000～9999の4桁で指定してください。";
            }
            var holder = _store.TakingPoints.FirstOrDefault(t => t.FacilityId == facility.FacilityId && t != owner && _store.CodesOf(t).Any(c => c.MachineId == machineId && c.Code == code));
            return holder == null ? null : $"分包機[{machine.MachineCode}]の服用時点コード[{code}]は服用時点[{holder.Name}]に割り当て済みです。";
        }

        /// <summary>A time-set taking point keeps its hours, an interval-set one its interval.</summary>
        private static void SetTimes(TakingPoint takingPoint, TimeSpan? from, TimeSpan? to, int? interval)
        {
            var isTimeSet = takingPoint.TimeSettingKind == DosingTimeSettingKind.TimeSet;
            takingPoint.From = isTimeSet ? from : null;
            takingPoint.To = isTimeSet ? to : null;
            takingPoint.Interval = isTimeSet ? null : interval ?? 0;
        }
    }
}
