/*
 * Drives the Proofit plan and take-timing import screens for one facility through the backend.
 * Every method builds a facility-scoped path under .../proofit/ and forwards it to one base
 * helper: GET for loads, POST to start or register, PUT for edits and completion, DELETE for
 * trash. Each returns the wrapped result untouched, so the class keeps no state between calls. The
 * take-timing merge calls share the .../takeTimings/marge/trigger/ prefix and differ by their last
 * segment, with name change, code allocation and register using the Rev2 endpoints and V2 DTOs.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// プルーフイット
    /// </summary>
    public class ProofitRestRepository : BffBaseRestRepository, IProofitRestRepository
    {
        /// <summary>
        /// The optional status-code behavior is handed to the base class unchanged and defaults to
        /// null.
        /// </summary>
        public ProofitRestRepository(Config.IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null) : base(illegalHttpStatusCodeBehavior)
        {
        }

        /// <summary>
        /// 計画受け取りデータ一覧取得
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        public async Task<BffRestResult<PlanReceiveListLoadRestOutDto>> PlanReceiveListLoadAsync(Guid facilityId, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/proofit/plans/receives/trigger/load";
            // A plain load: the facility Guid in the path is the only input, with no query or
            // body.
            var res = await GetJsonAsync<PlanReceiveListLoadRestOutDto>(url, cx);
            return res;
        }
        
        /// <summary>
        /// 計画受取データ一覧 処理開始
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        public async Task<BffRestResult<PlanReceiveListStartRestOutDto>> PlanReceiveListProcessingStartAsync(Guid facilityId, PlanReceiveListStartRestInDto req, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/proofit/plans/receives/trigger/start";
            // The caller's DTO is posted as is; nothing in it is checked here.
            var res = await PostJsonAsync<PlanReceiveListStartRestOutDto>(url, req, cx);
            return res;
        }
        
        /// <summary>
        /// 計画受取データ一覧 処理ゴミ箱
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        public async Task<BffRestResult<PlanReceiveListTrashRestOutDto>> PlanReceiveListProcessingTrashAsync(Guid facilityId, PlanReceiveListTrashRestInDto req, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/proofit/plans/receives/trigger/trash";
            // Trash is a DELETE that still carries a JSON body, so what to discard is described by
            // req, not by the path.
            var res = await DeleteJsonAsync<PlanReceiveListTrashRestOutDto>(url, req, cx);
            return res;
        }
        
        /// <summary>
        /// 計画受取データ一覧
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="timingIndexId">タイミングインデックスID</param>
        /// <param name="cx">キャンセルトークン</param>
        /// <returns></returns>
        public async Task<BffRestResult<PlanReceiveDataByTimingIndexLoadRestOutDto>> PlanReceiveDataByTimingIndexLoadAsync(Guid facilityId, Guid timingIndexId, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/proofit/plans/receiveData/trigger/load";
            // The timing index goes in the query as timingIndexId, and a Guid is sent in its
            // default hyphenated text form; the path ends in receiveData, not receives as in the
            // list load above.
            var query = new Dictionary<string, string>()
            {
                { "timingIndexId", timingIndexId.ToString() }
            };
            var res = await GetJsonAsync<PlanReceiveDataByTimingIndexLoadRestOutDto>(url, cx, query);
            return res;
        }
        
        /// <summary>
        /// 飲みかた受け取りデータ取得
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="takeTimingReceiveId"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        public async Task<BffRestResult<TakeTimingMasterReceiveDataListLoadRestDto>> TakeTimingMasterReceiveDataLoadAsync(Guid facilityId, Guid takeTimingReceiveId, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/proofit/takeTimingData/receives/trigger/load";
            // The query key matches the parameter name, takeTimingReceiveId, while the path
            // targets takeTimingData rather than takeTimings.
            var query = new Dictionary<string, string>()
            {
                { "takeTimingReceiveId", takeTimingReceiveId.ToString() }
            };
            var res = await GetJsonAsync<TakeTimingMasterReceiveDataListLoadRestDto>(url, cx, query);
            return res;
        }
        
        /// <summary>
        /// 飲みかた受け取りデータ取込最終状態を取得
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BffRestResult<TakeTimingMasterLatestStatusLoadRestOutDto>> TakeTimingMasterLatestStatusLoadAsync(Guid facilityId, CancellationToken cancellationToken)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/proofit/takeTimings/latestStatus/trigger/load";
            // Only the facility is needed to read the latest import status; no receive id is sent.
            var res = await GetJsonAsync<TakeTimingMasterLatestStatusLoadRestOutDto>(url, cancellationToken);
            return res;
        }
        
        /// <summary>
        /// 読取データ読取
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="timingReceiveId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BffRestResult<ProofitTakeTimingsCompareListRestOutDto>> TakeTimingMasterMargeLoadAsync(Guid facilityId, Guid timingReceiveId, CancellationToken cancellationToken)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/proofit/takeTimings/marge/trigger/load";
            // The parameter timingReceiveId is sent under the shorter query key receiveId, and it
            // is the key text, not the parameter name, that reaches the request.
            var query = new Dictionary<string, string>()
            {
                { "receiveId", timingReceiveId.ToString() }
            };
            var res = await GetJsonAsync<ProofitTakeTimingsCompareListRestOutDto>(url, cancellationToken, query);
            return res;
        }
        
        /// <summary>
        /// 飲みかた受け取りデータマージ 名称を変更する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BffRestResult<TakeTimingMargeNameChangeV2RestOutDto>> TakeTimingMasterMargeNameChangeAsync(Guid facilityId, TakeTimingMargeNameChangeV2RestInDto req, CancellationToken cancellationToken)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/proofit/takeTimings/marge/trigger/nameChangeRev2";
            // Name changes use PUT on the nameChangeRev2 trigger with the V2 request DTO.
            var res = await PutJsonAsync<TakeTimingMargeNameChangeV2RestOutDto>(url, req, cancellationToken);
            return res;
        }
        
        /// <summary>
        /// 飲みかた受け取りデータマージ 割付コードを編集する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BffRestResult<TakeTimingMargeCodeAllocationV2RestOutDto>> TakeTimingMasterMargeCodeAllocationAsync(Guid facilityId, TakeTimingMargeCodeAllocationV2RestInDto req, CancellationToken cancellationToken)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/proofit/takeTimings/marge/trigger/allocationCodeRev2";
            // Code allocation edits likewise use PUT, on allocationCodeRev2.
            var res = await PutJsonAsync<TakeTimingMargeCodeAllocationV2RestOutDto>(url, req, cancellationToken);
            return res;
        }
        
        /// <summary>
        /// 飲みかた受け取りデータマージ 飲みかたコード登録を開始する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BffRestResult<TakeTimingMargeRegisterV2RestOutDto>> TakeTimingMasterMargeRegisterV2Async(Guid facilityId, TakeTimingMargeRegisterV2RestInDto req, CancellationToken cancellationToken)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/proofit/takeTimings/marge/trigger/registerRev2";
            // Registration is the one merge step sent as POST, on registerRev2.
            var res = await PostJsonAsync<TakeTimingMargeRegisterV2RestOutDto>(url, req, cancellationToken);
            return res;
        }
        
        /// <summary>
        /// ドロップ内と飲みかたコード情報のマージ 完了検知
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="processingId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BffRestResult<TakeTimingMargeSaveCompletedRestOutDto>> TakeTimingMasterMargeSaveCompleteAsync(
            Guid facilityId, Guid processingId, CancellationToken cancellationToken)
        {
            // The processing id is a path segment after complete/, giving
            // .../marge/trigger/complete/{processingId}.
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/proofit/takeTimings/marge/trigger/complete/{processingId}";
            // PUT with a null body: the path alone carries everything the completion call sends.
            var res = await PutJsonAsync<TakeTimingMargeSaveCompletedRestOutDto>(url, null, cancellationToken);
            return res;
        }
    }
}
