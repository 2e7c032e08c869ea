/*
 * Builds requests for the facility-scoped automatic batch-packing settings endpoints: loading the
 * condition for one resident and take timing, creating a condition, and removing one. Every method
 * puts the facility Guid into the path. It then hands the URL, the payload or query values and the
 * cancellation token to a helper inherited from the base repository. The helper's BffRestResult is
 * returned as is.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Config;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    public class PlanAutoBatchRepository : BffBaseRestRepository, IPlanAutoBatchRepository
    {
        public PlanAutoBatchRepository(IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = default) : base(illegalHttpStatusCodeBehavior)
        {

        }

        /// <summary>
        /// 自動一包化設定条件取得
        /// </summary>
        public async Task<BffRestResult<PlanAutoBatchConditionGetRestOutDto>> GetConditionAsync(Guid facilityId, Guid residentId, Guid takeTimingId, CancellationToken cancellationToken)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/planAutoBatch/settings/single/trigger/initialize";
            // The resident and take-timing IDs go in the query rather than the path.
            // Guid.ToString() yields the hyphenated 36-character form.
            var queryString = new Dictionary<string, string>()
            {
                { "residentId", residentId.ToString() },
                { "takeTimingId", takeTimingId.ToString() },
            };
            return await GetJsonAsync<PlanAutoBatchConditionGetRestOutDto>(url, cancellationToken, queryString);
        }

        /// <summary>
        /// 自動一包化設定条件登録
        /// </summary>
        public async Task<BffRestResult<PlanAutoBatchSettingsCreateRestOutDto>> CreateConditionAsync(Guid facilityId, PlanAutoBatchSettingsCreateRestInDto req, CancellationToken cancellationToken)
        {
            // 予定一覧での個別設定処理
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/planAutoBatch/settings/single/trigger/create";
            return await PostJsonAsync<PlanAutoBatchSettingsCreateRestOutDto>(url, req, cancellationToken);
        }

        /// <summary>
        /// 自動一包化設定条件削除
        /// </summary>
        public async Task<BffRestResult<PlanAutoBatchSettingsRemoveRestOutDto>> RemoveConditionAsync(Guid facilityId, Guid settingsId, bool isPlanRemove, CancellationToken cancellationToken)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/planAutoBatch/settings/single/trigger/remove";
            // The settings ID and the plan-removal flag are wrapped in a request DTO here, so
            // callers pass plain values instead of building the DTO themselves.
            var req = new PlanAutoBatchSettingsRemoveRestInDto
            {
                SettingsId = settingsId,
                IsPlanRemove = isPlanRemove,
            };
            // This delete identifies the setting through a JSON body rather than through the path.
            return await DeleteJsonAsync<PlanAutoBatchSettingsRemoveRestOutDto>(url, req, cancellationToken);
        }
    }
}
