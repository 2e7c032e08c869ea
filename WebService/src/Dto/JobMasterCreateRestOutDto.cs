using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>job_master_create.REQ.md
    /// 業務作成REST出力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto/接続設定/診療所職員管理
    /// 出力先：Controller
    /// </summary>
    public class JobMasterCreateRestOutDto : SuccessFlagBaseRestOutDto
    {
        /// <summary>
        /// 行No.
        /// </summary>
        [JsonProperty("jobMasterRowNo")]
        public long JobMasterRowNo { get; set; }
    }
}
