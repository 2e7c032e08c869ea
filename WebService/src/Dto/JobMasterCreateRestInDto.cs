using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>job_master_create.REQ.md
    /// 業務作成REST入力DTO: 業務作成REST入力
    /// 配置ディレクトリ: WebService/Rest/Dto/接続設定/診療所職員管理
    /// 入力元："#Bodyからのmodelbind or formからのmodelbind"
    /// </summary>
    public class JobMasterCreateRestInDto
    {
        /// <summary>
        /// 業務名
        /// </summary>
        [JsonProperty("jobName")]
        public string JobName {get;set;}=null!;
    }
}
