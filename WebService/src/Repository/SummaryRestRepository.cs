/*
 * Requests aggregated counts from the summaries endpoints. Each method packs its filters into a
 * string query dictionary and awaits the inherited GetJsonAsync, which returns the result in
 * BffRestResult. The daily methods filter by a date range and a facility, and the monthly methods
 * filter by year and month. No request body is sent, and the class keeps no state.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Config;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// 集計情報に関する REST API を呼び出す為の実装を提供します。
    /// </summary>
    public class SummaryRestRepository : BffBaseRestRepository, ISummaryRestRepository
    {
        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        public SummaryRestRepository(IIllegalHttpStatusCodeBehavior? illegalHttpStatusCodeBehavior = null) : base(illegalHttpStatusCodeBehavior)
        {

        }

        /// <inheritdoc/>
        public async Task<BffRestResult<GetDailyPlanResidentCountSummariesRestOutDto>> GetDailyPlanResidentCountSummariesAsync(DateTime fromDate, DateTime toDate, Guid facilityId, CancellationToken cancellationToken)
        {
            // Only the day is kept from each date: the time of day is dropped, the year has four
            // digits, and month and day are zero-padded to two. In a custom .NET format string,
            // the '/' is written as the current culture's date separator.
            var query = new Dictionary<string, string>()
            {
                { "fromDate", fromDate.ToString("yyyy/MM/dd") },
                { "toDate", toDate.ToString("yyyy/MM/dd") },
                { "facilityId", facilityId.ToString() },
            };

            // Both bounds go to the server as given, and nothing here orders or validates them.
            return await GetJsonAsync<GetDailyPlanResidentCountSummariesRestOutDto>($"Dosing/Front/PcApps/api/v1/pc/summaries/plans/residentCounts/dailies", cancellationToken, query);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<SummaryGetDailyResultCountSummariesResponseDto>> GetDailyResultCountSummariesAsync(DateTime fromDate, DateTime toDate, Guid facilityId, CancellationToken cancellationToken)
        {
            // Uses the same three filters as the resident-count method, and only the route
            // differs, naming dosingResultCounts instead of residentCounts.
            var query = new Dictionary<string, string>()
            {
                { "fromDate", fromDate.ToString("yyyy/MM/dd") },
                { "toDate", toDate.ToString("yyyy/MM/dd") },
                { "facilityId", facilityId.ToString() },
            };

            return await GetJsonAsync<SummaryGetDailyResultCountSummariesResponseDto>("Dosing/Front/PcApps/api/v1/pc/summaries/plans/dosingResultCounts/dailies", cancellationToken, query);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<SummaryGetMonthlyResultCountGroupByFacilitySummariesResponseDto>> GetMonthlyResultCountGroupByFacilitySummariesAsync(int year, int month, CancellationToken cancellationToken)
        {
            // The month is not padded, so month 4 is sent as "4", and values outside 1 to 12 are
            // not rejected here.
            var query = new Dictionary<string, string>()
            {
                { "year",  year.ToString() },
                { "month",  month.ToString() },
            };

            // No facility id is sent, and the route groups the counts by facility.
            return await GetJsonAsync<SummaryGetMonthlyResultCountGroupByFacilitySummariesResponseDto>("Dosing/Front/PcApps/api/v1/pc/summaries/plans/dosingResultCounts/grouping/facility/monthly", cancellationToken, query);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<SummaryGetMonthlyResultCountGroupByStaffSummariesResponseDto>> GetMonthlyResultCountGroupByStaffSummariesAsync(int year, int month, Guid facilityId, CancellationToken cancellationToken)
        {
            // Unlike the facility-grouped call, this one narrows the query by facilityId as well
            // as year and month.
            var query = new Dictionary<string, string>()
            {
                { "year",  year.ToString() },
                { "month",  month.ToString() },
                { "facilityId", facilityId.ToString() }
            };

            // The route differs from the facility-grouped one only in its staff segment.
            return await GetJsonAsync<SummaryGetMonthlyResultCountGroupByStaffSummariesResponseDto>("Dosing/Front/PcApps/api/v1/pc/summaries/plans/dosingResultCounts/grouping/staff/monthly", cancellationToken, query);
        }
    }
}
