using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;
using Velnelin.Fukuyakkun.DataModels;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// FDS連携　HTTP呼出し定義
    /// </summary>
    public interface IFdsRestRepository
    {
        /// <summary>
        /// 施設の連携設定を取得する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<FdsFacilitySettingsRestOutDto>> SettingsAsync(Guid facilityId, CancellationToken cx);

        /// <summary>
        /// 入所者の突合せを行う
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<FdsCleansingResidentRestOutDto>> CleansingResidentsAsync(Guid facilityId, FdsCleansingResidentRestInDto req, CancellationToken cx);

        /// <summary>
        /// 入所者の初回同期を行う
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<FdsFirstSyncResidentRestOutDto>> FirstSyncResidentAsync(Guid facilityId, FdsFirstSyncResidentRestInDto req, CancellationToken cx);

        /// <summary>
        /// 入所者を同期する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<FdsSyncResidentRestOutDto>> SyncResidentAsync(Guid facilityId, FdsSyncResidentRestInDto req, CancellationToken cx);

        /// <summary>
        /// 職員の突合せを行う
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<FdsCleansingStaffRestOutDto>> CleansingStaffsAsync(Guid facilityId, FdsCleansingStaffRestInDto req, CancellationToken cx);

        /// <summary>
        /// 職員の初回同期を行う
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<FdsFirstSyncStaffRestOutDto>> FirstSyncStaffAsync(Guid facilityId, FdsFirstSyncStaffRestInDto req, CancellationToken cx);

        /// <summary>
        /// 職員を同期する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<FdsSyncStaffRestOutDto>> SyncStaffAsync(Guid facilityId, FdsSyncStaffRestInDto req, CancellationToken cx);

        /// <summary>
        /// 職種を同期する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<FdsSyncJobRestOutDto>> SyncJobAsync(Guid facilityId, FdsSyncJobRestInDto req, CancellationToken cx);
    }
}
