using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用結果確認取消: 確認/承認を未確認に戻す 出力
    /// </summary>
    public class ResultConfirmCancelWithStaffRestOutDto
    {
    }
}
