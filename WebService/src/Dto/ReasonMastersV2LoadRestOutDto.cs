namespace WebService.Rest.Dto
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// 理由マスター編集画面用 理由マスター一覧取得出力DTO
    /// </summary>
    public class ReasonMastersV2LoadRestOutDto
    {
        /// <summary>
        /// 一覧
        /// </summary>
        [JsonProperty("items")]
        public ReasonMastersV2LoadRestItem[] Items { get; set; }

        /// <summary>
        /// 理由区分マスターの新規登録権限を持つかどうか
        /// </summary>
        [JsonProperty("canCreate")]
        public bool CanCreate { get; set; }

        /// <summary>
        /// 理由区分マスターの削除権限を持つかどうか
        /// </summary>
        [JsonProperty("canRemove")]
        public bool CanRemove { get; set; }

        /// <summary>
        /// 理由区分マスターの表示順変更権限を持つかどうか
        /// </summary>
        [JsonProperty("canChangeOrder")]
        public bool CanChangeOrder { get; set; }

        /// <summary>
        /// 理由マスター情報データ
        /// </summary>
        public class ReasonMastersV2LoadRestItem
        {
            /// <summary>
            /// 理由ID
            /// </summary>
            [JsonProperty("id")]
            public Guid Id { get; set; }

            /// <summary>
            /// No行
            /// </summary>
            [JsonProperty("row")]
            public long Row { get; set; }

            /// <summary>
            /// 理由区分マスター名称
            /// </summary>
            [JsonProperty("name")]
            public string Name { get; set; }

            /// <summary>
            /// 表示順
            /// </summary>
            [JsonProperty("order")]
            public int Order { get; set; }
        }
    }
}
