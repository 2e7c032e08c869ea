namespace WebService.Rest.Dto
{
    /// <summary>power-up-implement-mode-settings.tasks.md
    /// 配置モバイル設定保存REST出力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// </summary>
    public class MobileFacilityModeSettingsSaveRestOutDto
    {
    }
}
