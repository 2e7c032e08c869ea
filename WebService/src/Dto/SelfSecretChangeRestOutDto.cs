using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>自分のパスワードの変更</summary>
    public class SelfSecretChangeRestOutDto
    {
    }
}
