/*
 * Response for initializing a daily plan screen: a success flag with a user message, four
 * permission flags, and three arrays of residents, take timings and plans. The plan items hold
 * only a dosing id and row-number fields, with no names, so a client has to relate them to the
 * other two arrays itself. Residents and TakeTimings reuse item types from the Shared namespace.
 */
using Newtonsoft.Json;
using System;
using WebService.Rest.Dto.Shared;

namespace WebService.Rest.Dto
{
    public class PlanByDailyInitializeRev2RestOutDto
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("userMessage")]
        public string UserMessage { get; set; }

        [JsonProperty("canEditPlanGrid")]
        public bool CanEditPlanGrid { get; set; }

        [JsonProperty("canPlanSave")]
        public bool CanPlanSave { get; set; }

        [JsonProperty("canQrPrint")]
        public bool CanQrPrint { get; set; }

        [JsonProperty("canWeekQrPrint")]
        public bool CanWeekQrPrint { get; set; }

        [JsonProperty("residents")]
        public ResidentRestItem[] Residents { get; set; }

        [JsonProperty("takeTimings")]
        public PlanTakeTimingRestItem[] TakeTimings { get; set; }

        [JsonProperty("plans")]
        public PlanByDailyPlanRestItem[] Plans { get; set; }

        public class PlanByDailyPlanRestItem
        {
            [JsonProperty("dosingId")]
            public Guid DosingId { get; set; }

            [JsonProperty("dosingRowNo")]
            public long DosingRowNo { get; set; }

            [JsonProperty("residentRowNo")]
            public long ResidentRowNo { get; set; }

            [JsonProperty("takeTimingRowNo")]
            public long TakeTimingRowNo { get; set; }

            /// <summary>
            /// PlanMemo has no initializer, so it stays null unless the producer sets it.
            /// </summary>
            [JsonProperty("planMemo")]
            public string PlanMemo { get; set; }
        }
    }
}
