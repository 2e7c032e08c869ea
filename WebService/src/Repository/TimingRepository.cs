/*
 * Reads and edits a facility's timing master and its timing allocation settings. Paths are shared
 * across verbs. The timings collection takes GET to list and POST to create. A single timing ID
 * takes GET, PUT and DELETE. The allocation settings take GET and PUT. All calls go through the
 * base class, so each returns a wrapped result and reports failures to the optional behavior.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using WebService.Rest.Config;

namespace WebService.Rest.Repository
{
    public class TimingRepository : BffBaseRestRepository, ITimingRepository
    {
        #region constructor

        // ReSharper disable once UnusedMethodReturnValue.Global
        public TimingRepository(IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null) : 
            base(illegalHttpStatusCodeBehavior)
        {}

        #endregion

        public async Task<BffRestResult<TimingMasterLoadRestOutDto>> TimingsAsync(Guid facilityId, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/timingAllocations/timings";
            // Lists every timing of the facility. No query values or body are sent.
            return await GetJsonAsync<TimingMasterLoadRestOutDto>(uri, cx);
        }

        public async Task<BffRestResult<TimingMasterLoadByIdRestOutDto>> TimingAsync(Guid facilityId, Guid timingId, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/timingAllocations/timings/{timingId}";
            // timingId is a Guid and appears in its hyphenated form as the last path segment.
            return await GetJsonAsync<TimingMasterLoadByIdRestOutDto>(uri, cx);
        }

        public async Task<BffRestResult<TimingCreateRestOutDto>> TimingCreateAsync(Guid facilityId, TimingCreateRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/timingAllocations/timings";
            // Same path as the list call; only the verb and the body tell the two apart.
            return await PostJsonAsync<TimingCreateRestOutDto>(uri, req, cx);
        }

        public async Task<BffRestResult<TimingUpdateRestOutDto>> TimingUpdateAsync(Guid facilityId, Guid timingId, TimingUpdateRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/timingAllocations/timings/{timingId}";
            // Uses the same path as the single-timing read, with PUT and req as the body.
            return await PutJsonAsync<TimingUpdateRestOutDto>(uri, req, cx);
        }

        public async Task<BffRestResult<TimingRemoveRestOutDto>> TimingRemoveAsync(Guid facilityId, Guid timingId, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/timingAllocations/timings/{timingId}";
            // Passes null as the body, so the timing is named only by the ID in the path.
            return await DeleteJsonAsync<TimingRemoveRestOutDto>(uri, null, cx);
        }

        public async Task<BffRestResult<TimingAllocationSettingsLoadRestOutDto>> AllocationsAsync(Guid facilityId, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/timingAllocations";
            // Loads the allocation settings from the collection path without the timings segment.
            return await GetJsonAsync<TimingAllocationSettingsLoadRestOutDto>(uri, cx);
        }

        public async Task<BffRestResult<TimingAllocationSettingsSaveRestOutDto>> AllocationsSaveAsync(Guid facilityId, TimingAllocationSettingsSaveRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/timingAllocations";
            // Saves the whole settings object with PUT on the same path used to load it.
            return await PutJsonAsync<TimingAllocationSettingsSaveRestOutDto>(uri, req, cx);
        }
    }
}
