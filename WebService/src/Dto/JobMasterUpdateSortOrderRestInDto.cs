using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// job_master_update_sort_order.REQ.md
    /// ⑪ 業務更新(並び順)REST入力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto/接続設定/診療所職員管理
    /// 入力元："#Bodyからのmodelbind or formからのmodelbind"
    /// </summary>
    public class JobMasterUpdateSortOrderRestInDto
    {
        /// <summary>
        /// 行No.の配列(並び順の入れ替え)
        /// </summary>
        [JsonProperty("jobMasterRowNoes")]
        public long[] JobMasterRowNoes { get; set; } = null!;
    }
}
