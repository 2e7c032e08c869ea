/*
 * Manages a facility's reason master entries through the v2 PC API: load, create, remove and
 * reorder. Each method builds a path under api/v2/.../masters/reasons/settings/trigger/, awaits
 * the base helper matching its verb and returns the wrapped result directly.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    public class ReasonMastersV2Repository : BffBaseRestRepository, IReasonMastersV2Repository
    {
        public ReasonMastersV2Repository(Config.IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null)
            : base(illegalHttpStatusCodeBehavior)
        {
            
        }
        
        public async Task<BffRestResult<ReasonMastersV2LoadRestOutDto>> LoadAsync(Guid facilityId, CancellationToken cx)
        {
            // The v2 prefix separates these endpoints from the v1 endpoints used by the other
            // repositories.
            var uri = $"Dosing/Front/PcApps/api/v2/pc/facilities/{facilityId}/masters/reasons/settings/trigger/load";
            return await GetJsonAsync<ReasonMastersV2LoadRestOutDto>(uri, cx);
        }
        
        public async Task<BffRestResult<ReasonMastersV2CreateRestOutDto>> CreateAsync(Guid facilityId, ReasonMastersV2CreateRestInDto req, CancellationToken cx)
        {
            var uri = $"Dosing/Front/PcApps/api/v2/pc/facilities/{facilityId}/masters/reasons/settings/trigger/create";
            return await PostJsonAsync<ReasonMastersV2CreateRestOutDto>(uri, req, cx);
        }

        /// <summary>
        /// The reason's Guid is the last path segment, and a request DTO is still sent as the
        /// DELETE body.
        /// </summary>
        public async Task<BffRestResult<ReasonMastersV2RemoveRestOutDto>> RemoveAsync(Guid facilityId, Guid reasonId, ReasonMastersV2RemoveRestInDto req, CancellationToken cx)
        {
            var uri = $"Dosing/Front/PcApps/api/v2/pc/facilities/{facilityId}/masters/reasons/settings/trigger/remove/{reasonId}";
            return await DeleteJsonAsync<ReasonMastersV2RemoveRestOutDto>(uri, req, cx);
        }
        
        /// <summary>
        /// Reordering is a PUT of the caller's DTO; unlike remove, no reason id appears in the
        /// path.
        /// </summary>
        public async Task<BffRestResult<ReasonMastersV2ChangeOrderRestOutDto>> ChangeOrderAsync(Guid facilityId, ReasonMastersV2ChangeOrderRestInDto req, CancellationToken cx)
        {
            var uri = $"Dosing/Front/PcApps/api/v2/pc/facilities/{facilityId}/masters/reasons/settings/trigger/order";
            return await PutJsonAsync<ReasonMastersV2ChangeOrderRestOutDto>(uri, req, cx);
        }
    }
}
