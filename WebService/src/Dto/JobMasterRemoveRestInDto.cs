using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>job_master_remove.REQ.md
    /// 業務削除REST入力DTO: 業務削除REST入力
    /// 配置ディレクトリ: WebService/Rest/Dto/接続設定/診療所職員管理
    /// 入力元："#Bodyからのmodelbind or formからのmodelbind"
    /// </summary>
    public class JobMasterRemoveRestInDto
    {
        /// <summary>
        /// 行No.
        /// </summary>
        [JsonProperty("jobMasterRowNo")]
        public long JobMasterRowNo { get; set; }
    }
}
