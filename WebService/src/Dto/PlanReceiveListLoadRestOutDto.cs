/*
 * Response for the receive list screen: the list rows plus four screen-wide permission flags. Each
 * row reports a receive with its time and timing index id. Its processing status and its error
 * status are each sent both as an enum and as a display string. A row also has its own start and
 * trash flags, patient and pharmacy details, and summaries of plan dates and take timings. Both
 * enums are nested here and their numeric values have gaps, so they cannot be used as array
 * indexes or counted by position.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class PlanReceiveListLoadRestOutDto
    {
        [JsonProperty("receiveList")]
        public PlanReceiveListLoadRestItem[] ReceiveList { get; set; }

        [JsonProperty("canRead")]
        public bool CanRead { get; set; }

        [JsonProperty("canStart")]
        public bool CanStart { get; set; }

        [JsonProperty("canTrash")]
        public bool CanTrash { get; set; }

        [JsonProperty("canDiagnostics")]
        public bool CanDiagnostics { get; set; }

        public class PlanReceiveListLoadRestItem
        {
            [JsonProperty("receiveId")]
            public Guid ReceiveId { get; set; }

            [JsonProperty("receiveJst")]
            public DateTimeOffset ReceiveJst { get; set; }

            [JsonProperty("timingIndexId")]
            public Guid TimingIndexId { get; set; }

            [JsonProperty("status")]
            public PlanReceiveStatus Status { get; set; }

            [JsonProperty("statusDisplay")]
            public string StatusDisplay { get; set; }

            [JsonProperty("errorStatus")]
            public ErrorStatus ErrorStatus { get; set; }

            [JsonProperty("errorStatusDisplay")]
            public string ErrorStatusDisplay { get; set; }

            /// <summary>
            /// These row-level CanStart and CanTrash flags exist alongside the screen-wide flags of
            /// the same names on the outer class.
            /// </summary>
            [JsonProperty("canStart")]
            public bool CanStart { get; set; }

            [JsonProperty("canTrash")]
            public bool CanTrash { get; set; }

            [JsonProperty("patientCode")]
            public string PatientCode { get; set; }

            [JsonProperty("patientName")]
            public string PatientName { get; set; }

            /// <summary>
            /// ResidentId is nullable, so a row can be listed without a resident.
            /// </summary>
            [JsonProperty("residentId")]
            public Guid? ResidentId { get; set; }

            [JsonProperty("planCount")]
            public int PlanCount { get; set; }

            [JsonProperty("planDateSummary")]
            public string PlanDateSummary { get; set; }

            [JsonProperty("takeTimingSummary")]
            public string TakeTimingSummary { get; set; }

            /// <summary>
            /// Serialized under proofitPharmacyName although the property is ProofitPharmacyCode;
            /// the key is what clients read.
            /// </summary>
            [JsonProperty("proofitPharmacyName")]
            public string ProofitPharmacyCode { get; set; }

            [JsonProperty("pharmacyName")]
            public string PharmacyName { get; set; }

            [JsonProperty("message")]
            public string Message { get; set; }
        }

        /// <summary>
        /// Values jump from 2 to 11 and then step by ten, so a new member needs an unused explicit
        /// value.
        /// </summary>
        public enum PlanReceiveStatus
        {
            /// <summary>
            /// 受信
            /// </summary>
            Received = 0,

            /// <summary>
            /// 待機
            /// </summary>
            Pending = 1,

            /// <summary>
            /// 処理中
            /// </summary>
            Processing = 2,

            /// <summary>
            /// 正常
            /// </summary>
            Completed = 11,

            /// <summary>
            /// 異常
            /// </summary>
            Failed = 21,

            /// <summary>
            /// キャンセル
            /// </summary>
            Cancel = 31,

            /// <summary>
            /// ゴミ箱
            /// </summary>
            Trash = 41
        }

        /// <summary>
        /// None is zero, so a new row whose ErrorStatus is never set reads as None; OtherError is
        /// 99, outside the run from 1 to 4.
        /// </summary>
        public enum ErrorStatus
        {
            /// <summary>
            /// 正常
            /// </summary>
            None = 0,

            /// <summary>
            /// 患者コードが含まれていない
            /// </summary>
            PatientCodeNotRegister = 1,

            /// <summary>
            /// 入居者が未登録
            /// </summary>
            ResidentNotRegister = 2,

            /// <summary>
            /// 服用タイミングが未登録
            /// </summary>
            TakeTimingNotRegister = 3,

            /// <summary>
            /// 水剤
            /// </summary>
            Potion = 4,

            /// <summary>
            /// それ以外のエラー
            /// </summary>
            OtherError = 99
        }
    }
}
