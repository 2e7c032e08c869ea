// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The group masters (グループ) of a facility and the residents each holds (GroupMasterRepository), and
// the plain resident and staff lists of the select dialogs (CommonMasterRepository).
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
        public List<Group> Groups { get; set; } = new List<Group>();

        /// <summary>The groups of the facility, in their sort order.</summary>
        public IEnumerable<Group> GroupsOf(Guid facilityId)
        {
            return Groups.Where(g => g.FacilityId == facilityId).OrderBy(g => g.SortOrder).ThenBy(g => g.RowNo);
        }

        /// <summary>The row numbers of the groups that hold the resident.</summary>
        public long[] GroupRowNoesOf(Resident resident)
        {
            return GroupsOf(resident.FacilityId).Where(g => g.ResidentIds.Contains(resident.ResidentId)).Select(g => g.RowNo).ToArray();
        }
    }

    internal sealed partial class Group
    {
        public long RowNo { get; set; }

        public Guid FacilityId { get; set; }

        public string GroupName { get; set; }

        public int SortOrder { get; set; }

        public DateTime UpdateAt { get; set; }

        /// <summary>The residents allocated to the group.</summary>
        public List<Guid> ResidentIds { get; set; } = new List<Guid>();
    }

    internal sealed partial class BffServer
    {
        /// <summary>
        /// Whether the resident is in the group of the query's groupRowNo; every resident is when
        /// the query names none.
        /// </summary>
        private bool InQueryGroup(BffRequest request, Resident resident)
        {
            var groupRowNo = request.Query["groupRowNo"];
            return string.IsNullOrEmpty(groupRowNo) || _store.GroupRowNoesOf(resident).Any(g => g.ToString() == groupRowNo);
        }

        [Route("GET", Api + "facilities/{facilityId}/masters/groups/settings/trigger/load")]
        private GroupMastersLoadRestOutDto GroupMastersLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinGroupMasterFormIsRead);
            return new GroupMastersLoadRestOutDto
            {
                GroupMasters = _store.GroupsOf(facility.FacilityId).Select(g => new GroupMastersLoadRestOutDto.GroupMasterLoadRestItem
                {
                    RowNo = g.RowNo,
                    GroupName = g.GroupName,
                    SortOrder = g.SortOrder,
                    UpdateAt = g.UpdateAt,
                    RegisterCount = _store.Residents.Count(r => g.ResidentIds.Contains(r.ResidentId) && r.IsAlive),
                }).ToArray(),
            };
        }

        /// <summary>A new group, last in the order; a blank or taken name is refused.</summary>
        [Route("POST", Api + "facilities/{facilityId}/masters/groups/settings/trigger/save")]
        private GroupMastersCreateRestOutDto GroupMastersCreate(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinGroupMasterFormIsWrite);
            var name = request.Body<GroupMastersCreateRestInDto>()?.GroupName?.Trim();
            var refusal = GroupNameRefusal(facility.FacilityId, name, null);
            if (refusal != null)
            {
                return new GroupMastersCreateRestOutDto { IsSuccess = false, UserMessage = refusal };
            }
            var groups = _store.GroupsOf(facility.FacilityId).ToArray();
            _store.Groups.Add(new Group
            {
                RowNo = _store.Groups.Select(g => g.RowNo).DefaultIfEmpty(0).Max() + 1,
                FacilityId = facility.FacilityId,
                GroupName = name,
                SortOrder = groups.Select(g => g.SortOrder).DefaultIfEmpty(0).Max() + 1,
                UpdateAt = DateTime.Now,
            });
            return new GroupMastersCreateRestOutDto { IsSuccess = true };
        }

        [Route("PUT", Api + "facilities/{facilityId}/masters/groups/settings/trigger/save")]
        private GroupMastersUpdateRestOutDto GroupMastersUpdate(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinGroupMasterFormIsWrite);
            var body = request.Body<GroupMastersUpdateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var group = FacilityGroup(facility, body.GroupRowNo);
            var name = body.GroupName?.Trim();
            var refusal = GroupNameRefusal(facility.FacilityId, name, group);
            if (refusal != null)
            {
                return new GroupMastersUpdateRestOutDto { IsSuccess = false, UserMessage = refusal };
            }
            group.GroupName = name;
            group.UpdateAt = DateTime.Now;
            return new GroupMastersUpdateRestOutDto { IsSuccess = true };
        }

        /// <summary>Removes the group; the residents it held stay, in no group of it.</summary>
        [Route("DELETE", Api + "facilities/{facilityId}/masters/groups/settings/trigger/save")]
        private GroupMastersRemoveRestOutDto GroupMastersRemove(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinGroupMasterFormIsWrite);
            var body = request.Body<GroupMastersRemoveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            _store.Groups.Remove(FacilityGroup(facility, body.RowNo));
            return new GroupMastersRemoveRestOutDto { IsSuccess = true };
        }

        /// <summary>The order of the array becomes the groups' order; it must name each group of the facility once.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/masters/groups/settings/trigger/sort")]
        private GroupMastersChangeSortOrderRestOutDto GroupMastersSort(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinGroupMasterFormIsWrite);
            var rowNoes = request.Body<GroupMastersChangeSortOrderRestInDto>()?.GroupRowNoes ?? Array.Empty<long>();
            var groups = _store.GroupsOf(facility.FacilityId).ToArray();
            if (rowNoes.Length != groups.Length || rowNoes.Distinct().Count() != groups.Length || groups.Any(g => !rowNoes.Contains(g.RowNo)))
            {
                return new GroupMastersChangeSortOrderRestOutDto { IsSuccess = false, UserMessage = "グループが変更されています。最新の情報を表示してください。" };
            }
            for (var i = 0; i < rowNoes.Length; i++)
            {
                groups.Single(g => g.RowNo == rowNoes[i]).SortOrder = i + 1;
            }
            return new GroupMastersChangeSortOrderRestOutDto { IsSuccess = true };
        }

        /// <summary>The facility's group of the row number; 404 when it has none.</summary>
        private Group FacilityGroup(Facility facility, long rowNo)
        {
            return _store.GroupsOf(facility.FacilityId).SingleOrDefault(g => g.RowNo == rowNo)
                ?? throw new BffException(HttpStatusCode.NotFound, "グループが見つかりません。最新の情報を表示してください。");
        }

        /// <summary>Why the name can't be given to the group (null for a new one); null when it can.</summary>
        private string GroupNameRefusal(Guid facilityId, string name, Group group)
        {
            if (string.IsNullOrEmpty(name))
            {
                return "グループ名を入力してください。";
            }
            if (_store.GroupsOf(facilityId).Any(g => g != group && g.GroupName == name))
            {
                return $"グループ名「{name}」は既に登録されています。";
            }
            return null;
        }

        /// <summary>The facility's residents, removed ones too (is_alive false), for the resident select dialog.</summary>
        [Route("GET", Api + "common/facilities/{facilityId}/masters/residents")]
        private GetResidentMastersResponseDto CommonResidentMasters(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            return new GetResidentMastersResponseDto
            {
                Residents = _store.Residents.Where(r => r.FacilityId == facility.FacilityId).Select(r => new GetResidentMastersResponseDto.ResidentItem
                {
                    FacilityId = facility.FacilityId,
                    FacilityName = facility.FacilityName,
                    ResidentRowNo = r.RowNo,
                    ResidentId = r.ResidentId,
                    LocalId = r.LocalId,
                    FullName = r.LastName + " " + r.FirstName,
                    FullNamePhonetic = r.LastNamePhonetic + " " + r.FirstNamePhonetic,
                    Room = r.Room,
                    IsAlive = r.IsAlive,
                }).ToArray(),
            };
        }

        /// <summary>The facility's staff, removed ones too (is_alive false), for the staff select dialog.</summary>
        [Route("GET", Api + "common/facilities/{facilityId}/masters/staffs")]
        private GetStaffMastersResponseDto CommonStaffMasters(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            return new GetStaffMastersResponseDto
            {
                Staffs = _store.Staffs.Where(s => s.FacilityId == facility.FacilityId).Select(s => new GetStaffMastersResponseDto.StaffItem
                {
                    FacilityId = facility.FacilityId,
                    FacilityName = facility.FacilityName,
                    StaffRowNo = s.RowNo,
                    StaffId = s.StaffId,
                    LocalId = s.LocalId,
                    FullName = s.LastName + " " + s.FirstName,
                    FullNamePhonetic = s.LastNamePhonetic + " " + s.FirstNamePhonetic,
                    IsAlive = s.IsAlive,
                }).ToArray(),
            };
        }
    }
}
