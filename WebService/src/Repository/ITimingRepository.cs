/*
 * Declares asynchronous calls to load, create, update and remove timings and to load and save
 * allocation settings, all scoped by a facility Guid. Each returns a BffRestResult around its own
 * output DTO and takes a CancellationToken.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json;

using Velnelin.Http;
using WebService.Rest.Dto;
using Common;

namespace WebService.Rest.Repository
{
    public interface ITimingRepository
    {
        Task<BffRestResult<TimingMasterLoadRestOutDto>> TimingsAsync(Guid facilityId, CancellationToken cx);

        /// <summary>
        /// A single timing is addressed by both facilityId and timingId, as are update and remove
        /// below.
        /// </summary>
        Task<BffRestResult<TimingMasterLoadByIdRestOutDto>> TimingAsync(Guid facilityId, Guid timingId, CancellationToken cx);

        /// <summary>
        /// Create takes no timingId, so the new id can come back only through the output DTO.
        /// </summary>
        Task<BffRestResult<TimingCreateRestOutDto>> TimingCreateAsync(Guid facilityId, TimingCreateRestInDto req, CancellationToken cx);

        Task<BffRestResult<TimingUpdateRestOutDto>> TimingUpdateAsync(Guid facilityId, Guid timingId, TimingUpdateRestInDto req, CancellationToken cx);

        Task<BffRestResult<TimingRemoveRestOutDto>> TimingRemoveAsync(Guid facilityId, Guid timingId, CancellationToken cx);

        /// <summary>
        /// Allocation settings are loaded and saved for the whole facility, with no per-timing id.
        /// </summary>
        Task<BffRestResult<TimingAllocationSettingsLoadRestOutDto>> AllocationsAsync(Guid facilityId, CancellationToken cx);

        Task<BffRestResult<TimingAllocationSettingsSaveRestOutDto>> AllocationsSaveAsync(Guid facilityId, TimingAllocationSettingsSaveRestInDto req, CancellationToken cx);
    }
}
