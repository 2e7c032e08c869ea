/*
 * Response for a resident's plans: a success flag and message, the plan rows, an auto-batch result
 * kind, one hospitalization period and the auto-batch settings. Each plan row combines identity
 * (plan id and row number), the resident and timing it belongs to, a memo, three status flags and
 * an optional reason with remarks. AutoBatchSettings starts as an empty array, so it is never null
 * unless a caller assigns null. Plans and HospitalizationSettings have no initializer and stay
 * null when unset.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class PlanByResidentRestResponseDto
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("userMessage")]
        public string UserMessage { get; set; }

        [JsonProperty("plans")]
        public PlanByResidentItem[] Plans { get; set; }

        [JsonProperty("autoBatchKind")]
        public PlanAutoBatchSettingsKind AutoBatchKind { get; set; }

        [JsonProperty("hospitalizationSettings")]
        public Hospitalization HospitalizationSettings { get; set; }

        [JsonProperty("autoBatchSettings")]
        public PlanAutoBatchSettingsRestItem[] AutoBatchSettings { get; set; } = Array.Empty<PlanAutoBatchSettingsRestItem>();

        public class PlanByResidentItem
        {
            [JsonProperty("planId")]
            public Guid PlanId { get; set; }

            /// <summary>
            /// Serialized as dosingRowNo, not planRowNo, the same key the facility view response
            /// uses.
            /// </summary>
            [JsonProperty("dosingRowNo")]
            public long PlanRowNo { get; set; }

            [JsonProperty("planDate")]
            public DateTime PlanDate { get; set; }

            [JsonProperty("residentRowNo")]
            public long ResidentRowNo { get; set; }

            [JsonProperty("residentId")]
            public Guid ResidentId { get; set; }

            [JsonProperty("takeTimingRowNo")]
            public long TakeTimingRowNo { get; set; }

            [JsonProperty("takeTimingId")]
            public Guid TakeTimingId { get; set; }

            [JsonProperty("planMemo")]
            public string PlanMemo { get; set; }

            [JsonProperty("isResult")]
            public bool IsResult { get; set; }

            [JsonProperty("isConfirm")]
            public bool IsConfirm { get; set; }

            /// <summary>
            /// Serialized under isApproval; the property name IsApproved does not change the key.
            /// </summary>
            [JsonProperty("isApproval")]
            public bool IsApproved { get; set; }

            /// <summary>
            /// The reason row number and id are both nullable, and Reason and Remarks are plain
            /// strings, so a plan row can come back with no reason at all.
            /// </summary>
            [JsonProperty("reasonRowNo")]
            public long? ReasonRowNo { get; set; }

            [JsonProperty("reasonId")]
            public Guid? ReasonId { get; set; }

            [JsonProperty("reason")]
            public string Reason { get; set; }

            [JsonProperty("remarks")]
            public string Remarks { get; set; }
        }

        public class PlanAutoBatchSettingsRestItem
        {
            [JsonProperty("residentId")]
            public Guid ResidentId { get; set; }

            [JsonProperty("takeTimingId")]
            public Guid TakeTimingId { get; set; }

            [JsonProperty("isAliveFuture")]
            public bool IsAliveFuture { get; set; }

            [JsonProperty("day")]
            public int Day { get; set; }
        }

        public class Hospitalization
        {
            [JsonProperty("in")]
            public DateTimeOffset In { get; set; }

            [JsonProperty("out")]
            public DateTimeOffset? Out { get; set; }
        }

        /// <summary>
        /// Declared values start at 1, so the default zero value of this type matches none of the
        /// named members.
        /// </summary>
        public enum PlanAutoBatchSettingsKind
        {
            /// <summary>
            /// 処理無し
            /// </summary>
            Ignore = 1,

            /// <summary>
            /// 対象
            /// </summary>
            Success = 2,

            /// <summary>
            /// 除外
            /// </summary>
            Failed = 3,
        }
    }
}
