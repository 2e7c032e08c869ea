/*
 * Request for saving one day's plans as two lists. Create items name a resident, pharmacy and
 * taking point but carry no date of their own; the only date is the top-level PlanDate. Remove
 * items name only an existing dosing id.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class PlanByDailySaveRev2RestInDto
    {
        [JsonProperty("planDate")]
        public DateTime PlanDate { get; set; }

        /// <summary>
        /// Neither array has an initializer, so either is null when its key is absent from the
        /// body.
        /// </summary>
        [JsonProperty("createItems")]
        public PlanSaveByDailyCreateRev2RestItem[] CreateItems { get; set; }

        [JsonProperty("removeItems")]
        public PlanSaveByDailyRemoveRev2RestItem[] RemoveItems { get; set; }

        public class PlanSaveByDailyCreateRev2RestItem
        {
            [JsonProperty("residentId")]
            public Guid ResidentId { get; set; }

            [JsonProperty("pharmacyId")]
            public Guid PharmacyId { get; set; }

            [JsonProperty("takingPointId")]
            public Guid TakingPointId { get; set; }
        }

        public class PlanSaveByDailyRemoveRev2RestItem
        {
            [JsonProperty("dosingId")]
            public Guid DosingId { get; set; }
        }
    }
}
