/*
 * Sends requests for the FDS functions of one facility. These are a settings read, cleansing,
 * first-sync and sync requests for residents and staff, and a sync request for jobs. Every method
 * puts the facility ID in the path. All except the settings read POST the given request object as
 * the JSON body. Results and failure notices come from the base class, so each method here only
 * chooses the path and the response type.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using WebService.Rest.Config;

namespace WebService.Rest.Repository
{
    public class FdsRestRepository : BffBaseRestRepository, IFdsRestRepository
    {
        #region constructor

        // ReSharper disable once UnusedMethodReturnValue.Global
        public FdsRestRepository(IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null) : 
            base(illegalHttpStatusCodeBehavior)
        {}

        #endregion

        /// <summary>
        /// FDS施設設定読込
        /// </summary>
        public async Task<BffRestResult<FdsFacilitySettingsRestOutDto>> SettingsAsync(Guid facilityId, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/fds/settings";
            // The only GET in this class. No query values or body are sent.
            return await GetJsonAsync<FdsFacilitySettingsRestOutDto>(uri, cx);
        }

        #region 居室マスタ

        /// <summary>
        /// 居室マスタ 物理削除 要求
        /// </summary>
        public async Task<BffRestResult<FdsCleansingResidentRestOutDto>> CleansingResidentsAsync(Guid facilityId, FdsCleansingResidentRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/fds/residents/cleansing";
            // Sent as POST with req as the body. Each endpoint returns its own result type, so
            // each wrapper names its own DTO.
            return await PostJsonAsync<FdsCleansingResidentRestOutDto>(uri, req, cx);
        }

        /// <summary>
        /// 居室マスタ 初期同期 要求
        /// </summary>
        public async Task<BffRestResult<FdsFirstSyncResidentRestOutDto>> FirstSyncResidentAsync(Guid facilityId, FdsFirstSyncResidentRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/fds/residents/firstSync";
            // The first-sync and sync endpoints differ only in their last path segment and their
            // DTO types. The caller decides which one to call.
            return await PostJsonAsync<FdsFirstSyncResidentRestOutDto>(uri, req, cx);
        }

        /// <summary>
        /// 居室マスタ 同期 要求
        /// </summary>
        public async Task<BffRestResult<FdsSyncResidentRestOutDto>> SyncResidentAsync(Guid facilityId, FdsSyncResidentRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/fds/residents/sync";
            return await PostJsonAsync<FdsSyncResidentRestOutDto>(uri, req, cx);
        }

        #endregion

        #region 職員マスタ

        /// <summary>
        /// 職員マスタ 物理削除 要求
        /// </summary>
        public async Task<BffRestResult<FdsCleansingStaffRestOutDto>> CleansingStaffsAsync(Guid facilityId, FdsCleansingStaffRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/fds/staffs/cleansing";
            // Matches the resident cleansing call, with staffs in place of residents in the path.
            return await PostJsonAsync<FdsCleansingStaffRestOutDto>(uri, req, cx);
        }

        /// <summary>
        /// 職員マスタ 初期同期 要求
        /// </summary>
        public async Task<BffRestResult<FdsFirstSyncStaffRestOutDto>> FirstSyncStaffAsync(Guid facilityId, FdsFirstSyncStaffRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/fds/staffs/firstSync";
            // Matches the resident first-sync call, with staffs in place of residents in the path.
            return await PostJsonAsync<FdsFirstSyncStaffRestOutDto>(uri, req, cx);
        }

        /// <summary>
        /// 職員マスタ 同期 要求
        /// </summary>
        public async Task<BffRestResult<FdsSyncStaffRestOutDto>> SyncStaffAsync(Guid facilityId, FdsSyncStaffRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/fds/staffs/sync";
            // Matches the resident sync call and differs only in the path segment and the DTO
            // types.
            return await PostJsonAsync<FdsSyncStaffRestOutDto>(uri, req, cx);
        }

        #endregion

        #region 担当マスタ

        /// <summary>
        /// 担当マスタ 同期 要求
        /// </summary>
        public async Task<BffRestResult<FdsSyncJobRestOutDto>> SyncJobAsync(Guid facilityId, FdsSyncJobRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/fds/jobs/sync";
            // Jobs have only a sync call here. There is no cleansing or first-sync call for them.
            return await PostJsonAsync<FdsSyncJobRestOutDto>(uri, req, cx);
        }

        #endregion
    }
}
