/*
 * Manages a facility's group master records through the backend: list, create, rename, delete and
 * reorder. Create, update and delete all target the same .../groups/settings/trigger/save path and
 * are told apart only by HTTP verb (POST, PUT, DELETE) and by the DTO sent, while listing uses
 * load and reordering uses sort. Each method wraps its arguments in a small request DTO, awaits
 * the matching base helper and returns its result as is.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// グループマスタ情報
    /// </summary>
    public class GroupMasterRepository : BffBaseRestRepository, IGroupMasterRepository
    {
        public GroupMasterRepository(Config.IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null) : base(illegalHttpStatusCodeBehavior)
        {
        }
        
        /// <summary>
        /// グループマスタ情報一覧取得
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        public async Task<BffRestResult<GroupMastersLoadRestOutDto>> LoadMastersAsync(Guid facilityId,
            CancellationToken cx)
        {
            // The facility Guid is the only input; it scopes the list, and there is no body or
            // query.
            string userInfoUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/groups/settings/trigger/load";
            BffRestResult<GroupMastersLoadRestOutDto> userInfoResult = await GetJsonAsync<GroupMastersLoadRestOutDto>(userInfoUrl, cx);

            return userInfoResult;
        }
        
        /// <summary>
        /// グループマスタ情報登録
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="groupName"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        public async Task<BffRestResult<GroupMastersCreateRestOutDto>> CreateMasterAsync(Guid facilityId, string groupName, CancellationToken cx)
        {
            string userInfoUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/groups/settings/trigger/save";
            // A new group carries only its name; no row number is sent on create.
            var req = new GroupMastersCreateRestInDto() { GroupName = groupName };
            BffRestResult<GroupMastersCreateRestOutDto> res = await PostJsonAsync<GroupMastersCreateRestOutDto>(userInfoUrl, req, cx);

            return res;
        }
        
        /// <summary>
        /// グループマスタ情報更新
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="groupRowNo"></param>
        /// <param name="groupName"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        public async Task<BffRestResult<GroupMastersUpdateRestOutDto>> UpdateMasterAsync(Guid facilityId, long groupRowNo, string groupName, CancellationToken cx)
        {
            string userInfoUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/groups/settings/trigger/save";
            var req = new GroupMastersUpdateRestInDto() { GroupRowNo = groupRowNo, GroupName = groupName  };
            // Same path as create; the PUT verb and the row number in the DTO are what mark this
            // as an update of an existing group.
            BffRestResult<GroupMastersUpdateRestOutDto> res = await PutJsonAsync<GroupMastersUpdateRestOutDto>(userInfoUrl, req, cx);
            
            return res;
        }

        /// <summary>
        /// グループマスタ情報削除
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="groupRowNo"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        public async Task<BffRestResult<GroupMastersRemoveRestOutDto>> RemoveMasterAsync(Guid facilityId, long groupRowNo, CancellationToken cx)
        {
            string userInfoUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/groups/settings/trigger/save";
            // The remove DTO names its key RowNo, not GroupRowNo as in the update DTO; the value
            // is the same group row number.
            var req = new GroupMastersRemoveRestInDto() { RowNo = groupRowNo };
            // A DELETE with a JSON body on the shared save path is what distinguishes removal from
            // create and update.
            BffRestResult<GroupMastersRemoveRestOutDto> res = await DeleteJsonAsync<GroupMastersRemoveRestOutDto>(userInfoUrl, req, cx);

            return res;
        }
        
        /// <summary>
        /// グループマスタ情報 表示順変更
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="groupRowNoes"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        public async Task<BffRestResult<GroupMastersChangeSortOrderRestOutDto>> ChangeSortOrderAsync(Guid facilityId, long[] groupRowNoes, CancellationToken cx)
        {
            var userInfoUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/groups/settings/trigger/sort";
            // The array is sent in the caller's order, which carries the requested display order;
            // an empty or null array is passed through unchecked.
            var req = new GroupMastersChangeSortOrderRestInDto() { GroupRowNoes = groupRowNoes };
            BffRestResult<GroupMastersChangeSortOrderRestOutDto> userInfoResult = await PutJsonAsync<GroupMastersChangeSortOrderRestOutDto>(userInfoUrl, req, cx);
            return userInfoResult;
        }
    }
}
