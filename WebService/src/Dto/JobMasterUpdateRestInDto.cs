using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// job_master_update.REQ.md
    /// 業務更新REST入力DTO: 業務更新入力
    /// 配置ディレクトリ: WebService/Rest/Dto/接続設定/診療所職員管理
    /// 入力元："#Bodyからのmodelbind or formからのmodelbind"
    /// </summary>
    public class JobMasterUpdateRestInDto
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
    }
}
