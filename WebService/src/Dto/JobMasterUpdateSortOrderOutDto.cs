namespace WebService.Rest.Dto
{
    /// <summary>
    /// job_master_update_sort_order.REQ.md
    /// ⑪ 業務更新(並び順)REST出力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto/接続設定/診療所職員管理
    /// 出力先：Controller
    /// </summary>
    public class JobMasterUpdateSortOrderOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
