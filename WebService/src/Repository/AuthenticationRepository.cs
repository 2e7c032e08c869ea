/*
 * Calls the account endpoints of the authentication area. Each method passes a fixed relative path
 * to a base verb method and returns that method's wrapped result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using WebService.Rest.Config;

namespace WebService.Rest.Repository
{
    public class AuthenticationRepository : BffBaseRestRepository, IAuthenticationRepository
    {
        #region constructor

        // ReSharper disable once UnusedMethodReturnValue.Global
        public AuthenticationRepository(IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null) : 
            base(illegalHttpStatusCodeBehavior)
        {}

        #endregion

        /// <summary>
        /// ログイン中のアカウント情報読込
        /// </summary>
        public async Task<BffRestResult<AccountLoadRestOutDto>> LoadAccountAsync(Guid benderId, CancellationToken cancellationToken)
        {
            const string uri = "Dosing/Front/PcApps/api/v1/pc/authentication/account";
            // The account ID is sent as a query value, not in the path. Guid.ToString() gives the
            // hyphenated 36-character form.
            var queries = new Dictionary<string, string>
            {
                {"benderId", benderId.ToString()}
            };
            return await GetJsonAsync<AccountLoadRestOutDto>(uri, cancellationToken, queries);
        }

        /// <summary>
        /// 自身のパスワード変更
        /// </summary>
        public async Task<BffRestResult<SelfSecretChangeRestOutDto>> ChangeSelfSecretAsync(SelfSecretChangeRestInDto req, CancellationToken cancellationToken)
        {
            const string uri = "Dosing/Front/PcApps/api/v1/pc/authentication/changeSelfSecret";
            // Sent as PUT with req as the JSON body. A failure goes to the status behavior given
            // at construction.
            return await PutJsonAsync<SelfSecretChangeRestOutDto>(uri, req, cancellationToken);
        }
    }
}
