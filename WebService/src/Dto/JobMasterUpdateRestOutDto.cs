namespace WebService.Rest.Dto
{
    /// <summary>job_master_update.REQ.md
    /// 業務更新REST出力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto/接続設定/診療所職員管理
    /// 出力先：Controller
    /// </summary>
    public class JobMasterUpdateRestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
