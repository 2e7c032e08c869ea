// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The PROOFIT linkage (ProofitRestRepository): what the packing machines of a pharmacy with
// proofitLink sent, held as received. The take-timing masters a machine sent are compared with the
// facility's taking points and merged into them (名称変更, コード割当, 新規登録, 完了); the plans it
// sent wait as 保留中予定 until they are taken into the facility's plans or thrown away.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;
using static WebService.Rest.Dto.PlanReceiveListLoadRestOutDto;
using CompareKind = WebService.Rest.Dto.ProofitTakeTimingsCompareListRestOutDto.CompareKind;
using ProcessingStatusKind = WebService.Rest.Dto.TakeTimingMasterReceiveLoadRestOutDto.ProcessingStatusKind;

namespace BffServer
{
    internal sealed partial class Store
    {
        /// <summary>The take-timing masters the PROOFIT machines sent (the management screen's PROOFIT 受信一覧 lists them).</summary>
        public List<ProofitTakeTimingReceive> ProofitTakeTimingReceives { get; set; } = new List<ProofitTakeTimingReceive>();

        /// <summary>The plans the PROOFIT machines sent, one receive a resident and timing index.</summary>
        public List<ProofitPlanReceive> ProofitPlanReceives { get; set; } = new List<ProofitPlanReceive>();
    }

    /// <summary>One take-timing master a PROOFIT machine sent, and how far it is taken in.</summary>
    internal sealed class ProofitTakeTimingReceive
    {
        public Guid ProcessingId { get; set; }

        public Guid TakeTimingReceiveId { get; set; }

        /// <summary>The PROOFIT machine (a packaging machine's ProofitMachineId).</summary>
        public Guid ProofitMachineMasterId { get; set; }

        public Guid FkPharmacyId { get; set; }

        public Guid FkFacilityId { get; set; }

        public Guid TenantId { get; set; }

        public ProcessingStatusKind Status { get; set; }

        public DateTimeOffset? CompletedJst { get; set; }

        public DateTimeOffset ReceiveJst { get; set; }

        /// <summary>The machine's serial (薬局識別コード / 分包機製造番号).</summary>
        public string IdentCode { get; set; }

        public string PharmacyCode { get; set; }

        public List<ProofitTakeTimingReceiveData> Items { get; set; } = new List<ProofitTakeTimingReceiveData>();
    }

    internal sealed class ProofitTakeTimingReceiveData
    {
        public Guid ReceiveDataId { get; set; }

        public int IndexFromOne { get; set; }

        public string TakeTimingCode { get; set; }

        public string TakeTimingName { get; set; }

        public string TakeTimingLabelName { get; set; }

        public string ImportTimingName { get; set; }

        public bool IsTimeSet { get; set; }
    }

    /// <summary>The plans a PROOFIT machine sent for one patient and timing index.</summary>
    internal sealed class ProofitPlanReceive
    {
        public Guid ReceiveId { get; set; }

        public Guid FacilityId { get; set; }

        public DateTimeOffset ReceiveJst { get; set; }

        public Guid TimingIndexId { get; set; }

        public PlanReceiveStatus Status { get; set; }

        public ErrorStatus ErrorStatus { get; set; }

        /// <summary>The patient code the pharmacy knows the resident by (the resident's local id here).</summary>
        public string PatientCode { get; set; }

        public string PatientName { get; set; }

        public string ProofitPharmacyCode { get; set; }

        public string Message { get; set; }

        public List<ProofitPlanReceiveData> Data { get; set; } = new List<ProofitPlanReceiveData>();
    }

    internal sealed class ProofitPlanReceiveData
    {
        public Guid ReceiveDataId { get; set; }

        public int IndexFromOne { get; set; }

        public string TakeTimingCode { get; set; }

        public DateTime PlanDate { get; set; }

        public bool IsCompleted { get; set; }

        public DateTimeOffset? CompleteJst { get; set; }

        public string Messages { get; set; }
    }

    internal sealed partial class BffServer
    {
        private static readonly TimeSpan Jst = TimeSpan.FromHours(9);

        private static readonly Dictionary<PlanReceiveStatus, string> PlanReceiveStatusNames = new Dictionary<PlanReceiveStatus, string>
        {
            [PlanReceiveStatus.Received] = "受信済",
            [PlanReceiveStatus.Pending] = "保留中",
            [PlanReceiveStatus.Processing] = "処理中",
            [PlanReceiveStatus.Completed] = "完了",
            [PlanReceiveStatus.Failed] = "失敗",
            [PlanReceiveStatus.Cancel] = "取消",
            [PlanReceiveStatus.Trash] = "ゴミ箱",
        };

        private static readonly Dictionary<ErrorStatus, string> ErrorStatusNames = new Dictionary<ErrorStatus, string>
        {
            [ErrorStatus.None] = string.Empty,
            [ErrorStatus.PatientCodeNotRegister] = "患者コード未登録",
            [ErrorStatus.ResidentNotRegister] = "入居者未登録",
            [ErrorStatus.TakeTimingNotRegister] = "服用時点未登録",
            [ErrorStatus.Potion] = "頓服",
            [ErrorStatus.OtherError] = "その他",
        };

        /// <summary>The facility's plan receives that are neither taken in nor thrown away (保留中予定).</summary>
        [Route("GET", Api + "facilities/{facilityId}/proofit/plans/receives/trigger/load")]
        private PlanReceiveListLoadRestOutDto PlanReceivesLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            var canRead = HasPermission(request, PermissionIds.WinProofitPlanReceiveIsRead);
            var canStart = HasPermission(request, PermissionIds.WinProofitPlanReceiveIsStart);
            var canTrash = HasPermission(request, PermissionIds.WinProofitPlanReceiveIsTrash);
            return new PlanReceiveListLoadRestOutDto
            {
                CanRead = canRead,
                CanStart = canStart,
                CanTrash = canTrash,
                CanDiagnostics = HasPermission(request, PermissionIds.WinProofitDiagnostics),
                ReceiveList = _store.ProofitPlanReceives
                    .Where(r => canRead && r.FacilityId == facility.FacilityId && r.Status != PlanReceiveStatus.Completed && r.Status != PlanReceiveStatus.Trash)
                    .Select(r => new PlanReceiveListLoadRestItem
                    {
                        ReceiveId = r.ReceiveId,
                        ReceiveJst = r.ReceiveJst,
                        TimingIndexId = r.TimingIndexId,
                        Status = r.Status,
                        StatusDisplay = PlanReceiveStatusNames[r.Status],
                        ErrorStatus = r.ErrorStatus,
                        ErrorStatusDisplay = ErrorStatusNames[r.ErrorStatus],
                        CanStart = canStart && r.Status != PlanReceiveStatus.Processing && r.Status != PlanReceiveStatus.Cancel,
                        CanTrash = canTrash && r.Status != PlanReceiveStatus.Processing,
                        PatientCode = r.PatientCode,
                        PatientName = r.PatientName,
                        ResidentId = PatientResident(facility, r)?.ResidentId,
                        PlanCount = r.Data.Count,
                        PlanDateSummary = r.Data.Any() ? $"{r.Data.Min(d => d.PlanDate):yyyy/MM/dd}～{r.Data.Max(d => d.PlanDate):yyyy/MM/dd}" : string.Empty,
                        TakeTimingSummary = string.Join(", ", r.Data.Select(d => d.TakeTimingCode).Distinct().Select(c => PlanTakingPoint(facility, r, c)?.Name ?? c)),
                        ProofitPharmacyCode = r.ProofitPharmacyCode,
                        PharmacyName = ReceivePharmacy(facility, r.ProofitPharmacyCode)?.PharmacyName,
                        Message = r.Message,
                    })
                    .ToArray(),
            };
        }

        /// <summary>
        /// Takes the receives into the facility's plans: each plan's taking point is the one its
        /// pharmacy gave the code, its resident the one of the patient code. A receive where one
        /// of them is not found fails with the reason, and none of its plans is taken.
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/proofit/plans/receives/trigger/start")]
        private PlanReceiveListStartRestOutDto PlanReceivesStart(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinProofitPlanReceiveIsStart);
            var ids = request.Body<PlanReceiveListStartRestInDto>()?.ReceiveIds ?? throw new BffException(HttpStatusCode.BadRequest);
            var receives = ids.Select(id => _store.ProofitPlanReceives.SingleOrDefault(r => r.ReceiveId == id && r.FacilityId == facility.FacilityId)).ToArray();
            if (receives.Any(r => r == null || r.Status == PlanReceiveStatus.Completed || r.Status == PlanReceiveStatus.Trash || r.Status == PlanReceiveStatus.Cancel))
            {
                return new PlanReceiveListStartRestOutDto { IsSuccess = false, UserMessage = "処理開始できない予定が含まれています。" };
            }
            foreach (var receive in receives)
            {
                TakePlans(facility, receive);
            }
            return new PlanReceiveListStartRestOutDto { IsSuccess = true };
        }

        /// <summary>Throws away the receives of the timing indexes; one taken in already stays.</summary>
        [Route("DELETE", Api + "facilities/{facilityId}/proofit/plans/receives/trigger/trash")]
        private PlanReceiveListTrashRestOutDto PlanReceivesTrash(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinProofitPlanReceiveIsTrash);
            var ids = request.Body<PlanReceiveListTrashRestInDto>()?.TimingIndexIds ?? throw new BffException(HttpStatusCode.BadRequest);
            var receives = _store.ProofitPlanReceives.Where(r => r.FacilityId == facility.FacilityId && ids.Contains(r.TimingIndexId)).ToArray();
            if (ids.Any(id => receives.All(r => r.TimingIndexId != id)) || receives.Any(r => r.Status == PlanReceiveStatus.Completed || r.Status == PlanReceiveStatus.Processing))
            {
                return new PlanReceiveListTrashRestOutDto { IsSuccess = false, UserMessage = "ゴミ箱へ移動できない予定が含まれています。" };
            }
            foreach (var receive in receives)
            {
                receive.Status = PlanReceiveStatus.Trash;
            }
            return new PlanReceiveListTrashRestOutDto { IsSuccess = true };
        }

        /// <summary>The plans of one receive as they were sent, each with whether it was taken in.</summary>
        [Route("GET", Api + "facilities/{facilityId}/proofit/plans/receiveData/trigger/load")]
        private PlanReceiveDataByTimingIndexLoadRestOutDto PlanReceiveDataLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinProofitDiagnostics);
            var timingIndexId = Guid.TryParse(request.Query["timingIndexId"], out var id) ? id : throw new BffException(HttpStatusCode.BadRequest);
            var receive = _store.ProofitPlanReceives.FirstOrDefault(r => r.TimingIndexId == timingIndexId && r.FacilityId == facility.FacilityId)
                ?? throw new BffException(HttpStatusCode.NotFound, "受信データが見つかりません。");
            return new PlanReceiveDataByTimingIndexLoadRestOutDto
            {
                ReceiveId = receive.ReceiveId,
                ReceiveJst = receive.ReceiveJst,
                TimingIndexId = receive.TimingIndexId,
                TakeTimingCode = string.Join(",", receive.Data.Select(d => d.TakeTimingCode).Distinct()),
                Data = receive.Data.Select(d => new PlanReceiveDataByTimingIndexLoadRestOutDto.PlanReceiveDataByTimingIndexLoadRestItem
                {
                    ReceiveDataId = d.ReceiveDataId,
                    IndexFromOne = d.IndexFromOne,
                    TakeTimingCode = d.TakeTimingCode,
                    PlanDate = d.PlanDate,
                    IsCompleted = d.IsCompleted,
                    CompleteJst = d.CompleteJst,
                    Messages = d.Messages,
                }).ToArray(),
            };
        }

        /// <summary>The take timings one receive holds, as the machine sent them.</summary>
        [Route("GET", Api + "facilities/{facilityId}/proofit/takeTimingData/receives/trigger/load")]
        private TakeTimingMasterReceiveDataListLoadRestDto TakeTimingReceiveDataLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinProofitDiagnostics);
            var receive = TakeTimingReceive(facility, request.Query["takeTimingReceiveId"]);
            return new TakeTimingMasterReceiveDataListLoadRestDto
            {
                IsSuccess = true,
                Items = receive.Items.Select(x => new TakeTimingMasterReceiveDataListLoadRestDto.TakeTimingMasterReceiveDataListLoadRestItem
                {
                    ReceiveDataId = x.ReceiveDataId,
                    ReceiveId = receive.TakeTimingReceiveId,
                    ProofitMachineMasterId = receive.ProofitMachineMasterId,
                    ReceiveJst = receive.ReceiveJst,
                    IdentCode = receive.IdentCode,
                    PharmacyCode = receive.PharmacyCode,
                    IndexFromOne = x.IndexFromOne,
                    TakeTimingCode = x.TakeTimingCode,
                    TakeTimingName = x.TakeTimingName,
                    TakeTimingLabelName = x.TakeTimingLabelName,
                    ImportTimingName = x.ImportTimingName,
                    IsTimeSet = x.IsTimeSet,
                }).ToArray(),
            };
        }

        /// <summary>The latest take-timing master each PROOFIT machine of the facility sent, and when it was taken in.</summary>
        [Route("GET", Api + "facilities/{facilityId}/proofit/takeTimings/latestStatus/trigger/load")]
        private TakeTimingMasterLatestStatusLoadRestOutDto TakeTimingLatestStatusLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            var canRead = HasPermission(request, PermissionIds.WinProofitTimingLatestStatusIsRead);
            return new TakeTimingMasterLatestStatusLoadRestOutDto
            {
                IsSuccess = true,
                CanRead = canRead,
                CanCompare = HasPermission(request, PermissionIds.WinProofitTimingCompareIsRead),
                CanDiagnostics = HasPermission(request, PermissionIds.WinProofitDiagnostics),
                Items = _store.ProofitTakeTimingReceives
                    .Where(r => canRead && r.FkFacilityId == facility.FacilityId && r.Status != ProcessingStatusKind.Trash)
                    .GroupBy(r => r.ProofitMachineMasterId)
                    .Select(g => g.OrderByDescending(r => r.ReceiveJst).First())
                    .OrderBy(r => r.IdentCode)
                    .Select(r => new TakeTimingMasterLatestStatusLoadRestOutDto.TakeTimingMasterLatestStatusLoadRestLoadRestItem
                    {
                        ProcessingId = r.ProcessingId,
                        IdentCode = r.IdentCode,
                        TakeTimingMasterPharmacyCode = r.PharmacyCode,
                        TakeTimingReceiveId = r.TakeTimingReceiveId,
                        CompletedJst = r.CompletedJst,
                    })
                    .ToArray(),
            };
        }

        /// <summary>
        /// Each take timing of the receive against the facility's taking points of the machine's
        /// pharmacy: the one the machine's code names (一致 or 名称変更), else one of the same name
        /// and kind to give the code to (コード割当), else none (新規登録); a take timing that is
        /// not time-set may become either kind (設定種別選択).
        /// </summary>
        [Route("GET", Api + "facilities/{facilityId}/proofit/takeTimings/marge/trigger/load")]
        private ProofitTakeTimingsCompareListRestOutDto TakeTimingMargeLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinProofitTimingCompareIsRead);
            var receive = TakeTimingReceive(facility, request.Query["receiveId"]);
            var pharmacy = _store.FindPharmacy(receive.FkPharmacyId);
            var machine = pharmacy?.Machines.SingleOrDefault(m => m.ProofitMachineId == receive.ProofitMachineMasterId);
            var items = machine == null ? Array.Empty<ProofitTakeTimingsCompareListRestOutDto.ProofitTakeTimingsCompareListRestItem>() : Compare(facility, pharmacy, machine, receive);
            return new ProofitTakeTimingsCompareListRestOutDto
            {
                IsSuccess = machine != null,
                UserMessage = machine == null ? $"PROOFIT分包機[{receive.IdentCode}]に当たる分包機が薬局に登録されていません。" : string.Empty,
                ReceiveId = receive.TakeTimingReceiveId,
                ProofitMachineId = receive.ProofitMachineMasterId,
                ProofitIdentCode = receive.IdentCode,
                ProofitPharmacyCode = receive.PharmacyCode,
                PharmacyId = pharmacy?.PharmacyId,
                PackingMachineRowNo = machine?.RowNo,
                PackingMachineId = machine?.MachineId,
                EmptyMargeItems = machine != null && items.All(x => x.CompareStatus == CompareKind.ExistsMatch),
                CanRead = true,
                CanMarge = HasPermission(request, PermissionIds.WinProofitTimingCompareIsMarge),
                CanComplete = HasPermission(request, PermissionIds.WinProofitTimingCompareIsMarge),
                CanDiagnostics = HasPermission(request, PermissionIds.WinProofitDiagnostics),
                CompareItems = items,
            };
        }

        /// <summary>名称変更: the taking point takes the received name; a name of another of its pharmacy's gets 400.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/proofit/takeTimings/marge/trigger/nameChangeRev2")]
        private TakeTimingMargeNameChangeV2RestOutDto TakeTimingMargeNameChange(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinProofitTimingCompareIsMarge);
            var req = request.Body<TakeTimingMargeNameChangeV2RestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var takingPoint = MargeTarget(facility, req.ProofitReceiveDataId, req.PharmacyId, req.FkTakeTimingId);
            var refused = CheckTakingPoint(req.AfterName, DosingTimeSettingKind.IntervalSet, null, null, null)
                ?? (req.AfterName.Trim() == takingPoint.Name ? null : CheckNewName(facility, _store.FindPharmacy(req.PharmacyId), req.AfterName));
            if (refused != null)
            {
                throw new BffException(HttpStatusCode.BadRequest, refused);
            }
            takingPoint.Name = req.AfterName.Trim();
            return new TakeTimingMargeNameChangeV2RestOutDto { IsSuccess = true };
        }

        /// <summary>コード割当: the taking point takes the received code on the machine; a code another holds gets 400.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/proofit/takeTimings/marge/trigger/allocationCodeRev2")]
        private TakeTimingMargeCodeAllocationV2RestOutDto TakeTimingMargeCodeAllocation(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinProofitTimingCompareIsMarge);
            var req = request.Body<TakeTimingMargeCodeAllocationV2RestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var takingPoint = MargeTarget(facility, req.ProofitReceiveDataId, req.PharmacyId, req.FkTakeTimingId);
            var pharmacy = _store.FindPharmacy(req.PharmacyId);
            var refused = !facility.ManyCodeAllocationSupport && _store.CodesOf(takingPoint).Any(c => c.MachineId == req.PackingMachineId)
                ? $"服用時点[{takingPoint.Name}]にはこの分包機の服用時点コードが割り当て済みです。"
                : CheckCode(facility, pharmacy, null, req.PackingMachineId, req.TakeTimingCode);
            if (refused != null)
            {
                throw new BffException(HttpStatusCode.BadRequest, refused);
            }
            _store.AddCode(takingPoint, _store.FindMachine(pharmacy, req.PackingMachineId), req.TakeTimingCode, null);
            return new TakeTimingMargeCodeAllocationV2RestOutDto { IsSuccess = true };
        }

        /// <summary>新規登録: a taking point of the received code and name, of the kind and hours the user chose.</summary>
        [Route("POST", Api + "facilities/{facilityId}/proofit/takeTimings/marge/trigger/registerRev2")]
        private TakeTimingMargeRegisterV2RestOutDto TakeTimingMargeRegister(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinProofitTimingCompareIsMarge);
            var req = request.Body<TakeTimingMargeRegisterV2RestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var pharmacy = _store.PharmaciesOf(facility.FacilityId).SingleOrDefault(p => p.PharmacyId == req.PharmacyId);
            var kind = req.IsTimeSet ? DosingTimeSettingKind.TimeSet : DosingTimeSettingKind.IntervalSet;
            var refused = pharmacy == null || !ReceivedInFacility(facility, req.ProofitReceiveDataId) ? "受信データが見つかりません。"
                : CheckTakingPoint(req.Name, kind, req.TimeFrom, req.TimeTo, req.IntervalHour) ?? CheckNewName(facility, pharmacy, req.Name) ?? CheckCode(facility, pharmacy, null, req.PackingMachineId, req.TakeTimingCode);
            if (refused != null)
            {
                return new TakeTimingMargeRegisterV2RestOutDto { IsSuccess = false, UserMessage = refused };
            }
            var takingPoint = new TakingPoint
            {
                RowNo = _store.TakingPoints.Select(t => t.RowNo).DefaultIfEmpty(0).Max() + 1,
                TakingPointId = Guid.NewGuid(),
                FacilityId = facility.FacilityId,
                PharmacyId = pharmacy.PharmacyId,
                Name = req.Name.Trim(),
                TimeSettingKind = kind,
                SortOrder = req.SortOrder != 0 ? req.SortOrder : _store.TakingPoints.Where(t => t.FacilityId == facility.FacilityId).Select(t => t.SortOrder).DefaultIfEmpty(0).Max() + 1,
                BarColor = System.Drawing.Color.Gray.ToArgb(),
            };
            SetTimes(takingPoint, req.TimeFrom, req.TimeTo, req.IntervalHour);
            _store.TakingPoints.Add(takingPoint);
            _store.AddCode(takingPoint, _store.FindMachine(pharmacy, req.PackingMachineId), req.TakeTimingCode, null);
            return new TakeTimingMargeRegisterV2RestOutDto { IsSuccess = true };
        }

        /// <summary>完了: the receive is taken in once every take timing it holds matches a taking point.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/proofit/takeTimings/marge/trigger/complete/{processingId}")]
        private TakeTimingMargeSaveCompletedRestOutDto TakeTimingMargeComplete(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinProofitTimingCompareIsMarge);
            var processingId = PathGuid(request, "processingId");
            var receive = _store.ProofitTakeTimingReceives.SingleOrDefault(r => r.ProcessingId == processingId && r.FkFacilityId == facility.FacilityId);
            var pharmacy = receive == null ? null : _store.FindPharmacy(receive.FkPharmacyId);
            var machine = pharmacy?.Machines.SingleOrDefault(m => m.ProofitMachineId == receive.ProofitMachineMasterId);
            if (machine == null)
            {
                return new TakeTimingMargeSaveCompletedRestOutDto { IsSuccess = false, UserMessage = "受信データが見つかりません。" };
            }
            if (Compare(facility, pharmacy, machine, receive).Any(x => x.CompareStatus != CompareKind.ExistsMatch))
            {
                return new TakeTimingMargeSaveCompletedRestOutDto { IsSuccess = false, UserMessage = "反映されていない服用時点があります。" };
            }
            receive.Status = ProcessingStatusKind.Completed;
            receive.CompletedJst = receive.CompletedJst ?? DateTimeOffset.UtcNow.ToOffset(Jst);
            return new TakeTimingMargeSaveCompletedRestOutDto { IsSuccess = true };
        }

        private ProofitTakeTimingsCompareListRestOutDto.ProofitTakeTimingsCompareListRestItem[] Compare(Facility facility, Pharmacy pharmacy, PackagingMachine machine, ProofitTakeTimingReceive receive)
        {
            var takingPoints = _store.TakingPoints.Where(t => t.FacilityId == facility.FacilityId && t.PharmacyId == pharmacy.PharmacyId).ToArray();
            ProofitTakeTimingsCompareListRestOutDto.CodeAllocationItem Candidate(string name, DosingTimeSettingKind kind) => takingPoints
                .Where(t => t.Name == name && t.TimeSettingKind == kind && (facility.ManyCodeAllocationSupport || _store.CodesOf(t).All(c => c.MachineId != machine.MachineId)))
                .Select(t => new ProofitTakeTimingsCompareListRestOutDto.CodeAllocationItem { FkTakeTimingId = t.TakingPointId, FkTakeTimingName = t.Name })
                .FirstOrDefault();
            return receive.Items.OrderBy(x => x.IndexFromOne).Select(x =>
            {
                var coded = takingPoints.FirstOrDefault(t => _store.CodesOf(t).Any(c => c.MachineId == machine.MachineId && c.Code == x.TakeTimingCode));
                var timeSet = coded == null ? Candidate(x.TakeTimingName, DosingTimeSettingKind.TimeSet) : null;
                var target = coded != null ? new ProofitTakeTimingsCompareListRestOutDto.CodeAllocationItem { FkTakeTimingId = coded.TakingPointId, FkTakeTimingName = coded.Name }
                    : x.IsTimeSet ? timeSet : null;
                var targetPoint = takingPoints.SingleOrDefault(t => t.TakingPointId == target?.FkTakeTimingId);
                return new ProofitTakeTimingsCompareListRestOutDto.ProofitTakeTimingsCompareListRestItem
                {
                    CompareStatus = coded != null ? (coded.Name == x.TakeTimingName ? CompareKind.ExistsMatch : CompareKind.ExistsNameMissMatch)
                        : !x.IsTimeSet ? CompareKind.KindUnknownCodeAllocationOrNewRegister
                        : timeSet != null ? CompareKind.TimeSetCodeAllocation : CompareKind.TimeSetNewRegister,
                    ReceiveDataId = x.ReceiveDataId,
                    No = x.IndexFromOne,
                    ProofitTakeTimingCode = x.TakeTimingCode,
                    ProofitTakeTimingName = x.TakeTimingName,
                    ProofitIsTimeSet = x.IsTimeSet,
                    FkTakeTimingId = targetPoint?.TakingPointId,
                    FkTakeTimingCode = targetPoint == null ? null : _store.CodesOf(targetPoint).FirstOrDefault(c => c.MachineId == machine.MachineId)?.Code,
                    FkTakeTimingName = targetPoint?.Name,
                    FkIsTimeSet = targetPoint == null ? (bool?)null : targetPoint.TimeSettingKind == DosingTimeSettingKind.TimeSet,
                    FkSortOrder = targetPoint?.SortOrder,
                    TimeSetCodeAllocationItem = timeSet,
                    PotionCodeAllocationItem = coded == null && !x.IsTimeSet ? Candidate(x.TakeTimingName, DosingTimeSettingKind.IntervalSet) : null,
                };
            }).ToArray();
        }

        /// <summary>The facility's take-timing receive of the query's id; else 404.</summary>
        private ProofitTakeTimingReceive TakeTimingReceive(Facility facility, string receiveId)
        {
            return _store.ProofitTakeTimingReceives.SingleOrDefault(r => r.TakeTimingReceiveId.ToString() == receiveId && r.FkFacilityId == facility.FacilityId)
                ?? throw new BffException(HttpStatusCode.NotFound, "受信データが見つかりません。");
        }

        private bool ReceivedInFacility(Facility facility, Guid receiveDataId)
        {
            return _store.ProofitTakeTimingReceives.Any(r => r.FkFacilityId == facility.FacilityId && r.Items.Any(x => x.ReceiveDataId == receiveDataId));
        }

        /// <summary>The facility's taking point of the pharmacy a merge names; else 400.</summary>
        private TakingPoint MargeTarget(Facility facility, Guid receiveDataId, Guid pharmacyId, Guid takingPointId)
        {
            var takingPoint = FacilityTakingPoint(facility, takingPointId);
            if (takingPoint == null || takingPoint.PharmacyId != pharmacyId || !ReceivedInFacility(facility, receiveDataId))
            {
                throw new BffException(HttpStatusCode.BadRequest, "受信データまたは服用時点が見つかりません。");
            }
            return takingPoint;
        }

        /// <summary>The tenant's pharmacy of the code that serves the facility; null when none.</summary>
        private Pharmacy ReceivePharmacy(Facility facility, string pharmacyCode)
        {
            return _store.PharmaciesOf(facility.FacilityId).FirstOrDefault(p => p.TenantId == facility.TenantId && p.PharmacyCode == pharmacyCode);
        }

        private Resident PatientResident(Facility facility, ProofitPlanReceive receive)
        {
            return _store.Residents.FirstOrDefault(r => r.FacilityId == facility.FacilityId && r.IsAlive && r.LocalId == receive.PatientCode);
        }

        /// <summary>The facility's taking point the receive's pharmacy gave the code on one of its machines.</summary>
        private TakingPoint PlanTakingPoint(Facility facility, ProofitPlanReceive receive, string code)
        {
            var pharmacy = ReceivePharmacy(facility, receive.ProofitPharmacyCode);
            return pharmacy == null ? null : _store.TakingPoints.FirstOrDefault(t => t.FacilityId == facility.FacilityId && t.PharmacyId == pharmacy.PharmacyId && _store.CodesOf(t).Any(c => c.Code == code));
        }

        /// <summary>Adds the receive's plans the facility does not hold yet, or marks why it can't.</summary>
        private void TakePlans(Facility facility, ProofitPlanReceive receive)
        {
            void Fail(ErrorStatus error, string message)
            {
                receive.Status = PlanReceiveStatus.Failed;
                receive.ErrorStatus = error;
                receive.Message = message;
            }

            var pharmacy = ReceivePharmacy(facility, receive.ProofitPharmacyCode);
            var resident = PatientResident(facility, receive);
            var missing = receive.Data.FirstOrDefault(d => PlanTakingPoint(facility, receive, d.TakeTimingCode) == null);
            var potion = receive.Data.FirstOrDefault(d => PlanTakingPoint(facility, receive, d.TakeTimingCode)?.TimeSettingKind == DosingTimeSettingKind.IntervalSet);
            if (pharmacy == null)
            {
                Fail(ErrorStatus.OtherError, $"薬局コード[{receive.ProofitPharmacyCode}]の薬局はこの施設にありません。");
            }
            else if (resident == null)
            {
                Fail(ErrorStatus.PatientCodeNotRegister, $"患者コード[{receive.PatientCode}]の入居者が登録されていません。");
            }
            else if (missing != null)
            {
                Fail(ErrorStatus.TakeTimingNotRegister, $"服用時点コード[{missing.TakeTimingCode}]の服用時点が登録されていません。");
            }
            else if (potion != null)
            {
                Fail(ErrorStatus.Potion, $"服用時点コード[{potion.TakeTimingCode}]は頓服のため予定にできません。");
            }
            else
            {
                var now = DateTimeOffset.UtcNow.ToOffset(Jst);
                foreach (var data in receive.Data)
                {
                    var takingPoint = PlanTakingPoint(facility, receive, data.TakeTimingCode);
                    if (!_store.Dosings.Any(d => d.ResidentId == resident.ResidentId && d.TakingPointId == takingPoint.TakingPointId && d.PlanDate == data.PlanDate.Date))
                    {
                        _store.Dosings.Add(new Dosing
                        {
                            RowNo = _store.Dosings.Select(d => d.RowNo).DefaultIfEmpty(0).Max() + 1,
                            DosingId = Guid.NewGuid(),
                            FacilityId = facility.FacilityId,
                            ResidentId = resident.ResidentId,
                            PharmacyId = pharmacy.PharmacyId,
                            TakingPointId = takingPoint.TakingPointId,
                            PlanDate = data.PlanDate.Date,
                        });
                    }
                    data.IsCompleted = true;
                    data.CompleteJst = now;
                }
                receive.Status = PlanReceiveStatus.Completed;
                receive.ErrorStatus = ErrorStatus.None;
                receive.Message = string.Empty;
            }
        }
    }
}
