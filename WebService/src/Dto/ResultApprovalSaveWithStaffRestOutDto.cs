using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 服用結果承認: 承認済みにする 出力
    /// </summary>
    public class ResultApprovalSaveWithStaffRestOutDto
    {
    }
}
