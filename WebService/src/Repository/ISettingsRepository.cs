/*
 * Declares asynchronous calls for a facility's settings initialization, notification settings load
 * and save, test mail sending, and the account password policy lookup, each keyed by facilityId.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    public interface ISettingsRepository
    {
        Task<BffRestResult<SettingsInitializeRestOutDto>> SettingsInitializeAsync(Guid facilityId, CancellationToken cx);

        /// <summary>
        /// 通知設定の読み込み。ストレス通知の入力できる値の範囲も保持して返す。
        /// </summary>
        Task<BffRestResult<NotifySettingsLoadRestOutDto>> GetNotifySettingsAsync(Guid facilityId, CancellationToken cx);
        /// <summary>
        /// This is the write side of GetNotifySettingsAsync, taking the facilityId plus the request
        /// DTO.
        /// </summary>
        Task<BffRestResult<NotifySettingsSaveRestOutDto>> SaveNotifySettingsAsync(Guid facilityId, NotifySettingsSaveRestInDto req, CancellationToken cx);
        /// <summary>
        /// 通知一般設定に対するテストメールの配信
        /// </summary>
        Task<BffRestResult<NotifyTestMailRestOutDto>> NotifyTestMailAsync(Guid facilityId, NotifyTestMailRestInDto req, CancellationToken cx);

        /// <summary>
        /// 特定の施設に適用されたパスワードポリシーを得る。
        /// </summary>
        Task<BffRestResult<AccountPolicyRestOutDto>> AccountPolicyAsync(Guid facilityId, CancellationToken cx);
    }
}
