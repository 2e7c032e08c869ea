/*
 * Declares three asynchronous calls that get, create and remove plan auto-batch conditions for a
 * facility, each returning a Task of BffRestResult.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    public interface IPlanAutoBatchRepository
    {
        Task<BffRestResult<PlanAutoBatchConditionGetRestOutDto>> GetConditionAsync(Guid facilityId, Guid residentId, Guid takeTimingId, CancellationToken cancellationToken);
        Task<BffRestResult<PlanAutoBatchSettingsCreateRestOutDto>> CreateConditionAsync(Guid facilityId, PlanAutoBatchSettingsCreateRestInDto req, CancellationToken cancellationToken);
        /// <summary>
        /// settingsId names the condition to remove, and isPlanRemove is a separate boolean flag
        /// passed with it.
        /// </summary>
        Task<BffRestResult<PlanAutoBatchSettingsRemoveRestOutDto>> RemoveConditionAsync(Guid facilityId, Guid settingsId, bool isPlanRemove, CancellationToken cancellationToken);
    }
}
