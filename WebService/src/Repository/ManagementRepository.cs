/*
 * Builds relative REST paths for facility management and master-data endpoints and forwards each
 * call to the GET, PUT, POST or DELETE JSON helpers inherited from BffBaseRestRepository. Each
 * method returns the helper's BffRestResult unchanged. Facility-scoped calls embed the facility
 * Guid in the path, and device renaming also embeds a device Guid. Job master, account and role
 * calls use fixed paths under pc/management and pass identifiers as query strings, request bodies
 * or path segments. The class declares no fields, so every method issues one independent request.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using WebService.Rest.Config;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository {
  /// <summary>
  /// Each method awaits the base helper and returns its result directly, so status handling and
  /// deserialization follow whatever the base class does; nothing here inspects the result.
  /// </summary>
  public class ManagementRepository : BffBaseRestRepository, IManagementRepository {
    /// <summary>
    /// The status-code behavior is optional and handed to the base constructor as is, which means
    /// null when the caller omits it.
    /// </summary>
    public ManagementRepository(IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null) : base(illegalHttpStatusCodeBehavior) {
    }

    /// <summary>
    /// 初期化
    /// </summary>
    /// <param name="facilityId">施設ID</param>
    /// <param name="cx">キャンセルトークン</param>
    public async Task<BffRestResult<ManagementInitializeRestOutDto>> InitializeAsync(Guid facilityId, CancellationToken cx) {
      // The Guid is interpolated in its default hyphenated form, for example a segment like
      // 1b4e28ba-2fa1-11d2-883f-0016d3cca427. The path is relative, with no scheme or host.
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/managements/initialize";

      return await this.GetJsonAsync<ManagementInitializeRestOutDto>(venderActionUrl, cx);
    }
    /// <summary>
    /// モバイル施設パラメータ設定読込
    /// </summary>
    /// <param name="facilityId">施設ID</param>
    /// <param name="cx">キャンセルトークン</param>
    public async Task<BffRestResult<MobileFacilityParameterSettingsRestOutDto>> MobileFacilityParameterLoadAsync(Guid facilityId, CancellationToken cx) {
      // Load and save share the deviceParameter/trigger prefix and differ only in the final load
      // or save segment and the HTTP verb; this one is GET.
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/managements/nextMobile/deviceParameter/trigger/load";
      return await this.GetJsonAsync<MobileFacilityParameterSettingsRestOutDto>(venderActionUrl, cx);
    }

    /// <summary>
    /// モバイル施設パラメータ設定保存
    /// </summary>
    /// <param name="facilityId">施設ID</param>
    /// <param name="req">IN DTO</param>
    /// <param name="cx">キャンセルトークン</param>
    public async Task<BffRestResult<MobileFacilityDeviceParameterSaveRestOutDto>> MobileFacilityParameterSaveAsync(Guid facilityId, MobileFacilityDeviceParameterSaveRestInDto req, CancellationToken cx) {
      // Sent as PUT with req as the JSON body; the facility comes from the path argument, not from
      // req.
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/managements/nextMobile/deviceParameter/trigger/save";

      return await this.PutJsonAsync<MobileFacilityDeviceParameterSaveRestOutDto>(venderActionUrl, req, cx);
    }


    /// <summary>
    /// モバイル施設アロケーション権限 - 読込
    /// </summary>
    public async Task<BffRestResult<MobileFacilityAllocationPermissionsRestOutDto>> NextMobileFacilityAllocationPermissionsLoadAsync(Guid facilityId, CancellationToken cx) {
      // Permissions are addressed by the facilityPermissions segment; the endpoint is fixed by
      // this string, not by the method name.
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/managements/nextMobile/facilityPermissions/trigger/load";
      return await this.GetJsonAsync<MobileFacilityAllocationPermissionsRestOutDto>(venderActionUrl, cx);
    }

    /// <summary>
    /// モバイル施設アロケーション権限 - 更新
    /// </summary>
    public async Task<BffRestResult<MobileFacilityAllocationPermissionsSaveRestOutDto>> NextMobileFacilityAllocationPermissionsSaveAsync(Guid facilityId, MobileFacilityAllocationPermissionsSaveRestInDto req, CancellationToken cx) {
      // Same path as the permissions load except for the final save segment, sent as PUT with req
      // as the body.
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/managements/nextMobile/facilityPermissions/trigger/save";


      return await this.PutJsonAsync<MobileFacilityAllocationPermissionsSaveRestOutDto>(venderActionUrl, req, cx);
    }

    /// <summary>
    /// Mode settings follow the same load and save pair pattern as device parameters and
    /// permissions, under the facilityMode segment, read with GET.
    /// </summary>
    public async Task<BffRestResult<MobileFacilityModeSettingsLoadRestOutDto>> NextMobileFacilityModeSettingsLoadAsync(Guid facilityId, CancellationToken cx) {
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/managements/nextMobile/facilityMode/trigger/load";
      return await this.GetJsonAsync<MobileFacilityModeSettingsLoadRestOutDto>(venderActionUrl, cx);
    }

    /// <summary>
    /// PUT with req as the body to the facilityMode save path, which mirrors the load path above.
    /// </summary>
    public async Task<BffRestResult<MobileFacilityModeSettingsSaveRestOutDto>> NextMobileFacilityModeSettingsSaveAsync(Guid facilityId, MobileFacilityModeSettingsSaveRestInDto req, CancellationToken cx) {
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/managements/nextMobile/facilityMode/trigger/save";

      return await this.PutJsonAsync<MobileFacilityModeSettingsSaveRestOutDto>(venderActionUrl, req, cx);
    }

    #region MobileFacilityDevices
    /// <summary>
    /// モバイル施設端末 - 読込
    /// </summary>
    public async Task<BffRestResult<MobileFacilityDevicesRestOutDto>> NextMobileFacilityDevicesLoadAsync(Guid facilityId, CancellationToken cx) {
      // Lists the facility's devices; the renaming call below addresses a single device through
      // its own id in the path.
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/managements/nextMobile/devices/trigger/load";
      return await this.GetJsonAsync<MobileFacilityDevicesRestOutDto>(venderActionUrl, cx);
    }

    /// <summary>
    /// モバイル施設端末 - 更新
    /// </summary>
    public async Task<BffRestResult<MobileFacilityDeviceNameSaveRestOutDto>> NextMobileFacilityDeviceNameSaveAsync(Guid facilityId, Guid deviceId, MobileFacilityDeviceNameSaveRestInDto req, CancellationToken cx) {
      // Both Guids go into the path, facility first and then device, and the action segment is
      // name rather than save.
      var venderActionUrl = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/managements/nextMobile/devices/{deviceId}/trigger/name";
      return await this.PutJsonAsync<MobileFacilityDeviceNameSaveRestOutDto>(venderActionUrl, req, cx);
    }

    #endregion

    #region JobMasters
    /// <summary>
    /// 職種マスタ - リスト読込
    /// </summary>
    public async Task<BffRestResult<JobMastersLoadRestOutDto>> LoadJobMastersAsync(bool isRemoveContains, CancellationToken cx) {
      // The query key comes from nameof, so renaming the parameter changes the key the server
      // receives. bool.ToString yields True or False with a capital first letter.
      var queryParams = new System.Collections.Generic.Dictionary<string, string> {
        { nameof(isRemoveContains), isRemoveContains.ToString() }
      };

      // Job master endpoints sit under pc/management with no facility segment, unlike the
      // facility-scoped calls above.
      return await this.GetJsonAsync<JobMastersLoadRestOutDto>("Dosing/Front/PcApps/api/v1/pc/management/jobMasters/trigger/load", cx, queryParams);
    }

    /// <summary>
    /// 職種マスタ - 個別読込
    /// </summary>
    public async Task<BffRestResult<JobMasterLoadRestOutDto>> LoadJobMasterAsync(long jobMasterRowNo, CancellationToken cx) {
      // The row number travels as a query string, so 42 becomes jobMasterRowNo=42; the key again
      // follows the parameter name.
      var queryParams = new System.Collections.Generic.Dictionary<string, string> {
        { nameof(jobMasterRowNo), jobMasterRowNo.ToString() }
      };

      return await this.GetJsonAsync<JobMasterLoadRestOutDto>("Dosing/Front/PcApps/api/v1/pc/management/jobMasters/settings/trigger/load", cx, queryParams);
    }

    /// <summary>
    /// 職種マスタ - 新規
    /// </summary>
    public async Task<BffRestResult<JobMasterCreateRestOutDto>> CreateJobMasterAsync(JobMasterCreateRestInDto req, CancellationToken cx) {
      // Creation is the only POST in this class; req goes out as the body unchanged.
      return await this.PostJsonAsync<JobMasterCreateRestOutDto>("Dosing/Front/PcApps/api/v1/pc/management/jobMasters/settings/trigger/create", req, cx);
    }

    /// <summary>
    /// 職種マスタ - 更新
    /// </summary>
    public async Task<BffRestResult<JobMasterUpdateRestOutDto>> UpdateJobMasterAsync(JobMasterUpdateRestInDto req, CancellationToken cx) {
      return await this.PutJsonAsync<JobMasterUpdateRestOutDto>("Dosing/Front/PcApps/api/v1/pc/management/jobMasters/settings/trigger/update", req, cx);
    }

    /// <summary>
    /// 職種マスタ - 削除
    /// </summary>
    public async Task<BffRestResult<JobMasterRemoveRestOutDto>> RemoveJobMasterAsync(long jobMasterRowNo, CancellationToken cx) {
      // Removal wraps the row number in a body DTO, unlike the query string used by the single
      // load, and sends that body with DELETE.
      var req = new JobMasterRemoveRestInDto {
        JobMasterRowNo = jobMasterRowNo
      };

      return await this.DeleteJsonAsync<JobMasterRemoveRestOutDto>("Dosing/Front/PcApps/api/v1/pc/management/jobMasters/settings/trigger/remove", req, cx);
    }

    /// <summary>
    /// 職種マスタ - 並び順更新
    /// </summary>
    public async Task<BffRestResult<JobMasterUpdateSortOrderOutDto>> UpdateJobMasterSortOrderAsync(long[] jobMasterRowNoes, CancellationToken cx) {
      // The array is placed in the DTO as given, so its element order is the order sent; no null
      // or duplicate check happens here.
      var req = new JobMasterUpdateSortOrderRestInDto {
        JobMasterRowNoes = jobMasterRowNoes
      };

      // This is the list-level jobMasters/trigger path, not the settings path used by create,
      // update and remove.
      return await this.PutJsonAsync<JobMasterUpdateSortOrderOutDto>("Dosing/Front/PcApps/api/v1/pc/management/jobMasters/trigger/sortOrder", req, cx);
    }
    #endregion

    #region Users/Accounts
    /// <summary>
    /// ユーザー - リスト読込
    /// </summary>
    public async Task<BffRestResult<AccountsLoadRev2RestOutDto>> LoadAccountsRev2Async(CancellationToken cx) {
      // Accounts are read through the loadRev2 action with no input besides the cancellation
      // token.
      return await this.GetJsonAsync<AccountsLoadRev2RestOutDto>("Dosing/Front/PcApps/api/v1/pc/management/accounts/trigger/loadRev2", cx);
    }
    #endregion

    #region ユーザー権限
    /// <summary>
    /// ユーザー権限 - リスト読込
    /// </summary>
    public async Task<BffRestResult<RolesLoadRev2RestOutDto>> LoadRolesRev2Async(CancellationToken cx) {
      // The role list, like accounts, uses the loadRev2 action and is not scoped to a facility.
      return await this.GetJsonAsync<RolesLoadRev2RestOutDto>("Dosing/Front/PcApps/api/v1/pc/management/roles/trigger/loadRev2", cx);
    }


    /// <summary>
    /// ユーザー権限 - 設定読込
    /// </summary>
    public async Task<BffRestResult<RoleSettingsLoadRev2RestOutDto>> LoadRoleSettingsRev2Async(Guid roleId, CancellationToken cx) {
      // Unlike the list, a single role is addressed by its Guid as a path segment rather than a
      // query string.
      var urlPath = $"Dosing/Front/PcApps/api/v1/pc/management/roles/{roleId}/trigger/loadRev2";
      return await this.GetJsonAsync<RoleSettingsLoadRev2RestOutDto>(urlPath, cx);
    }


    /// <summary>
    /// ユーザー権限 - 設定保存
    /// </summary>
    public async Task<BffRestResult<RoleSettingsSaveRestOutDto>> SaveRolesAsync(Guid roleId, RoleSettingsSaveRestInDto req, CancellationToken cx) {
      // Uses the same role path with the save action via PUT; roleId in the path selects the role
      // and req carries the settings.
      var urlPath = $"Dosing/Front/PcApps/api/v1/pc/management/roles/{roleId}/trigger/save";
      return await this.PutJsonAsync<RoleSettingsSaveRestOutDto>(urlPath, req, cx);
    }
    #endregion

  }
}
