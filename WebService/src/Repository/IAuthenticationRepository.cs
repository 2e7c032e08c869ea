/*
 * Declares two asynchronous account calls: load an account by benderId, and change the caller's
 * own secret from a request DTO. Each returns a BffRestResult that wraps its own output DTO. Each
 * takes a CancellationToken so the caller can abandon the call.
 */
using System;
using System.Threading.Tasks;
using WebService.Rest.Dto;
using Velnelin.Fukuyakkun.DataModels;
using System.Threading;

namespace WebService.Rest.Repository
{
    public interface IAuthenticationRepository
    {
        /// <summary>
        /// アカウント情報を取得します
        /// </summary>
        /// <param name="benderId"></param>
        /// <param name="cancellationToken"></param>
        Task<BffRestResult<AccountLoadRestOutDto>> LoadAccountAsync(Guid benderId, CancellationToken cancellationToken);

        /// <summary>
        /// ご自身の認証に利用するシークレットを変更します。
        /// </summary>
        /// <param name="req"></param>
        /// <param name="cancellationToken"></param>
        Task<BffRestResult<SelfSecretChangeRestOutDto>> ChangeSelfSecretAsync(SelfSecretChangeRestInDto req, CancellationToken cancellationToken);
    }
}
