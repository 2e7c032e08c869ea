using System.Threading.Tasks;
using WebService.Rest.Dto;
using Velnelin.Fukuyakkun.DataModels;
using System.Threading;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// お知らせ情報に対する操作
    /// </summary>
    public interface IInformationRestRepository
    {
        /// <summary>
        /// 通知メッセージを全件取得します。
        /// </summary>
        /// <param name="cx"></param>
        /// <returns></returns>
        Task<BffRestResult<InformationResponseDto>> GetInformationMessagesAsync(CancellationToken cx);

        /// <summary>
        /// 規約に同意します
        /// </summary>
        /// <param name="cx"></param>
        /// <returns></returns>
        Task<BffRestResult<SaveServiceAgreeActionRestOutDto>> SaveServiceAgreeAsync(CancellationToken cx);
    }
}
