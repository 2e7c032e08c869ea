/*
 * Declares asynchronous count-summary queries that return BffRestResult-wrapped DTOs and honour a
 * CancellationToken. Daily queries take a date range, and monthly ones take a year and month.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json;

using Velnelin.Http;
using WebService.Rest.Dto;
using Common;

namespace WebService.Rest.Repository
{
    public interface ISummaryRestRepository
    {
        Task<BffRestResult<GetDailyPlanResidentCountSummariesRestOutDto>> GetDailyPlanResidentCountSummariesAsync(DateTime fromDate, DateTime toDate, Guid facilityId, CancellationToken cancellationToken);
        Task<BffRestResult<SummaryGetDailyResultCountSummariesResponseDto>> GetDailyResultCountSummariesAsync(DateTime fromDate, DateTime toDate, Guid facilityId, CancellationToken cancellationToken);
        /// <summary>
        /// This is the only query here without a facilityId. Year and month are plain ints that the
        /// signature does not range-check.
        /// </summary>
        Task<BffRestResult<SummaryGetMonthlyResultCountGroupByFacilitySummariesResponseDto>> GetMonthlyResultCountGroupByFacilitySummariesAsync(int year, int month, CancellationToken cancellationToken);
        Task<BffRestResult<SummaryGetMonthlyResultCountGroupByStaffSummariesResponseDto>> GetMonthlyResultCountGroupByStaffSummariesAsync(int year, int month, Guid facilityId, CancellationToken cancellationToken);
    }
}
