namespace WebService.Rest.Dto
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// 取込服薬時間帯区分マスター 最終取込状態 一覧取得処理 出力DTO
    /// </summary>
    public class TakeTimingMasterLatestStatusLoadRestOutDto
    {
        /// <summary>
        /// 成否
        /// </summary>
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// ユーザー向けメッセージ
        /// </summary>
        [JsonProperty("userMessage")]
        public string UserMessage { get; set; }

        /// <summary>
        /// 取込最終状態アイテム
        /// </summary>
        [JsonProperty("items")]
        public TakeTimingMasterLatestStatusLoadRestLoadRestItem[] Items { get; set; }

        /// <summary>
        /// 【権限】行参照
        /// </summary>
        [JsonProperty("canRead")]
        public bool CanRead { get; set; }

        /// <summary>
        /// 【権限】比較画面
        /// </summary>
        [JsonProperty("canCompare")]
        public bool CanCompare { get; set; }

        /// <summary>
        /// 【権限】診断アイコン
        /// </summary>
        [JsonProperty("canDiagnostics")]
        public bool CanDiagnostics { get; set; }

        /// <summary>
        /// 取込服薬時間帯区分マスター 最終取込状態アイテム
        /// </summary>
        public class TakeTimingMasterLatestStatusLoadRestLoadRestItem
        {
            /// <summary>
            /// 薬Pro取込データ処理ID
            /// </summary>
            [JsonProperty("processingId")]
            public Guid ProcessingId { get; set; }

            /// <summary>
            /// 薬局識別コード
            /// </summary>
            [JsonProperty("identCode")]
            public string IdentCode { get; set; }

            /// <summary>
            /// 薬局コード
            /// </summary>
            [JsonProperty("takeTimingMasterPharmacyCode")]
            public string TakeTimingMasterPharmacyCode { get; set; }

            /// <summary>
            /// 取込服薬時間帯区分マスター受信データID
            /// </summary>
            [JsonProperty("takeTimingReceiveId")]
            public Guid TakeTimingReceiveId { get; set; }

            /// <summary>
            /// 最終取込日時(JST)
            /// </summary>
            [JsonProperty("completedJst")]
            public DateTimeOffset? CompletedJst { get; set; }
        }
    }
}
