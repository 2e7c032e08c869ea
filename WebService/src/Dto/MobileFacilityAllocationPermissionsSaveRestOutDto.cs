namespace WebService.Rest.Dto
{
    /// <summary>power-up-mobile-facility-d-allocation-permissions.REQ.md
    /// REST出力DTO: MobileFacilityAllocationPermissionsSaveRestOutDto
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// 出力先：Controller
    /// </summary>
    public class MobileFacilityAllocationPermissionsSaveRestOutDto
    {
    }
}
