using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 名称はServiceAgree〇〇だと思われるが訂正は行わない
    /// </summary>
    public class SaveServiceAgreeActionRestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
