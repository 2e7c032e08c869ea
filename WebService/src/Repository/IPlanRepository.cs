/*
 * Declares the asynchronous calls for medication plans of a facility. They cover confirming,
 * approving and cancelling confirmation of dosing rows, dosing stop error logs, plan registration
 * history, and registration by single QR or by block. They also cover planning by resident, by
 * facility and by day, reason allocation, and hospitalization settings of a resident. Each member
 * returns a Task of BffRestResult around its own out DTO and takes a CancellationToken last.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    public interface IPlanRepository
    {
        /// <summary>
        /// The first three calls take a string secret together with the dosingRowNoes array of row
        /// numbers, while the WithStaff variants below take the same facility and rows without a
        /// secret.
        /// </summary>
        Task<BffRestResult<ResultConfirmSaveRestOutDto>> SaveConfirmAsync(Guid facilityId, string secret, long[] dosingRowNoes, CancellationToken cx);
        Task<BffRestResult<ResultApprovalSaveRestOutDto>> SaveApprovalAsync(Guid facilityId, string secret, long[] dosingRowNoes, CancellationToken cx);
        Task<BffRestResult<ResultConfirmCancelRestOutDto>> CancelConfirmAsync(Guid facilityId, string secret, long[] dosingRowNoes, CancellationToken cx);
        Task<BffRestResult<ResultConfirmSaveWithStaffRestOutDto>> SaveConfirmWithStaffAsync(Guid facilityId, long[] dosingRowNoes, CancellationToken cx);
        Task<BffRestResult<ResultApprovalSaveWithStaffRestOutDto>> SaveApprovalWithStaffAsync(Guid facilityId, long[] dosingRowNoes, CancellationToken cx);
        Task<BffRestResult<ResultConfirmCancelWithStaffRestOutDto>> CancelConfirmWithStaffAsync(Guid facilityId, long[] dosingRowNoes, CancellationToken cx);

        /// <summary>
        /// facilityId is nullable only here, so this call alone accepts null for the facility.
        /// </summary>
        Task<BffRestResult<DosingStopErrorLogsLoadRestOutDto>> LoadDosingStopErrorLogsAsync(Guid? facilityId, CancellationToken cx);

        /// <summary>
        /// fromDate and toDate bound the history requested, and both are required.
        /// </summary>
        Task<BffRestResult<PlanRegisterHistoryLoadRestOutDto>> LoadPlanRegisterHistoriesAsync(Guid facilityId, DateTime fromDate, DateTime toDate, CancellationToken cx);

        /// <summary>
        /// The single QR call and the three block modes (auto, semi-auto, manual) each take their
        /// own request DTO, while PlanRegisterBlockTakeTimingsLoadAsync needs only the facility id.
        /// </summary>
        Task<BffRestResult<PlanRegisterSingleQrRestOutDto>> PlanRegisterSingleQrAsync(Guid facilityId, PlanRegisterSingleQrRestInDto req, CancellationToken cx);
        Task<BffRestResult<PlanRegisterBlockAutoRestOutDto>> PlanRegisterBlockAutoAsync(Guid facilityId, PlanRegisterBlockAutoRestInDto req, CancellationToken cx);
        Task<BffRestResult<PlanRegisterBlockSemiAutoRestOutDto>> PlanRegisterBlockSemiAutoAsync(Guid facilityId, PlanRegisterBlockSemiAutoRestInDto req, CancellationToken cx);
        Task<BffRestResult<PlanRegisterBlockManualRestOutDto>> PlanRegisterBlockManualAsync(Guid facilityId, PlanRegisterBlockManualRestInDto req, CancellationToken cx);
        Task<BffRestResult<PlanRegisterBlockLoadTakeTimingsRestOutDto>> PlanRegisterBlockTakeTimingsLoadAsync(Guid facilityId, CancellationToken cx);

        /// <summary>
        /// groupRowNo is nullable, so callers may pass null instead of a group row number.
        /// </summary>
        Task<BffRestResult<PlanByResidentInitializeRestOutDto>> PlanByResidentInitializeAsync(Guid facilityId, long? groupRowNo, CancellationToken cx);

        Task<BffRestResult<PlanByResidentTakingPointRestOutDto>> PlanByResidentTakingPointAsync(Guid facilityId, Guid takingPointId, CancellationToken cx);

        /// <summary>
        /// 成功時 returns a booleab showing auto allocated packingmachine and pharmacy is done or a number to specify packing machine.
        /// </summary>
        Task<BffRestResult<PlanByResidentPotionsRestOutDto>> PlanByResidentPotionsAsync(Guid facilityId, CancellationToken cx);
        /// <summary>
        /// Resident-scoped calls take the residentId as its own argument besides any request DTO.
        /// </summary>
        Task<BffRestResult<PlanByResidentPrintPatientCodesRestOutDto>> PlanByResidentPrintPatientCodesAsync(Guid facilityId, Guid residentId, PlanByResidentPrintPatientCodesRestInDto req, CancellationToken cx);
        /// <summary>
        /// from and to give the date range, and requiredAutoBatchSettings is a boolean passed along
        /// with them.
        /// </summary>
        Task<BffRestResult<PlanByResidentRestResponseDto>> PlanByResidentReFleshAsync(Guid facilityId, Guid residentId, DateTime from, DateTime to, bool requiredAutoBatchSettings, CancellationToken cx);
        Task<BffRestResult<PlanByResidentSaveRev2RestOutDto>> PlanByResidentSaveAsync(Guid facilityId, Guid residentId, PlanByResidentSaveRev2RestInDto req, CancellationToken cx);

        /// <summary>
        /// sort is a free string, so this signature does not restrict which sort keys are accepted.
        /// </summary>
        Task<BffRestResult<PlanByFacilityViewRestResponseDto>> PlanByFacilityViewLoadAsync(Guid facilityId, DateTime from, DateTime to, string sort, CancellationToken cx);

        /// <summary>
        /// 日付を省略した場合は明日になる
        /// </summary>
        Task<BffRestResult<PlanByDailyInitializeRev2RestOutDto>> PlanByDailyInitializeRev2Async(Guid facilityId, long? groupRowNo, DateTime date, CancellationToken cx);
        /// <summary>
        /// The save takes only facilityId and the request, unlike the initialize call above, which
        /// also takes groupRowNo and a date.
        /// </summary>
        Task<BffRestResult<PlanByDailySaveRev2RestOutDto>> PlanByDailySaveAsync(Guid facilityId, PlanByDailySaveRev2RestInDto req, CancellationToken cx);

        /// <summary>
        /// Reason allocation is an initialize and save pair, both scoped by facilityId only.
        /// </summary>
        Task<BffRestResult<ReasonAllocationInitializeRestOutDto>> ReasonAllocationInitializeAsync(Guid facilityId, CancellationToken cx);
        Task<BffRestResult<ReasonAllocationSaveRestOutDto>> ReasonAllocationSaveAsync(Guid facilityId, ReasonAllocationSaveRestInDto req, CancellationToken cx);

        /// <summary>
        /// Load needs the facility and resident ids, while admission, modified and remove each add
        /// a request DTO of their own.
        /// </summary>
        Task<BffRestResult<HospitalizationSettingsRestOutDto>> HospitalizationSettingsLoadAsync(Guid facilityId, Guid residentId, CancellationToken cx);
        Task<BffRestResult<HospitalizationSettingsAdmissionRestOutDto>> HospitalizationSettingsAdmissionAsync(Guid facilityId, Guid residentId, HospitalizationSettingsAdmissionRestInDto req, CancellationToken cx);
        Task<BffRestResult<HospitalizationSettingsModifiedRestOutDto>> HospitalizationSettingsModifiedAsync(Guid facilityId, Guid residentId, HospitalizationSettingsModifiedRestInDto req, CancellationToken cx);
        Task<BffRestResult<HospitalizationSettingsRemoveRestOutDto>> HospitalizationSettingsRemoveAsync(Guid facilityId, Guid residentId, HospitalizationSettingsRemoveRestInDto req, CancellationToken cx);
    }
}
