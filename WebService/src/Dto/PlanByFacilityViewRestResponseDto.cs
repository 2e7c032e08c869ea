/*
 * Response for viewing plans across a facility. Each entry pairs one resident with one take timing
 * and holds its own array of dated plans. Each entry repeats the resident name, phonetic name and
 * room, the timing name and the pharmacy name, along with two sort-order integers a client can
 * order by. Both row numbers and Guid ids are sent for residents and timings.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class PlanByFacilityViewRestResponseDto
    {
        [JsonProperty("timingPlans")]
        public PlanByFacilityTimingItem[] TimingPlans { get; set; }

        public class PlanByFacilityTimingItem
        {
            [JsonProperty("residentRowNo")]
            public long ResidentRowNo { get; set; }

            [JsonProperty("residentId")]
            public Guid ResidentId { get; set; }

            [JsonProperty("residentName")]
            public string ResidentName { get; set; }

            [JsonProperty("residentNamePhonetic")]
            public string ResidentNamePhonetic { get; set; }

            [JsonProperty("room")]
            public string Room { get; set; }

            [JsonProperty("takeTimingRowNo")]
            public long TakeTimingRowNo { get; set; }

            [JsonProperty("takeTimingId")]
            public Guid TakeTimingId { get; set; }

            [JsonProperty("takeTimingName")]
            public string TakeTimingName { get; set; }

            [JsonProperty("pharmacyName")]
            public string PharmacyName { get; set; }

            [JsonProperty("pharmacySortOrder")]
            public int PharmacySortOrder { get; set; }

            [JsonProperty("takeTimingSortOrder")]
            public int TakeTimingSortOrder { get; set; }

            [JsonProperty("plans")]
            public PlanByFacilityPlanItem[] Plans { get; set; }
        }

        public class PlanByFacilityPlanItem
        {
            [JsonProperty("planId")]
            public Guid PlanId { get; set; }

            /// <summary>
            /// The JSON key is dosingRowNo while the property is PlanRowNo; clients see only the
            /// key, so renaming the property leaves the wire format unchanged.
            /// </summary>
            [JsonProperty("dosingRowNo")]
            public long PlanRowNo { get; set; }

            [JsonProperty("planDate")]
            public DateTime PlanDate { get; set; }
        }
    }
}
