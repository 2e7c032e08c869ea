/*
 * Wraps the facility settings endpoints by building a relative path under
 * facilities/{facilityId}/settings for each call. Each method awaits the matching JSON helper
 * inherited from BffBaseRestRepository and returns its BffRestResult unchanged. Reads use GET,
 * while the notification save and the test mail both use POST, in contrast to the PUT-based saves
 * in ManagementRepository.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using WebService.Rest.Config;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository {
  public class SettingsRepository : BffBaseRestRepository, ISettingsRepository {
    /// <summary>
    /// The optional status-code behavior is passed to the base constructor unchanged, null
    /// included.
    /// </summary>
    public SettingsRepository(IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null) : base(illegalHttpStatusCodeBehavior) {
    }

    /// <summary>
    /// 初期化
    /// </summary>
    /// <param name="facilityId">施設ID</param>
    /// <param name="cx">キャンセルトークン</param>
    public async Task<BffRestResult<SettingsInitializeRestOutDto>> SettingsInitializeAsync(Guid facilityId, CancellationToken cx) {
      // Settings initialization lives under /settings rather than /managements, so it is a
      // separate endpoint from ManagementRepository.InitializeAsync.
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/settings/initialize";
      return await this.GetJsonAsync<SettingsInitializeRestOutDto>(venderActionUrl, cx);
    }

    #region 通知設定

    /// <summary>
    /// 通知設定：読込
    /// </summary>
    /// <param name="facilityId">施設ID</param>
    /// <param name="cx">キャンセルトークン</param>
    public async Task<BffRestResult<NotifySettingsLoadRestOutDto>> GetNotifySettingsAsync(Guid facilityId, CancellationToken cx) {
      // Reads through the notify/load action; the facility id is the only input besides the token.
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/settings/notify/load";
      return await this.GetJsonAsync<NotifySettingsLoadRestOutDto>(venderActionUrl, cx);
    }

    /// <summary>
    /// 通知設定：保存
    /// </summary>
    /// <param name="facilityId">施設ID</param>
    /// <param name="req">IN DTO</param>
    /// <param name="cx">キャンセルトークン</param>
    public async Task<BffRestResult<NotifySettingsSaveRestOutDto>> SaveNotifySettingsAsync(Guid facilityId, NotifySettingsSaveRestInDto req, CancellationToken cx) {
      // Saving notification settings is a POST with req as the body, not a PUT.
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/settings/notify/save";
      return await this.PostJsonAsync<NotifySettingsSaveRestOutDto>(venderActionUrl, req, cx);
    }

    /// <summary>
    /// 通知設定：テストメール
    /// </summary>
    /// <param name="facilityId">施設ID</param>
    /// <param name="cx">キャンセルトークン</param>
    public async Task<BffRestResult<NotifyTestMailRestOutDto>> NotifyTestMailAsync(Guid facilityId, NotifyTestMailRestInDto req, CancellationToken cx) {
      // req is posted as the body to sendTestMail, which shares the notify prefix with load and
      // save.
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/settings/notify/sendTestMail";

      return await this.PostJsonAsync<NotifyTestMailRestOutDto>(venderActionUrl, req, cx);
    }
    #endregion

    #region アカウントセキュリティ設定

    /// <summary>
    /// アカウントセキュリティ設定: 設定読込
    /// </summary>
    /// <param name="facilityId">施設ID</param>
    /// <param name="cx">キャンセルトークン</param>
    public async Task<BffRestResult<AccountPolicyRestOutDto>> AccountPolicyAsync(Guid facilityId, CancellationToken cx) {
      // The path ends at accountPolicy with no trigger or load action segment and is read with
      // GET.
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/settings/accountPolicy";

      return await this.GetJsonAsync<AccountPolicyRestOutDto>(venderActionUrl, cx);
    }
    #endregion


  }
}
