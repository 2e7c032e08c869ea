/*
 * Response for loading one received batch by timing index: the receive id and time, the timing
 * index id and code, and the individual received data rows. Each row has its own take timing code
 * and plan date, a completion flag with a nullable completion time, and a messages string.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class PlanReceiveDataByTimingIndexLoadRestOutDto
    {
        [JsonProperty("receiveId")]
        public Guid ReceiveId { get; set; }

        [JsonProperty("receiveJst")]
        public DateTimeOffset ReceiveJst { get; set; }
        
        [JsonProperty("timingIndexId")]
        public Guid TimingIndexId { get; set; }

        [JsonProperty("takeTimingCode")]
        public string TakeTimingCode { get; set; }

        [JsonProperty("data")]
        public PlanReceiveDataByTimingIndexLoadRestItem[] Data { get; set; }

        public class PlanReceiveDataByTimingIndexLoadRestItem
        {
            [JsonProperty("receiveDataId")]
            public Guid ReceiveDataId { get; set; }

            [JsonProperty("indexFromOne")]
            public int IndexFromOne { get; set; }

            [JsonProperty("takeTimingCode")]
            public string TakeTimingCode { get; set; }

            [JsonProperty("planDate")]
            public DateTime PlanDate { get; set; }

            [JsonProperty("isCompleted")]
            public bool IsCompleted { get; set; }

            /// <summary>
            /// CompleteJst is nullable and independent of IsCompleted; nothing in this type keeps
            /// the two consistent.
            /// </summary>
            [JsonProperty("completeJst")]
            public DateTimeOffset? CompleteJst { get; set; }

            [JsonProperty("messages")]
            public string Messages { get; set; }
        }
    }
}
