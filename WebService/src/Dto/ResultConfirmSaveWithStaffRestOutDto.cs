using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用結果確認: 確認済みにする 出力
    /// </summary>
    public class ResultConfirmSaveWithStaffRestOutDto
    {
    }
}
