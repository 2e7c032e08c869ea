// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The 服用タイミング (the groups of the taking point screen's グループ設定, TimingRepository): a
// facility's timings, each a time of the day from one hour to another, and the time-set taking
// points allocated to each.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class Store
    {
        public List<Timing> Timings { get; set; } = new List<Timing>();

        /// <summary>The facility's timings by their start.</summary>
        public IEnumerable<Timing> TimingsOf(Guid facilityId)
        {
            return Timings.Where(t => t.FacilityId == facilityId).OrderBy(t => t.From).ThenBy(t => t.Name);
        }
    }

    internal sealed class Timing
    {
        public Guid TimingId { get; set; }

        public Guid FacilityId { get; set; }

        public string Name { get; set; }

        public TimeSpan From { get; set; }

        public TimeSpan To { get; set; }
    }

    internal sealed partial class BffServer
    {
        [Route("GET", Api + "facilities/{facilityId}/masters/timingAllocations/timings")]
        private TimingMasterLoadRestOutDto TimingsLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinTimingMasterMenuFormIsRead);
            return new TimingMasterLoadRestOutDto { Timings = _store.TimingsOf(facility.FacilityId).Select(TimingItem).ToArray() };
        }

        [Route("GET", Api + "facilities/{facilityId}/masters/timingAllocations/timings/{timingId}")]
        private TimingMasterLoadByIdRestOutDto TimingLoad(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinTimingMasterMenuFormIsRead);
            var timing = FacilityTiming(request);
            return new TimingMasterLoadByIdRestOutDto { Id = timing.TimingId, Name = timing.Name, From = timing.From, To = timing.To };
        }

        /// <summary>Creates a timing; a name of another timing of the facility, or the same start and end, gets 400.</summary>
        [Route("POST", Api + "facilities/{facilityId}/masters/timingAllocations/timings")]
        private TimingCreateRestOutDto TimingCreate(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinTimingMasterEditFormIsUpdate);
            var req = request.Body<TimingCreateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            CheckTiming(facility, null, req.Name, req.From, req.To);
            var timing = new Timing { TimingId = Guid.NewGuid(), FacilityId = facility.FacilityId, Name = req.Name.Trim(), From = req.From, To = req.To };
            _store.Timings.Add(timing);
            return new TimingCreateRestOutDto { Id = timing.TimingId };
        }

        [Route("PUT", Api + "facilities/{facilityId}/masters/timingAllocations/timings/{timingId}")]
        private TimingUpdateRestOutDto TimingUpdate(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinTimingMasterEditFormIsUpdate);
            var timing = FacilityTiming(request);
            var req = request.Body<TimingUpdateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            CheckTiming(ApprovedFacility(request), timing, req.Name, req.From, req.To);
            timing.Name = req.Name.Trim();
            timing.From = req.From;
            timing.To = req.To;
            return new TimingUpdateRestOutDto();
        }

        /// <summary>Removes a timing; its taking points are no longer allocated.</summary>
        [Route("DELETE", Api + "facilities/{facilityId}/masters/timingAllocations/timings/{timingId}")]
        private TimingRemoveRestOutDto TimingRemove(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinTimingMasterEditFormIsRemove);
            var timing = FacilityTiming(request);
            _store.Timings.Remove(timing);
            foreach (var takingPoint in _store.TakingPoints.Where(t => t.TimingId == timing.TimingId))
            {
                takingPoint.TimingId = null;
            }
            return new TimingRemoveRestOutDto();
        }

        /// <summary>The facility's timings and its time-set taking points with the timing of each.</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/timingAllocations")]
        private TimingAllocationSettingsLoadRestOutDto TimingAllocationsLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinTimingMasterMenuFormIsRead);
            var timings = _store.TimingsOf(facility.FacilityId).ToArray();
            return new TimingAllocationSettingsLoadRestOutDto
            {
                Timings = timings.Select(TimingItem).ToArray(),
                Allocations = _store.TakingPoints
                    .Where(t => t.FacilityId == facility.FacilityId && t.TimeSettingKind == DosingTimeSettingKind.TimeSet)
                    .OrderBy(t => t.From).ThenBy(t => t.SortOrder)
                    .Select(t => new TimingAllocationSettingsLoadRestOutDto.AllocationRestItem
                    {
                        TakingPointId = t.TakingPointId,
                        TakingPointName = t.Name,
                        From = t.From ?? TimeSpan.Zero,
                        To = t.To ?? TimeSpan.Zero,
                        TimingId = t.TimingId,
                        TimingName = timings.SingleOrDefault(x => x.TimingId == t.TimingId)?.Name,
                    })
                    .ToArray(),
                Permission = new TimingAllocationSettingsLoadRestOutDto.TimingAllocationSettingsPermissionRestItem
                {
                    AllocationUpdate = HasPermission(request, PermissionIds.WinSubTimingAllocationDosingTimeKindSettingsFormIsSave),
                    MasterCreate = HasPermission(request, PermissionIds.WinTimingMasterEditFormIsUpdate),
                    TimingEdit = HasPermission(request, PermissionIds.WinTimingMasterEditFormIsUpdate),
                    TimingRemove = HasPermission(request, PermissionIds.WinTimingMasterEditFormIsRemove),
                },
            };
        }

        /// <summary>Allocates taking points to timings and takes the removed ones off theirs; a point or timing not of the facility gets 400.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/masters/timingAllocations")]
        private TimingAllocationSettingsSaveRestOutDto TimingAllocationsSave(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinSubTimingAllocationDosingTimeKindSettingsFormIsSave);
            var req = request.Body<TimingAllocationSettingsSaveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var allocations = req.Allocations ?? Array.Empty<TimingAllocationSettingsSaveRestInDto.SaveAllocationRestItem>();
            var removes = req.Removes ?? Array.Empty<TimingAllocationSettingsSaveRestInDto.SaveAllocationRestItem>();
            if (allocations.Concat(removes).Any(a => FacilityTakingPoint(facility, a.TakingPointId) == null)
                || allocations.Any(a => _store.TimingsOf(facility.FacilityId).All(t => t.TimingId != a.TimingId)))
            {
                throw new BffException(HttpStatusCode.BadRequest, "服用時点または服用タイミングが見つかりません。");
            }
            foreach (var r in removes)
            {
                var takingPoint = FacilityTakingPoint(facility, r.TakingPointId);
                if (takingPoint.TimingId == r.TimingId)
                {
                    takingPoint.TimingId = null;
                }
            }
            foreach (var a in allocations)
            {
                FacilityTakingPoint(facility, a.TakingPointId).TimingId = a.TimingId;
            }
            return new TimingAllocationSettingsSaveRestOutDto();
        }

        private static TimingMasterRestSharedItem TimingItem(Timing t)
        {
            return new TimingMasterRestSharedItem { Id = t.TimingId, Name = t.Name, From = t.From, To = t.To };
        }

        /// <summary>The timing of the path's {timingId} in the path's facility; else 404.</summary>
        private Timing FacilityTiming(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            var timingId = PathGuid(request, "timingId");
            return _store.Timings.SingleOrDefault(t => t.TimingId == timingId && t.FacilityId == facility.FacilityId)
                ?? throw new BffException(HttpStatusCode.NotFound, "服用タイミングが見つかりません。");
        }

        /// <summary>400 unless the timing has a name no other timing of the facility has and differing start and end.</summary>
        private void CheckTiming(Facility facility, Timing self, string name, TimeSpan from, TimeSpan to)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new BffException(HttpStatusCode.BadRequest, "服用タイミング名を入力してください。");
            }
            if (from == to)
            {
                throw new BffException(HttpStatusCode.BadRequest, "開始と終了に同じ時刻は指定できません。");
            }
            if (_store.TimingsOf(facility.FacilityId).Any(t => t != self && t.Name == name.Trim()))
            {
                throw new BffException(HttpStatusCode.BadRequest, $"服用タイミング名[{name.Trim()}]は既に登録されています。");
            }
        }
    }
}
