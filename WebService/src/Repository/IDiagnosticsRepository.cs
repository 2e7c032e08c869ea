using System.Threading.Tasks;
using WebService.Rest.Dto;
using Velnelin.Fukuyakkun.DataModels;
using System.Threading;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// 診断用HTTP呼出し
    /// 
    /// 運用開始後も、ログなどから調査が必要になった場合に利用する。
    /// </summary>
    public interface IDiagnosticsRepository
    {
        /// <summary>
        /// クライアント⇒HTTP⇒BFF
        /// ｜　　指定ミリ秒の遅延を挿入
        /// クライアント⇐HTTP⇐BFF
        /// </summary>
        /// <param name="delayMillisecond"></param>
        /// <param name="responseCode"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<DelayEchoRestOutDto>> DelayEchoAsync(int delayMillisecond, int responseCode, CancellationToken cx);

        /// <summary>
        /// クライアントのログ情報を送信しサーバー側で保持する
        /// </summary>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        Task<BffRestResult<SendClientLogRestOutDto>> SendClientLogAsync(SendClientLogRestInDto req, CancellationToken cx);

        /// <summary>
        /// 診断用メッセージを送信する
        /// </summary>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<SendDiagnosticsMessageRestOutDto>> SendDiagnosticsMessageAsync(SendDiagnosticsMessageRestInDto req, CancellationToken cx);
    }
}
