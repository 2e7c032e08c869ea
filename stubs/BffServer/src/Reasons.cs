// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The reasons (理由) a facility gives plans and results that were not taken as planned: the reason
// masters of the settings screen (ReasonMastersV2Repository: load, create, remove, order) and the
// reason allocation of the dosing results screen (PlanRepository.ReasonAllocationInitializeAsync and
// ReasonAllocationSaveAsync).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class Store
    {
        public List<ReasonMaster> ReasonMasters { get; set; } = new List<ReasonMaster>();

        /// <summary>The reasons of the facility not removed, in their order.</summary>
        public IEnumerable<ReasonMaster> ReasonsOf(Guid facilityId)
        {
            return ReasonMasters.Where(r => r.FacilityId == facilityId && r.IsAlive).OrderBy(r => r.Order).ThenBy(r => r.Row);
        }
    }

    internal sealed class ReasonMaster
    {
        public long Row { get; set; }

        public Guid Id { get; set; }

        public Guid FacilityId { get; set; }

        public string Name { get; set; }

        public int Order { get; set; }

        /// <summary>False once removed: no longer offered, still named by the plans that have it.</summary>
        public bool IsAlive { get; set; } = true;
    }

    internal sealed partial class BffServer
    {
        private const string ReasonMastersApi = "Dosing/Front/PcApps/api/v2/pc/facilities/{facilityId}/masters/reasons/settings/trigger/";

        [Route("GET", ReasonMastersApi + "load")]
        private ReasonMastersV2LoadRestOutDto ReasonMastersLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            var canWrite = HasPermission(request, PermissionIds.WinDosingReasonMasterIsWrite);
            return new ReasonMastersV2LoadRestOutDto
            {
                Items = _store.ReasonsOf(facility.FacilityId)
                    .Select(r => new ReasonMastersV2LoadRestOutDto.ReasonMastersV2LoadRestItem { Id = r.Id, Row = r.Row, Name = r.Name, Order = r.Order })
                    .ToArray(),
                CanCreate = canWrite,
                CanRemove = canWrite,
                CanChangeOrder = canWrite,
            };
        }

        /// <summary>Adds a reason at the end; an empty name or one the facility already has gets 400.</summary>
        [Route("POST", ReasonMastersApi + "create")]
        private ReasonMastersV2CreateRestOutDto ReasonMastersCreate(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingReasonMasterIsWrite);
            var name = request.Body<ReasonMastersV2CreateRestInDto>()?.Name?.Trim();
            if (string.IsNullOrEmpty(name))
            {
                throw new BffException(HttpStatusCode.BadRequest, "理由を入力してください。");
            }
            var reasons = _store.ReasonsOf(facility.FacilityId).ToArray();
            if (reasons.Any(r => r.Name == name))
            {
                throw new BffException(HttpStatusCode.BadRequest, $"理由「{name}」は既に登録されています。");
            }
            _store.ReasonMasters.Add(new ReasonMaster
            {
                Row = _store.ReasonMasters.Select(r => r.Row).DefaultIfEmpty(0).Max() + 1,
                Id = Guid.NewGuid(),
                FacilityId = facility.FacilityId,
                Name = name,
                Order = reasons.Select(r => r.Order).DefaultIfEmpty(0).Max() + 1,
            });
            return new ReasonMastersV2CreateRestOutDto();
        }

        [Route("DELETE", ReasonMastersApi + "remove/{reasonId}")]
        private ReasonMastersV2RemoveRestOutDto ReasonMastersRemove(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingReasonMasterIsWrite);
            var reasonId = PathGuid(request, "reasonId");
            var reason = _store.ReasonsOf(facility.FacilityId).SingleOrDefault(r => r.Id == reasonId)
                ?? throw new BffException(HttpStatusCode.BadRequest, "理由が見つかりません。最新の情報を表示してください。");
            reason.IsAlive = false;
            return new ReasonMastersV2RemoveRestOutDto();
        }

        /// <summary>Orders the reasons as Ids lists them; a list other than the facility's reasons gets 400.</summary>
        [Route("PUT", ReasonMastersApi + "order")]
        private ReasonMastersV2ChangeOrderRestOutDto ReasonMastersChangeOrder(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingReasonMasterIsWrite);
            var ids = request.Body<ReasonMastersV2ChangeOrderRestInDto>()?.Ids ?? Array.Empty<Guid>();
            var reasons = _store.ReasonsOf(facility.FacilityId).ToArray();
            if (ids.Length != reasons.Length || ids.Distinct().Count() != ids.Length || ids.Any(id => reasons.All(r => r.Id != id)))
            {
                throw new BffException(HttpStatusCode.BadRequest, "理由が変更されています。最新の情報を表示してください。");
            }
            for (var i = 0; i < ids.Length; i++)
            {
                reasons.Single(r => r.Id == ids[i]).Order = i + 1;
            }
            return new ReasonMastersV2ChangeOrderRestOutDto();
        }

        /// <summary>The facility's reasons, whether a staff must be named (the facility's mobile setting for reasons), and what the account may do.</summary>
        [Route("GET", Api + "facilities/{facilityId}/plans/reasonAllocation/initialize")]
        private ReasonAllocationInitializeRestOutDto ReasonAllocationInitialize(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingResultFormIsRead);
            return new ReasonAllocationInitializeRestOutDto
            {
                Items = _store.ReasonsOf(facility.FacilityId)
                    .Select(r => new ReasonAllocationInitializeRestOutDto.ReasonMastersRestItem { Id = r.Id, Row = r.Row, Name = r.Name, Order = r.Order })
                    .ToArray(),
                RequiredStaff = ReasonRequiresStaff(facility),
                CanEditMaster = HasPermission(request, PermissionIds.WinDosingReasonMasterIsWrite),
                CanSave = HasPermission(request, PermissionIds.WinDosingResultFormAllocationDosingReasonIsWrite),
            };
        }

        /// <summary>
        /// Gives every plan of DosingRowNoes the reason (none for an empty ReasonId) and the remarks.
        /// A plan confirmed or approved, a removed reason, a missing staff where one is required or
        /// remarks over 255 characters get 400 and nothing is stored.
        /// </summary>
        [Route("PUT", Api + "facilities/{facilityId}/plans/reasonAllocation/save")]
        private ReasonAllocationSaveRestOutDto ReasonAllocationSave(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinDosingResultFormAllocationDosingReasonIsWrite);
            var req = request.Body<ReasonAllocationSaveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var dosings = (req.DosingRowNoes ?? Array.Empty<long>()).Distinct()
                .Select(n => _store.Dosings.SingleOrDefault(d => d.RowNo == n && d.FacilityId == facility.FacilityId))
                .ToArray();
            if (!dosings.Any() || dosings.Any(d => d == null))
            {
                throw new BffException(HttpStatusCode.BadRequest, "対象の予定・実績が見つかりません。最新の情報を表示してください。");
            }
            if (dosings.Any(d => d.Confirm != null || d.Approval != null))
            {
                throw new BffException(HttpStatusCode.BadRequest, "確認済または承認済の予定・実績の理由は登録できません。");
            }
            var reasonId = req.ReasonId == Guid.Empty ? null : req.ReasonId;
            if (reasonId != null && _store.ReasonsOf(facility.FacilityId).All(r => r.Id != reasonId))
            {
                throw new BffException(HttpStatusCode.BadRequest, "選択された理由は削除されています。最新の情報を表示してください。");
            }
            if (ReasonRequiresStaff(facility) && !_store.Staffs.Any(s => s.IsAlive && s.StaffId == req.StaffId))
            {
                throw new BffException(HttpStatusCode.BadRequest, "職員が指定されていません。");
            }
            if ((req.Remarks ?? string.Empty).Length > 255)
            {
                throw new BffException(HttpStatusCode.BadRequest, "特記事項は255文字以内で入力してください。");
            }
            foreach (var d in dosings)
            {
                d.ReasonId = reasonId;
                d.Remarks = string.IsNullOrEmpty(req.Remarks) ? null : req.Remarks;
            }
            return new ReasonAllocationSaveRestOutDto();
        }

        private bool ReasonRequiresStaff(Facility facility)
        {
            var stored = _store.MobileParameters.SingleOrDefault(x => x.FacilityId == facility.FacilityId);
            return (stored?.Settings ?? _store.MobileParameterDefault).NotCompleted.RequiredReasonRegistrationStaff;
        }
    }
}
