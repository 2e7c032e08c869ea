using System;
using System.Threading.Tasks;
using WebService.Rest.Dto;
using Velnelin.Fukuyakkun.DataModels;
using System.Threading;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// 管理者用機能　へHTTPでアクセスする
    /// </summary>
    public interface IManagementRepository
    {
        /// <summary>
        /// 画面の初期化情報を読込む
        /// </summary>
        /// <param name="facilityId"></param>
        Task<BffRestResult<ManagementInitializeRestOutDto>> InitializeAsync(Guid facilityId, CancellationToken cx);

        /// <summary>
        /// 施設端末設定を取得する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<MobileFacilityParameterSettingsRestOutDto>> MobileFacilityParameterLoadAsync(Guid facilityId, CancellationToken cx);
        /// <summary>
        /// 施設端末設定を保存する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<MobileFacilityDeviceParameterSaveRestOutDto>> MobileFacilityParameterSaveAsync(Guid facilityId, MobileFacilityDeviceParameterSaveRestInDto req, CancellationToken cx);
        /// <summary>
        /// 端末別設定権限　読込
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<MobileFacilityAllocationPermissionsRestOutDto>> NextMobileFacilityAllocationPermissionsLoadAsync(Guid facilityId, CancellationToken cx);

        /// <summary>
        /// 端末別設定権限　保存
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        Task<BffRestResult<MobileFacilityAllocationPermissionsSaveRestOutDto>> NextMobileFacilityAllocationPermissionsSaveAsync(Guid facilityId, MobileFacilityAllocationPermissionsSaveRestInDto req, CancellationToken cx);

        /// <summary>
        /// 端末別　動作モード　読込
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<MobileFacilityModeSettingsLoadRestOutDto>> NextMobileFacilityModeSettingsLoadAsync(Guid facilityId, CancellationToken cx);

        /// <summary>
        /// 端末別動作モードの設定を保存する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<MobileFacilityModeSettingsSaveRestOutDto>> NextMobileFacilityModeSettingsSaveAsync(Guid facilityId, MobileFacilityModeSettingsSaveRestInDto req, CancellationToken cx);

        /// <summary>
        /// 端末　読込
        /// </summary>
        /// <param name="facilityId"></param>
        Task<BffRestResult<MobileFacilityDevicesRestOutDto>> NextMobileFacilityDevicesLoadAsync(Guid facilityId, CancellationToken cx);

        /// <summary>
        /// 端末の名前を保存する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="deviceId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<MobileFacilityDeviceNameSaveRestOutDto>> NextMobileFacilityDeviceNameSaveAsync(Guid facilityId,
            Guid deviceId,
            MobileFacilityDeviceNameSaveRestInDto req,
            CancellationToken cx);

        /// <summary>
        /// 職種一覧を取得
        /// </summary>
        /// <param name="isRemoveContains"></param>
        Task<BffRestResult<JobMastersLoadRestOutDto>> LoadJobMastersAsync(bool isRemoveContains, CancellationToken cx);

        /// <summary>
        /// 職種を取得
        /// </summary>
        /// <param name="jobMasterRowNo"></param>
        Task<BffRestResult<JobMasterLoadRestOutDto>> LoadJobMasterAsync(long jobMasterRowNo, CancellationToken cx);

        /// <summary>
        /// 職種を追加
        /// </summary>
        /// <param name="req"></param>
        Task<BffRestResult<JobMasterCreateRestOutDto>> CreateJobMasterAsync(JobMasterCreateRestInDto req, CancellationToken cx);

        /// <summary>
        /// 職種を更新
        /// </summary>
        /// <param name="req"></param>
        Task<BffRestResult<JobMasterUpdateRestOutDto>> UpdateJobMasterAsync(JobMasterUpdateRestInDto req, CancellationToken cx);

        /// <summary>
        /// 職種を削除
        /// </summary>
        /// <param name="jobMasterRowNo"></param>
        Task<BffRestResult<JobMasterRemoveRestOutDto>> RemoveJobMasterAsync(long jobMasterRowNo, CancellationToken cx);

        /// <summary>
        /// 職種一覧の表示順を更新
        /// </summary>
        /// <param name="jobMasterRowNoes"></param>
        Task<BffRestResult<JobMasterUpdateSortOrderOutDto>> UpdateJobMasterSortOrderAsync(long[] jobMasterRowNoes, CancellationToken cx);

        /// <summary>
        /// アカウント一覧を読込む
        /// </summary>
        /// <param name="cx"></param>
        Task<BffRestResult<AccountsLoadRev2RestOutDto>> LoadAccountsRev2Async(CancellationToken cx);

        /// <summary>
        /// ロール一覧を読込む
        /// </summary>
        /// <param name="cx"></param>
        Task<BffRestResult<RolesLoadRev2RestOutDto>> LoadRolesRev2Async(CancellationToken cx);

        /// <summary>
        /// ロールの設定情報を読込む
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<RoleSettingsLoadRev2RestOutDto>> LoadRoleSettingsRev2Async(Guid roleId, CancellationToken cx);

        /// <summary>
        /// ロールの設定情報を全部保存する
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<RoleSettingsSaveRestOutDto>> SaveRolesAsync(Guid roleId, RoleSettingsSaveRestInDto req, CancellationToken cx);
    }
}
