/*
 * Maps dosing-plan operations for a facility onto backend REST endpoints: confirming, approving
 * and cancelling dosing rows; registering packing by QR code or by room; loading plans by
 * resident, by date or as a facility list; reason allocation; hospitalization settings; and
 * stop-error logs. Each method builds a relative URL, usually with the facility Guid and sometimes
 * a resident or timing Guid in the path. It adds either a query dictionary or a request DTO and
 * awaits one inherited helper: GetJsonAsync, PostJsonAsync, PutJsonAsync or DeleteJsonAsync. The
 * class holds no state of its own, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Config;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    public class PlanRepository : BffBaseRestRepository, IPlanRepository
    {
        /// <summary>
        /// The status-code behavior parameter is optional. When it is omitted, default (null) is
        /// what the base constructor receives.
        /// </summary>
        public PlanRepository(IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = default) : base(illegalHttpStatusCodeBehavior)
        {
        }

        /// <summary>
        /// Posts the given dosing row numbers together with a secret to the confirm endpoint. The
        /// array is placed in the DTO as given, and an empty or null array is not checked here.
        /// </summary>
        public async Task<BffRestResult<ResultConfirmSaveRestOutDto>> SaveConfirmAsync(Guid facilityId, string secret, long[] dosingRowNoes, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/confirm";

            var req = new ResultConfirmSaveRestInDto
            {
                Secret = secret,
                DosingRowNoes = dosingRowNoes,
            };

            // Returns whatever BffRestResult the helper produces; this method does no status check
            // and no retry.
            return await PostJsonAsync<ResultConfirmSaveRestOutDto>(url, req, cx);
        }

        /// <summary>
        /// Same shape as SaveConfirmAsync, but it posts to the approval endpoint with its own
        /// request and result DTO types.
        /// </summary>
        public async Task<BffRestResult<ResultApprovalSaveRestOutDto>> SaveApprovalAsync(Guid facilityId, string secret, long[] dosingRowNoes, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/approval";

            var req = new ResultApprovalSaveRestInDto
            {
                Secret = secret,
                DosingRowNoes = dosingRowNoes,
            };

            return await PostJsonAsync<ResultApprovalSaveRestOutDto>(url, req, cx);
        }

        /// <summary>
        /// Reverses a confirmation for the listed rows. Like the two methods above, it sends the
        /// secret together with the row numbers.
        /// </summary>
        public async Task<BffRestResult<ResultConfirmCancelRestOutDto>> CancelConfirmAsync(Guid facilityId, string secret, long[] dosingRowNoes, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/confirmCancel";

            var req = new ResultConfirmCancelRestInDto
            {
                Secret = secret,
                DosingRowNoes = dosingRowNoes,
            };

            return await PostJsonAsync<ResultConfirmCancelRestOutDto>(url, req, cx);
        }

        /// <summary>
        /// The WithStaff variants for confirm, approval and cancel take no secret. Their DTOs carry
        /// only the row numbers, and each posts to an endpoint whose name ends in WithStaff.
        /// </summary>
        public async Task<BffRestResult<ResultConfirmSaveWithStaffRestOutDto>> SaveConfirmWithStaffAsync(Guid facilityId, long[] dosingRowNoes, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/confirmWithStaff";

            // Only DosingRowNoes is set on the request object.
            var req = new ResultConfirmSaveWithStaffRestInDto
            {
                DosingRowNoes = dosingRowNoes,
            };

            return await PostJsonAsync<ResultConfirmSaveWithStaffRestOutDto>(url, req, cx);
        }

        public async Task<BffRestResult<ResultApprovalSaveWithStaffRestOutDto>> SaveApprovalWithStaffAsync(Guid facilityId, long[] dosingRowNoes, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/approvalWithStaff";

            var req = new ResultApprovalSaveWithStaffRestInDto
            {
                DosingRowNoes = dosingRowNoes,
            };

            return await PostJsonAsync<ResultApprovalSaveWithStaffRestOutDto>(url, req, cx);
        }

        public async Task<BffRestResult<ResultConfirmCancelWithStaffRestOutDto>> CancelConfirmWithStaffAsync(Guid facilityId, long[] dosingRowNoes, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/confirmCancelWithStaff";

            var req = new ResultConfirmCancelWithStaffRestInDto
            {
                DosingRowNoes = dosingRowNoes,
            };

            return await PostJsonAsync<ResultConfirmCancelWithStaffRestOutDto>(url, req, cx);
        }

        /// <summary>
        /// The facility is optional here and the URL is not facility-scoped. When facilityId is
        /// null, an empty dictionary is still passed; otherwise it holds a single facilityId entry.
        /// </summary>
        public async Task<BffRestResult<DosingStopErrorLogsLoadRestOutDto>> LoadDosingStopErrorLogsAsync(Guid? facilityId, CancellationToken cx)
        {
            // The URL has no interpolation, so no facility appears in the path.
            var url = "Dosing/Front/PcApps/api/v1/pc/plans/stopErrorLogs";

            var queryString = new Dictionary<string, string>();

            if (facilityId.HasValue)
            {
                // Guid.ToString() gives the hyphenated 36-character form, the same text that the
                // interpolated path segments use elsewhere.
                queryString.Add("facilityId", facilityId.Value.ToString());
            }

            return await GetJsonAsync<DosingStopErrorLogsLoadRestOutDto>(url, cx, queryString);
        }

        /// <summary>
        /// Both bounds are reduced to their date part, so the time of day is never sent.
        /// </summary>
        public async Task<BffRestResult<PlanRegisterHistoryLoadRestOutDto>> LoadPlanRegisterHistoriesAsync(Guid facilityId, DateTime fromDate, DateTime toDate, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/registerHistories";

            // In .NET custom format strings the / stands for the current culture's date separator,
            // so the exact text follows the thread culture.
            var queryString = new Dictionary<string, string>()
            {
                { "fromDate", fromDate.Date.ToString("yyyy/MM/dd") },
                { "toDate", toDate.Date.ToString("yyyy/MM/dd") },
            };

            return await GetJsonAsync<PlanRegisterHistoryLoadRestOutDto>(url, cx, queryString);
        }

        // 1人分のIDカードのQRコードを読み取った時の服用情報登録処理
        public async Task<BffRestResult<PlanRegisterSingleQrRestOutDto>> PlanRegisterSingleQrAsync(Guid facilityId, PlanRegisterSingleQrRestInDto req, CancellationToken cx)
        {
            // The caller's DTO is posted unchanged; the facility ID is added only through the
            // path.
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/register/singleQr";

            return await PostJsonAsync<PlanRegisterSingleQrRestOutDto>(url, req, cx);
        }


        /// <summary>
        /// 部屋単位で自動一包化
        /// </summary>
        public async Task<BffRestResult<PlanRegisterBlockAutoRestOutDto>> PlanRegisterBlockAutoAsync(Guid facilityId, PlanRegisterBlockAutoRestInDto req, CancellationToken cx)
        {
            // The three room-level registrations (auto, semi-auto and manual) differ only in their
            // DTO types and the last path segment: blockAuto, blockSemiAuto or blockManual.
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/register/blockAuto";

            return await PostJsonAsync<PlanRegisterBlockAutoRestOutDto>(url, req, cx);
        }

        /// <summary>
        /// 部屋単位でセミオート分包
        /// </summary>
        public async Task<BffRestResult<PlanRegisterBlockSemiAutoRestOutDto>> PlanRegisterBlockSemiAutoAsync(Guid facilityId, PlanRegisterBlockSemiAutoRestInDto req, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/register/blockSemiAuto";

            return await PostJsonAsync<PlanRegisterBlockSemiAutoRestOutDto>(url, req, cx);
        }

        /// <summary>
        /// 部屋単位で手動分包
        /// </summary>
        public async Task<BffRestResult<PlanRegisterBlockManualRestOutDto>> PlanRegisterBlockManualAsync(Guid facilityId, PlanRegisterBlockManualRestInDto req, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/register/blockManual";

            return await PostJsonAsync<PlanRegisterBlockManualRestOutDto>(url, req, cx);
        }

        /// <summary>
        /// 手動分包用の服用時点の読み込み
        /// </summary>
        /// <param name="cx">キャンセルトークン</param>
        /// <param name="facilityId">施設ID</param>
        /// <returns>結果(状態、処理日付、プロセスID、手動分包用の服用時点)</returns>
        public async Task<BffRestResult<PlanRegisterBlockLoadTakeTimingsRestOutDto>> PlanRegisterBlockTakeTimingsLoadAsync(Guid facilityId, CancellationToken cx)
        {
            // A GET under the blockManual path with no query values; this call registers nothing.
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/register/blockManual/takeTimings";

            return await GetJsonAsync<PlanRegisterBlockLoadTakeTimingsRestOutDto>(url, cx);
        }

        /// <summary>
        /// 入居者単位での服用予定の初期化
        /// </summary>
        /// <param name="groupRowNo">グループRowNo(nullは「未登録」)</param>
        public async Task<BffRestResult<PlanByResidentInitializeRestOutDto>> PlanByResidentInitializeAsync(Guid facilityId, long? groupRowNo, CancellationToken cx)
        {
            // The resident initialize endpoint is scoped only by facility; the group, when given,
            // is the sole query value.
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/residents/trigger/initializeRev2";
            // The query dictionary starts as null and is created only when a group is given. In
            // the unregistered case GetJsonAsync therefore receives null, not an empty dictionary
            // as in LoadDosingStopErrorLogsAsync.
            var queryString = default(Dictionary<string, string>);
            if (groupRowNo != null)
            {
                // For example, a groupRowNo of 12 becomes the single entry ("groupRowNo", "12").
                queryString = new()
                {
                    { "groupRowNo", groupRowNo.Value.ToString() },
                };
            }

            return await GetJsonAsync<PlanByResidentInitializeRestOutDto>(url, cx, queryString);
        }

        /// <summary>
        /// 入居者単位での服用時点切り替え
        /// </summary>
        /// <param name="takingPointId">服用時点ID</param>
        public async Task<BffRestResult<PlanByResidentTakingPointRestOutDto>> PlanByResidentTakingPointAsync(Guid facilityId, Guid takingPointId, CancellationToken cx)
        {
            // Both the facility Guid and the taking-point Guid are path segments here, and no
            // query is sent.
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/residents/takingPoints/{takingPointId}/trigger/takingPoint";

            return await GetJsonAsync<PlanByResidentTakingPointRestOutDto>(url, cx);
        }

        /// <summary>
        /// 入居者単位での薬剤グループ切り替え
        /// </summary>
        public async Task<BffRestResult<PlanByResidentPotionsRestOutDto>> PlanByResidentPotionsAsync(Guid facilityId, CancellationToken cx)
        {
            // Takes only the facility; nothing in this request identifies a resident or a group.
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/residents/trigger/potions";

            return await GetJsonAsync<PlanByResidentPotionsRestOutDto>(url, cx);
        }

        /// <summary>
        /// 患者ラベル印刷処理
        /// </summary>
        /// <param name="cx">キャンセルトークン</param>
        /// <param name="facilityId">施設Id</param>
        /// <returns>結果(状態、処理日付、プロセスID)</returns>
        public async Task<BffRestResult<PlanByResidentPrintPatientCodesRestOutDto>> PlanByResidentPrintPatientCodesAsync(Guid facilityId, Guid residentId, PlanByResidentPrintPatientCodesRestInDto req, CancellationToken cx)
        {
            // The resident ID goes into the path, while everything else travels in the posted DTO.
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/residents/{residentId}/trigger/printPatientCodes";

            return await PostJsonAsync<PlanByResidentPrintPatientCodesRestOutDto>(url, req, cx);
        }

        /// <summary>
        /// 入居者単位での服用予定の再読み込み処理
        /// </summary>
        /// <param name="from">From(yyyy/mm/dd)</param>
        /// <param name="to">To(yyyy/mm/dd)</param>
        public async Task<BffRestResult<PlanByResidentRestResponseDto>> PlanByResidentReFleshAsync(Guid facilityId, Guid residentId, DateTime from, DateTime to, bool requiredAutoBatchSettings, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/residents/{residentId}/reFlesh";

            // All three query values are always sent. bool.ToString() yields "True" or "False", so
            // requiredAutoBatchSettings arrives capitalised.
            var queryString = new Dictionary<string, string>()
            {
                { "from", from.ToString("yyyy/MM/dd") },
                { "to", to.ToString("yyyy/MM/dd") },
                { "requiredAutoBatchSettings", requiredAutoBatchSettings.ToString() },
            };

            return await GetJsonAsync<PlanByResidentRestResponseDto>(url, cx, queryString);
        }

        /// <summary>
        /// 入居者単位での服用予定の保存処理
        /// </summary>
        public async Task<BffRestResult<PlanByResidentSaveRev2RestOutDto>> PlanByResidentSaveAsync(Guid facilityId, Guid residentId, PlanByResidentSaveRev2RestInDto req, CancellationToken cx)
        {
            // Saves one resident's plan with a POST to saveRev2: the resident appears in the path
            // and the edits are in the DTO.
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/residents/{residentId}/saveRev2";

            return await PostJsonAsync<PlanByResidentSaveRev2RestOutDto>(url, req, cx);
        }

        /// <summary>
        /// 一覧での服用予定の読み込み
        /// </summary>
        /// <param name="from">From(yyyy/mm/dd)</param>
        /// <param name="to">To(yyyy/mm/dd)</param>
        public async Task<BffRestResult<PlanByFacilityViewRestResponseDto>> PlanByFacilityViewLoadAsync(Guid facilityId, DateTime from, DateTime to, string sort, CancellationToken cx)
        {
            // Loading the facility list sends the date range and the sort key, all as query
            // values.
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/view/load";

            // A null sort is sent as an empty string, so the sort key is always present in the
            // query alongside from and to.
            var queryString = new Dictionary<string, string>()
            {
                { "from", from.ToString("yyyy/MM/dd") },
                { "to", to.ToString("yyyy/MM/dd") },
                { "sort", sort ?? string.Empty },
            };

            return await GetJsonAsync<PlanByFacilityViewRestResponseDto>(url, cx, queryString);
        }

        /// <summary>
        /// 日付別での服用予定の初期化
        /// </summary>
        /// <param name="groupRowNo">グループRowNo(nullは「未登録」)</param>
        public async Task<BffRestResult<PlanByDailyInitializeRev2RestOutDto>> PlanByDailyInitializeRev2Async(Guid facilityId, long? groupRowNo, DateTime date, CancellationToken cx)
        {
            // The daily initialize path ends in initializeRev2, parallel to the resident one, but
            // here the date is always in the query.
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/daily/trigger/initializeRev2";

            // The date uses the yyyy-MM-dd pattern, where the hyphens are literal characters.
            // groupRowNo is added only when a group is given.
            var queryStirng = new Dictionary<string, string>()
            {
                { "date", date.ToString("yyyy-MM-dd") },
            };

            if (groupRowNo != null)
            {
                queryStirng.Add("groupRowNo", groupRowNo.Value.ToString());
            }

            return await GetJsonAsync<PlanByDailyInitializeRev2RestOutDto>(url, cx, queryStirng);
        }

        /// <summary>
        /// 日付別での服用予定の保存処理
        /// </summary>
        public async Task<BffRestResult<PlanByDailySaveRev2RestOutDto>> PlanByDailySaveAsync(Guid facilityId, PlanByDailySaveRev2RestInDto req, CancellationToken cx)
        {
            // Saves the daily plan by POST to saveRev2 under the daily trigger path, with the DTO
            // posted unchanged.
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/daily/trigger/saveRev2";

            return await PostJsonAsync<PlanByDailySaveRev2RestOutDto>(url, req, cx);
        }

        /// <summary>
        /// 日付別での服用予定の編集(在宅26通知用)の初期化
        /// </summary>
        public async Task<BffRestResult<ReasonAllocationInitializeRestOutDto>> ReasonAllocationInitializeAsync(Guid facilityId, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/reasonAllocation/initialize";

            return await GetJsonAsync<ReasonAllocationInitializeRestOutDto>(url, cx);
        }

        /// <summary>
        /// 日付別での服用予定の編集(在宅26通知用)の保存
        /// </summary>
        public async Task<BffRestResult<ReasonAllocationSaveRestOutDto>> ReasonAllocationSaveAsync(Guid facilityId, ReasonAllocationSaveRestInDto req, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/reasonAllocation/save";

            // Saving a reason allocation uses PUT rather than POST, as
            // HospitalizationSettingsModifiedAsync also does.
            return await PutJsonAsync<ReasonAllocationSaveRestOutDto>(url, req, cx);
        }

        /// <summary>
        /// 入院対象の情報取得
        /// </summary>
        public async Task<BffRestResult<HospitalizationSettingsRestOutDto>> HospitalizationSettingsLoadAsync(Guid facilityId, Guid residentId, CancellationToken cx)
        {
            // The hospitalization endpoints put the resident Guid directly after hospitalizations
            // in the path. This load is a GET with no query.
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/hospitalizations/{residentId}/settings/load";

            return await GetJsonAsync<HospitalizationSettingsRestOutDto>(url, cx);
        }

        /// <summary>
        /// 入院対象の設定に保存
        /// </summary>
        public async Task<BffRestResult<HospitalizationSettingsAdmissionRestOutDto>> HospitalizationSettingsAdmissionAsync(Guid facilityId, Guid residentId, HospitalizationSettingsAdmissionRestInDto req, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/hospitalizations/{residentId}/settings/admission";

            // Admission is a POST, modification a PUT and removal a DELETE, all on the same
            // settings path with a different final segment.
            return await PostJsonAsync<HospitalizationSettingsAdmissionRestOutDto>(url, req, cx);
        }

        /// <summary>
        /// 入院対象の設定を編集
        /// </summary>
        public async Task<BffRestResult<HospitalizationSettingsModifiedRestOutDto>> HospitalizationSettingsModifiedAsync(Guid facilityId, Guid residentId, HospitalizationSettingsModifiedRestInDto req, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/hospitalizations/{residentId}/settings/modified";

            return await PutJsonAsync<HospitalizationSettingsModifiedRestOutDto>(url, req, cx);
        }

        /// <summary>
        /// 入院対象の設定を解除
        /// </summary>
        public async Task<BffRestResult<HospitalizationSettingsRemoveRestOutDto>> HospitalizationSettingsRemoveAsync(Guid facilityId, Guid residentId, HospitalizationSettingsRemoveRestInDto req, CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/hospitalizations/{residentId}/settings/remove";

            // Removal sends its DTO as a JSON body on the DELETE, as RemoveConditionAsync in the
            // batch repository does.
            return await DeleteJsonAsync<HospitalizationSettingsRemoveRestOutDto>(url, req, cx);
        }
    }
}
