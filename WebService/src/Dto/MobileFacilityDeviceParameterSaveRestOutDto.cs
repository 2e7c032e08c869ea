namespace WebService.Rest.Dto
{
    /// <summary>power-up-sub-mobile-application-隅までやること.md
    /// ①モバイル配置HTTP通信パラメータ保存要求REST出力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto/接続設定/モバイル配置
    /// 出力先：Controller
    /// </summary>
    public class MobileFacilityDeviceParameterSaveRestOutDto
    {
    }
}
