using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>job_master_load.REQ.md
    /// 業務ロードREST出力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto/接続設定/診療所職員管理
    /// 出力先：Controller
    /// </summary>
    public class JobMasterLoadRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary>
        /// 業務
        /// </summary>
        [JsonProperty("jobMaster")]
        public JobMasterLoadRestItem JobMaster { get; set; } = null!;

        /// <summary>
        /// 更新するか
        /// </summary>
        [JsonProperty("canUpdate")]
        public bool CanUpdate { get; set; }

        /// <summary>
        /// 削除するか
        /// </summary>
        [JsonProperty("canRemove")]
        public bool CanRemove { get; set; }

        /// <summary>
        /// 並び順を更新
        /// </summary>
        [JsonProperty("canOrderUpdate")]
        public bool CanOrderUpdate { get; set; }

        /// <summary>
        /// 業務項目
        /// </summary>
        public class JobMasterLoadRestItem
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
        }
    }
}
