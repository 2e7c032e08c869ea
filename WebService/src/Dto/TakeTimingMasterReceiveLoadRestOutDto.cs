/*
 * Response listing take-timing master receives as processing records: a success flag, a user
 * message and one item per record. Each item identifies the processing, the receive, the machine
 * master, the pharmacy, the facility and the tenant by Guid. It adds a status, the receive time,
 * an optional completion time, ident and pharmacy codes, and an item count.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class TakeTimingMasterReceiveLoadRestOutDto
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("userMessage")]
        public string UserMessage { get; set; }

        [JsonProperty("items")]
        public TakeTimingMasterReceiveLoadRestItem[] Items { get; set; }

        public class TakeTimingMasterReceiveLoadRestItem
        {
            [JsonProperty("processingId")]
            public Guid ProcessingId { get; set; }

            [JsonProperty("takeTimingReceiveId")]
            public Guid TakeTimingReceiveId { get; set; }

            [JsonProperty("proofitMachineMasterId")]
            public Guid ProofitMachineMasterId { get; set; }

            [JsonProperty("fkPharmacyId")]
            public Guid FkPharmacyId { get; set; }

            [JsonProperty("fkFacilityId")]
            public Guid FkFacilityId { get; set; }

            [JsonProperty("tenantId")]
            public Guid TenantId { get; set; }

            [JsonProperty("status")]
            public ProcessingStatusKind Status { get; set; }

            /// <summary>
            /// CompletedJst is nullable, so a record can be listed with no completion time; nothing
            /// here ties it to Status.
            /// </summary>
            [JsonProperty("completedJst")]
            public DateTimeOffset? CompletedJst { get; set; }

            [JsonProperty("receiveJst")]
            public DateTimeOffset ReceiveJst { get; set; }

            [JsonProperty("identCode")]
            public string IdentCode { get; set; }

            [JsonProperty("pharmacyCode")]
            public string PharmacyCode { get; set; }

            [JsonProperty("itemCount")]
            public int ItemCount { get; set; }
        }

        /// <summary>
        /// Members have explicit values spaced by ten, so a new member needs its own unused
        /// explicit value.
        /// </summary>
        public enum ProcessingStatusKind
        {
            Received = 0,
            Completed = 10,
            Trash = 20
        }
    }
}
