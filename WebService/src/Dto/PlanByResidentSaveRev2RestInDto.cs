/*
 * Request for saving a resident's plans as three change lists: items to create, memo updates for
 * existing dosings, and dosings to remove. Each item type has a parameterless constructor, which
 * Newtonsoft uses when deserializing, and a second constructor for building requests in code. That
 * second constructor turns a null memo into an empty string, but deserialization does not go
 * through it, so Memo can still arrive null.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class PlanByResidentSaveRev2RestInDto
    {
        [JsonProperty("createItems")]
        public PlanSaveByResidentCreateRev2RestItem[] CreateItems { get; set; }

        [JsonProperty("updateItems")]
        public PlanSaveByResidentUpdateRev2RestItem[] UpdateItems { get; set; }

        [JsonProperty("removeItems")]
        public PlanSaveByResidentRemoveRev2RestItem[] RemoveItems { get; set; }

        public class PlanSaveByResidentCreateRev2RestItem
        {
            public PlanSaveByResidentCreateRev2RestItem() { }

            /// <summary>
            /// Create items carry their own PlanDate, unlike the daily save request, where the date
            /// sits on the request rather than on each item.
            /// </summary>
            public PlanSaveByResidentCreateRev2RestItem(Guid pharmacyId, Guid takingPointId, DateTime planDate, string memo)
            {
                this.PharmacyId = pharmacyId;
                this.TakingPointId = takingPointId;
                this.PlanDate = planDate;
                this.Memo = memo ?? string.Empty;
            }

            [JsonProperty("pharmacyId")]
            public Guid PharmacyId { get; set; }

            [JsonProperty("takingPointId")]
            public Guid TakingPointId { get; set; }

            [JsonProperty("planDate")]
            public DateTime PlanDate { get; set; }

            [JsonProperty("memo")]
            public string Memo { get; set; }
        }

        public class PlanSaveByResidentUpdateRev2RestItem
        {
            public PlanSaveByResidentUpdateRev2RestItem() { }

            /// <summary>
            /// An update can change only the memo of an existing dosing; pharmacy, taking point and
            /// date are not part of it.
            /// </summary>
            public PlanSaveByResidentUpdateRev2RestItem(Guid dosingId, string memo)
            {
                this.DosingId = dosingId;
                this.Memo = memo ?? string.Empty;
            }

            [JsonProperty("dosingId")]
            public Guid DosingId { get; set; }

            [JsonProperty("memo")]
            public string Memo { get; set; }
        }

        public class PlanSaveByResidentRemoveRev2RestItem
        {
            public PlanSaveByResidentRemoveRev2RestItem() { }

            public PlanSaveByResidentRemoveRev2RestItem(Guid dosingId)
            {
                this.DosingId = dosingId;
            }

            [JsonProperty("dosingId")]
            public Guid DosingId { get; set; }
        }
    }
}
