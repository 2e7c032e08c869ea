/*
 * Response listing received take-timing master data: a success flag, a user message and one row
 * per received entry. Each row links back to its receive and its machine master by Guid. It also
 * carries the receive time, ident code, pharmacy code and an index, the take timing code with its
 * name, label name and import timing name, and an IsTimeSet flag.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class TakeTimingMasterReceiveDataListLoadRestDto
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("userMessage")]
        public string UserMessage { get; set; }

        /// <summary>
        /// Items has no initializer, so it is null unless the producer assigns it; nothing here
        /// ties it to IsSuccess.
        /// </summary>
        [JsonProperty("items")]
        public TakeTimingMasterReceiveDataListLoadRestItem[] Items { get; set; }

        public class TakeTimingMasterReceiveDataListLoadRestItem
        {
            [JsonProperty("receiveDataId")]
            public Guid ReceiveDataId { get; set; }

            [JsonProperty("receiveId")]
            public Guid ReceiveId { get; set; }

            [JsonProperty("proofitMachineMasterId")]
            public Guid ProofitMachineMasterId { get; set; }

            [JsonProperty("receiveJst")]
            public DateTimeOffset ReceiveJst { get; set; }

            [JsonProperty("identCode")]
            public string IdentCode { get; set; }

            [JsonProperty("pharmacyCode")]
            public string PharmacyCode { get; set; }

            [JsonProperty("indexFromOne")]
            public int IndexFromOne { get; set; }

            [JsonProperty("takeTimingCode")]
            public string TakeTimingCode { get; set; }

            [JsonProperty("takeTimingName")]
            public string TakeTimingName { get; set; }

            [JsonProperty("takeTimingLabelName")]
            public string TakeTimingLabelName { get; set; }

            [JsonProperty("importTimingName")]
            public string ImportTimingName { get; set; }

            [JsonProperty("isTimeSet")]
            public bool IsTimeSet { get; set; }
        }
    }
}
