/*
 * Calls the dosing-result list endpoints: initial screen data, QR diagnostics for one dosing
 * record, the legacy history search and the taking-point condition list. The GET helper of the
 * base repository does the transfer, and the methods only build the relative path and, for the
 * searches, a dictionary of string pairs passed as its third argument. The legacy search is the
 * one place with real shaping logic, flattening a request DTO into fixed, indexed and optional
 * keys.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Config;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// 服用実施一覧の検索呼出し
    /// </summary>
    public class DosingResultListRepository : BffBaseRestRepository, IDosingResultListRepository
    {
        public DosingResultListRepository(IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null)
            : base(illegalHttpStatusCodeBehavior)
        {
            
        }

        /// <summary>
        /// 初期表示
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BffRestResult<DosingResultListInitializeRestOutDto>> InitializeAsync(CancellationToken cancellationToken)
        {
            string uri = "Dosing/Front/PcApps/api/v1/pc/dosingResults/initialize";
            return await GetJsonAsync<DosingResultListInitializeRestOutDto>(uri, cancellationToken);
        }
        
        /// <summary>
        /// QRコード情報取得
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="dosingId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BffRestResult<DiagnosticsReadQrResponseDto>> GetDiagnosticsReadQrhAsync(Guid facilityId, Guid dosingId, CancellationToken cancellationToken)
        {
            // Both Guids are interpolated in their default hyphenated form, scoping the QR
            // diagnostics to one facility and one dosing record.
            var uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/dosingResults/{dosingId}/diagnostics/readQr";
            return await GetJsonAsync<DiagnosticsReadQrResponseDto>(uri, cancellationToken);
        }

        /// <summary>
        /// 服用履歴一覧：現行処方検索
        /// </summary>
        /// <param name="req">検索条件</param>
        /// <param name="cancellationToken">キャンセルトークン</param>
        /// <returns>服用履歴一覧で抽出した入所者の服用履歴</returns>
        public async Task<BffRestResult<LegacySearchResponseDto>> GetLegacySearchAsync(LegacySearchParameterDto req,
            CancellationToken cancellationToken)
        {
            // Every scalar field is always sent, even when empty: a null resident or staff becomes
            // Guid.Empty instead of dropping the key, and the dates use the invariant culture so
            // their text does not depend on the server locale. req must not be null, since its
            // fields are read at once.
            var query = new Dictionary<string, string>
            {
                { "from_date", req.FromDate.ToString(CultureInfo.InvariantCulture) },
                { "to_date", req.ToDate.ToString(CultureInfo.InvariantCulture) },
                { "resident_id", req.ResidentId.GetValueOrDefault(Guid.Empty).ToString() },
                { "staff_id", req.StaffId.GetValueOrDefault(Guid.Empty).ToString() },
                { "check_result_status", req.CheckResultStatus.ToString() },
                { "confirm_status", req.ConfirmStatus.ToString() },
                { "sort_condition", req.SortCondition.ToString() },
                { "sort_facility_grouping", req.SortOptionIsFacilityGrouping.ToString() },
                { "sort_resident", req.SortOptionIsResident.ToString() },
            };
            (req.SearchFacilityIds?.ToList() 
                ?? new List<Guid>())
                .Select((x, idx) => new { x, idx })
                .ToList()
                .ForEach(x => query.Add($"facility_id[{x.idx}]", x.x.ToString()));
            (req.TakeTimingRowNoes?.ToList() 
                ?? new List<long>())
                .Select((x, idx) => new { x, idx })
                .ToList()
                .ForEach(x => query.Add($"take_timing_row_no[{x.idx}]", x.x.ToString()));
            // The lists above become indexed keys, so two facility ids give facility_id[0] and
            // facility_id[1], and a null list adds no keys. group_row_no, by contrast, is added
            // only when it has a value. Keys never repeat, so Dictionary.Add cannot throw here.
            if (req.GroupRowNo.HasValue)
            {
                query.Add("group_row_no", req.GroupRowNo.Value.ToString());
            }

            const string uri = "Dosing/Front/PcApps/api/v1/pc/dosingResults/search/legacy";
            return await GetJsonAsync<LegacySearchResponseDto>(uri, cancellationToken, query);
        }

        /// <summary>
        /// 服用履歴一覧の服用ポイント情報取得
        /// </summary>
        /// <param name="areaCode">施設コード(市区町村コード)</param>
        /// <param name="facilityCode">施設コード</param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BffRestResult<TakingPointSearchListRestOutDto>> TakingPointSearchListAsync(int areaCode, int facilityCode,
            CancellationToken cancellationToken)
        {
            // Area and facility codes are plain ints turned into strings; these keys are
            // camelCase, unlike the snake_case keys of the legacy search.
            var query = new Dictionary<string, string>
            {
                { "areaCode", areaCode.ToString() },
                { "facilityCode", facilityCode.ToString() }
            };
            const string uri = "Dosing/Front/PcApps/api/v1/pc/dosingResults/conditions/takingPoints";
            return await GetJsonAsync<TakingPointSearchListRestOutDto>(uri, cancellationToken, query);
        }

        
    }
}
