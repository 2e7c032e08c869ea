using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>クライアントログ送信のREST戻り値</summary>
    public class SendClientLogRestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
