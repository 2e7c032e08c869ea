namespace WebService.Rest.Dto
{
    /// <summary>power-up-mobile-facility-d-write.tasks.md
    /// 配置モバイル配置更新(モバイル名)REST出力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// 出力先：Controller
    /// </summary>
    public class MobileFacilityDeviceNameSaveRestOutDto
    {
    }
}
