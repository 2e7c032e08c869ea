/*
 * Declares asynchronous calls for plan receive lists (load, start processing, trash), received
 * data by timing index, and take timing master receive data and latest status. It also declares
 * the take timing Marge calls: compare list, name change, code allocation, register and save
 * completion. Every call is scoped by facilityId.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{

    public interface IProofitRestRepository
    {
        Task<BffRestResult<PlanReceiveListLoadRestOutDto>> PlanReceiveListLoadAsync(Guid facilityId, CancellationToken cx);
        Task<BffRestResult<PlanReceiveListStartRestOutDto>> PlanReceiveListProcessingStartAsync(Guid facilityId, PlanReceiveListStartRestInDto req, CancellationToken cx);
        Task<BffRestResult<PlanReceiveListTrashRestOutDto>> PlanReceiveListProcessingTrashAsync(Guid facilityId, PlanReceiveListTrashRestInDto req, CancellationToken cx);
        Task<BffRestResult<PlanReceiveDataByTimingIndexLoadRestOutDto>> PlanReceiveDataByTimingIndexLoadAsync(Guid facilityId, Guid timingIndexId, CancellationToken cx);
        /// <summary>
        /// The out type here is TakeTimingMasterReceiveDataListLoadRestDto, without the Out suffix
        /// the other members use.
        /// </summary>
        Task<BffRestResult<TakeTimingMasterReceiveDataListLoadRestDto>> TakeTimingMasterReceiveDataLoadAsync(Guid facilityId, Guid takeTimingReceiveId, CancellationToken cx);
        Task<BffRestResult<TakeTimingMasterLatestStatusLoadRestOutDto>> TakeTimingMasterLatestStatusLoadAsync(Guid facilityId, CancellationToken cx);
        /// <summary>
        /// The Marge calls after this one take facilityId together with a request DTO, or a
        /// processingId for the final save completion.
        /// </summary>
        Task<BffRestResult<ProofitTakeTimingsCompareListRestOutDto>> TakeTimingMasterMargeLoadAsync(Guid facilityId, Guid timingReceiveId, CancellationToken cx);
        Task<BffRestResult<TakeTimingMargeNameChangeV2RestOutDto>> TakeTimingMasterMargeNameChangeAsync(Guid facilityId, TakeTimingMargeNameChangeV2RestInDto req, CancellationToken cx);
        Task<BffRestResult<TakeTimingMargeCodeAllocationV2RestOutDto>> TakeTimingMasterMargeCodeAllocationAsync(Guid facilityId, TakeTimingMargeCodeAllocationV2RestInDto req, CancellationToken cx);
        Task<BffRestResult<TakeTimingMargeRegisterV2RestOutDto>> TakeTimingMasterMargeRegisterV2Async(Guid facilityId, TakeTimingMargeRegisterV2RestInDto req, CancellationToken cx);
        Task<BffRestResult<TakeTimingMargeSaveCompletedRestOutDto>> TakeTimingMasterMargeSaveCompleteAsync(Guid facilityId, Guid processingId, CancellationToken cx);
    }
}
