using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>job_masters_load.REQ.md
    /// 業務一覧表示REST出力DTO: 業務一覧表示REST出力
    /// 配置ディレクトリ: WebService/Rest/Dto/接続設定/診療所職員管理
    /// 出力先：Controller
    /// </summary>
    public class JobMastersLoadRestOutDto
    {
        /// <summary>
        /// 登録するか
        /// </summary>
        [JsonProperty("canCreate")]
        public bool CanCreate { get; set; }
        /// <summary>
        /// 編集出来るか
        /// </summary>
        [JsonProperty("canUpdate")]
        public bool CanUpdate { get; set; }
        /// <summary>
        /// 並び順を開けるか
        /// </summary>
        [JsonProperty("canOrderRead")]
        public bool CanOrderRead { get; set; }
        /// <summary>
        /// 並び順を編集出来るか
        /// </summary>
        [JsonProperty("canOrderUpdate")]
        public bool CanOrderUpdate { get; set; }

        /// <summary>
        /// Job list rows. The initializer makes the default an empty array, so a response with no
        /// jobs still serializes [] rather than null. Rows that have DeleteFlag set are also
        /// returned here. UseCount is the number of staff using the job, which can show whether a
        /// job is still in use before it is removed.
        /// </summary>
        [JsonProperty("jobMasters")]
        public JobMastersLoadRestItem[] JobMasters { get; set; } = Array.Empty<JobMastersLoadRestItem>();

        /// <summary>
        /// 業務表示項目
        /// </summary>
        public class JobMastersLoadRestItem
        {
            /// <summary>
            /// 行No.
            /// </summary>
            [JsonProperty("jobMasterRowNo")]
            public long JobMasterRowNo { get; set; }

            /// <summary>
            /// 業務名
            /// </summary>
            [JsonProperty("jobName")]
            public string JobName { get; set; } = null!;

            /// <summary>
            /// 並び順
            /// </summary>
            [JsonProperty("sortOrder")]
            public int SortOrder { get; set; }

            /// <summary>
            /// 更新日
            /// </summary>
            [JsonProperty("updateAt")]
            public DateTime UpdateAt { get; set; }

            /// <summary>
            /// 削除
            /// </summary>
            [JsonProperty("deleteFlag")]
            public bool DeleteFlag { get; set; }

            /// <summary>
            /// 使用人数
            /// </summary>
            [JsonProperty("useCount")]
            public int UseCount { get; set; }
        }
    }
}
