namespace WebService.Rest.Dto
{
    /// <summary>job_master_remove.REQ.md
    /// 業務削除REST出力DTO: 業務削除REST出力
    /// 配置ディレクトリ: WebService/Rest/Dto/接続設定/診療所職員管理
    /// 出力先：Controller
    /// </summary>
    public class JobMasterRemoveRestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
