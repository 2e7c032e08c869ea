using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>FDSと連携する職種マスター情報更新取込処理の出力</summary>
    public class FdsSyncJobRestOutDto
    {
    }
}
