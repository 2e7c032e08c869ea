namespace WebService.Rest.Dto
{
    /// <summary>power-up-role-settings-save.2.upsertRoleSettings.md
    /// 役割保存REST出力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// 出力先：Controller
    /// </summary>
    public class RoleSettingsSaveRestOutDto:SuccessFlagBaseRestOutDto
    {
    }
}
