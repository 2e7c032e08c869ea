
/*
 * Wraps daily and monthly result-count summaries, each in one SummaryCollection under Summary; the
 * three types differ only in name.
 */
namespace WebService.Rest.Dto
{
	public class SummaryGetDailyResultCountSummariesResponseDto
	{
		public SummaryCollection Summary { get; set; } = null!;
	}

	public class SummaryGetMonthlyResultCountGroupByFacilitySummariesResponseDto
	{
		public SummaryCollection Summary { get; set; } = null!;
	}

	public class SummaryGetMonthlyResultCountGroupByStaffSummariesResponseDto
	{
		public SummaryCollection Summary { get; set; } = null!;
	}
}
