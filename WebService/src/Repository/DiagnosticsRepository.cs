/*
 * Sends diagnostics calls to the backend through the shared base repository: a delay-and-status
 * echo, a client log upload and a diagnostics message upload. Each method builds a fixed relative
 * path under the PC diagnostics API, hands it to the base class POST helper with the cancellation
 * token, and returns the wrapped result unchanged, so the class holds no state of its own.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// 診断用API
    /// </summary>
    public class DiagnosticsRepository : BffBaseRestRepository, IDiagnosticsRepository
    {
        /// <summary>
        /// The status-code behavior is optional and is passed straight to the base class; omitting
        /// it passes null.
        /// </summary>
        public DiagnosticsRepository(Config.IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null) : base(illegalHttpStatusCodeBehavior)
        {
        }
        
        /// <summary>
        /// 遅延応答確認
        /// </summary>
        /// <param name="delayMillisecond"></param>
        /// <param name="responseCode"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        public async Task<BffRestResult<DelayEchoRestOutDto>> DelayEchoAsync(int delayMillisecond, int responseCode, CancellationToken cx)
        {
            // Both values go into the path, not the body, so a delay of 500 and a code of 404 give
            // .../delayEcho/500/404; the POST below sends a null body.
            string userInfoUrl = $"Dosing/Front/PcApps/api/v1/pc/diagnostics/delayEcho/{delayMillisecond}/{responseCode}";
            BffRestResult<DelayEchoRestOutDto> userInfoResult = await PostJsonAsync<DelayEchoRestOutDto>(userInfoUrl, null, cx);

            return userInfoResult;
        }
        
        /// <summary>
        /// Webクライアントログ送信
        /// </summary>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        public async Task<BffRestResult<SendClientLogRestOutDto>> SendClientLogAsync(SendClientLogRestInDto req, CancellationToken cx)
        {
            string userInfoUrl = "Dosing/Front/PcApps/api/v1/pc/diagnostics/clientLog";
            BffRestResult<SendClientLogRestOutDto> userInfoResult = await PostJsonAsync<SendClientLogRestOutDto>(userInfoUrl, req, cx);

            return userInfoResult;
        }
        
        /// <summary>
        /// 診断メッセージ送信
        /// </summary>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        public async Task<BffRestResult<SendDiagnosticsMessageRestOutDto>> SendDiagnosticsMessageAsync(SendDiagnosticsMessageRestInDto req, CancellationToken cx)
        {
            var url = "Dosing/Front/PcApps/api/v1/pc/diagnostics/diagnosticsMessage";
            var res = await PostJsonAsync<SendDiagnosticsMessageRestOutDto>(url, req, cx);

            return res;
        }
    }
}
