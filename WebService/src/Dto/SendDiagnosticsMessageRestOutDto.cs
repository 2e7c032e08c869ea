using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>診断モードのメッセージ送信処理REST出力DTO</summary>
    public class SendDiagnosticsMessageRestOutDto : SuccessFlagBaseRestOutDto
    {
    }
}
