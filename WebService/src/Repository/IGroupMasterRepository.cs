using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;
using Velnelin.Fukuyakkun.DataModels;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// グループマスター情報　へHTTPでアクセスする
    /// </summary>
    public interface IGroupMasterRepository
    {
        /// <summary>
        /// グループ一覧　読み込み
        /// </summary>
        /// <param name="facilityId"></param>
        Task<BffRestResult<GroupMastersLoadRestOutDto>> LoadMastersAsync(Guid facilityId, CancellationToken cx);

        /// <summary>
        /// グループ作成
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="groupName"></param>
        Task<BffRestResult<GroupMastersCreateRestOutDto>> CreateMasterAsync(Guid facilityId, string groupName, CancellationToken cx);

        /// <summary>
        /// グループ更新
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="groupRowNo"></param>
        /// <param name="groupName"></param>
        Task<BffRestResult<GroupMastersUpdateRestOutDto>> UpdateMasterAsync(Guid facilityId, long groupRowNo, string groupName, CancellationToken cx);

        /// <summary>
        /// グループ削除
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="groupRowNo"></param>
        Task<BffRestResult<GroupMastersRemoveRestOutDto>> RemoveMasterAsync(Guid facilityId, long groupRowNo, CancellationToken cx);

        /// <summary>
        /// グループ並び替え
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="groupRowNoes"></param>
        Task<BffRestResult<GroupMastersChangeSortOrderRestOutDto>> ChangeSortOrderAsync(Guid facilityId,
            long[] groupRowNoes, CancellationToken cx);
    }
}
