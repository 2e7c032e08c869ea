/*
 * Wraps two information endpoints of the backend API. One reads the notice messages with a GET,
 * and the other records the service agreement with a POST. Each returns the BffRestResult produced
 * by the inherited helper.
 */
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Config;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    public class InformationRestRepository : BffBaseRestRepository, IInformationRestRepository
    {
        public InformationRestRepository(IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = default)
            : base(illegalHttpStatusCodeBehavior)
        {
        }

        /// <summary>
        /// お知らせメッセージの取得
        /// </summary>
        public async Task<BffRestResult<InformationResponseDto>> GetInformationMessagesAsync(CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/information/messages";

            return await GetJsonAsync<InformationResponseDto>(url, cx);
        }

        public async Task<BffRestResult<SaveServiceAgreeActionRestOutDto>> SaveServiceAgreeAsync(CancellationToken cx)
        {
            var url = $"Dosing/Front/PcApps/api/v1/pc/information/serviceAgree";

            // The agreement call passes default as the body, so this class builds no request
            // payload for it.
            return await PostJsonAsync<SaveServiceAgreeActionRestOutDto>(url, default, cx);
        }
    }
}
