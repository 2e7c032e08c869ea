/*
 * Carries the JSON body for daily planned resident counts, with Newtonsoft.Json attributes fixing
 * the camel-case key of each property. Each SummaryItem holds facility, plan date and
 * dosing-time-kind identifiers plus int counters. SortOrder turns TimeFrom and DisplayIndex into
 * one string key, so items can be ordered by time and then by display index.
 */
using System;
using Velnelin.Fukuyakkun.DataModels;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
	public class GetDailyPlanResidentCountSummariesRestOutDto
	{
		/// <summary>
		/// Null until assigned; the null! initializer only suppresses nullable warnings, so whoever
		/// builds the DTO must set the array.
		/// </summary>
		[JsonProperty("summaries")]
		public SummaryItem[] Summaries { get; set; } = null!;

		public class SummaryItem
		{
			[JsonProperty("rowNo")]
			public long RowNo { get; set; }

			[JsonProperty("updateAt")]
			public DateTime UpdateAt { get; set; }

			[JsonProperty("facilityCode")]
			public int FacilityCode { get; set; }

			[JsonProperty("facilityName")]
			public string? FacilityName { get; set; }

			[JsonProperty("planDate")]
			public DateTime PlanDate { get; set; }

			[JsonProperty("dosingTimeKindRowNo")]
			public long DosingTimeKindRowNo { get; set; }

			[JsonProperty("timeFrom")]
			public TimeSpan TimeFrom { get; set; }
			
			[JsonProperty("displayIndex")]
			public long DisplayIndex { get; set; }

			/// <summary>
			/// Joins hours, minutes and seconds as two digits each with DisplayIndex zero-padded to
			/// ten digits, so an ordinal string sort orders by time of day and then index. For
			/// example, 07:30:00 with index 3 gives 0730000000000003. TimeFrom.Days is dropped, and
			/// the order holds only while DisplayIndex is non-negative and at most ten digits. As a
			/// method, it is not written to the JSON.
			/// </summary>
			public string SortOrder()
			{
				return $"{TimeFrom.Hours:D2}{TimeFrom.Minutes:D2}{TimeFrom.Seconds:D2}{DisplayIndex:D10}";
			}

			[JsonProperty("dosingTimeKindName")]
			public string? DosingTimeKindName { get; set; }
			
			[JsonProperty("timeSettingKind")]
			public DosingTimeSettingKind TimeSettingKind { get; set; }

			/// <summary>
			/// 予定服用数
			/// </summary>
			[JsonProperty("totalPlanResidentCount")]
			public int TotalPlanResidentCount { get; set; }

			/// <summary>
			/// 予定服用数（時刻毎の統計）
			/// </summary>
			[JsonProperty("dailyTotalPlanResidentCount")]
			public int DailyTotalPlanResidentCount { get; set; }

			/// <summary>
			/// 予定前回分服用数
			/// </summary>
			[JsonProperty("continuePlanResidentCount")]
			public int ContinuePlanResidentCount { get; set; }

			/// <summary>
			/// 予定服用無し数
			/// </summary>
			[JsonProperty("notDosingPlanResidentCount")]
			public int NotDosingPlanResidentCount { get; set; }

			/// <summary>
			/// 予定服用不明数
			/// </summary>
			[JsonProperty("dosingUnknownPlanResidentCount")]
			public int DosingUnknownPlanResidentCount { get; set; }
			
			/// <summary>
			/// 予定で入居者に飲まないと指示され、かつ理由がある場合の入居者数
			/// </summary>
			[JsonProperty("notDosingHasReasonPlanResidentCount")]
			public int NotDosingHasReasonPlanResidentCount { get; set; }
			
			/// <summary>
			/// 予定で入居者に飲まないと指示され、かつ理由が無い場合の入居者数
			/// </summary>
			[JsonProperty("notDosingHasNotReasonPlanResidentCount")]
			public int NotDosingHasNotReasonPlanResidentCount { get; set; }
		}
	}
}
