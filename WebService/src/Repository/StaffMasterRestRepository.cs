/*
 * Wraps staff master endpoints under a facility, one async method per endpoint, each making a
 * single awaited call to an inherited JSON helper. The endpoints cover staff listing, settings
 * initialize, load, create, update and remove, QR label sheets, CSV import, and account creation,
 * login-id, secret, role and unlock changes, plus a role list. Paths are built from facilityId
 * and, where given, staffId, and the helper's BffRestResult is returned as is. No state is shared
 * between calls, and some operations reuse one path and rely on the HTTP verb to tell them apart.
 */
namespace WebService.Rest.Repository
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using WebService.Rest.Config;
    using WebService.Rest.Dto;

    /// <summary>
    /// Implements IStaffMasterRestRepository over BffBaseRestRepository and declares no fields.
    /// </summary>
    public class StaffMasterRestRepository : BffBaseRestRepository, IStaffMasterRestRepository
    {
        /// <summary>
        /// Forwards the optional status-code behavior, null by default, to the base constructor and
        /// does nothing else.
        /// </summary>
        public StaffMasterRestRepository(
            IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null)
            : base(illegalHttpStatusCodeBehavior)
        {
        }

        /// <summary>
        /// Lists staff for the facility with a GET; no staff id is needed.
        /// </summary>
        public async Task<BffRestResult<StaffMastersLoadRestOutDto>> StaffMastersLoadAsync(
            Guid facilityId,
            CancellationToken cx)
        {
            return await this.GetJsonAsync<StaffMastersLoadRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/trigger/load",
                cancellationToken: cx);
        }

        /// <summary>
        /// The initialize GET carries only facilityId, while the load below adds staffId as a path
        /// segment.
        /// </summary>
        public async Task<BffRestResult<StaffMasterSettingsInitializeRestOutDto>>
            StaffMastersSettingsInitializeAsync(
                Guid facilityId,
                CancellationToken cx)
        {
            return await this.GetJsonAsync<StaffMasterSettingsInitializeRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/settings/trigger/initialize",
                cancellationToken: cx);
        }

        public async Task<BffRestResult<StaffMasterSettingsLoadRestOutDto>> StaffMastersSettingsLoadAsync(
            Guid facilityId,
            Guid staffId,
            CancellationToken cx)
        {
            return await this.GetJsonAsync<StaffMasterSettingsLoadRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/{staffId}/settings/trigger/load",
                cancellationToken: cx);
        }

        /// <summary>
        /// Create posts to settings/trigger/save with no staff segment, so the record's id is not
        /// part of the path.
        /// </summary>
        public async Task<BffRestResult<StaffMasterSettingsCreateRestOutDto>> StaffMastersSettingsCreateAsync(
            Guid facilityId,
            StaffMasterSettingsCreateRestInDto req,
            CancellationToken cx)
        {
            return await this.PostJsonAsync<StaffMasterSettingsCreateRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/settings/trigger/save",
                req,
                cx);
        }

        /// <summary>
        /// Update and remove both target .../staffs/{staffId}/settings/trigger/save, and only PUT
        /// versus DELETE separates them, so the verb must stay as it is when editing either method.
        /// </summary>
        public async Task<BffRestResult<StaffMasterSettingsUpdateRestOutDto>>
            StaffMastersSettingsUpdateAsync(
                Guid facilityId,
                Guid staffId,
                StaffMasterSettingsUpdateRestInDto req,
                CancellationToken cx)
        {
            return await this.PutJsonAsync<StaffMasterSettingsUpdateRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/{staffId}/settings/trigger/save",
                req,
                cx);
        }

        public async Task<BffRestResult<StaffMasterSettingsRemoveRestOutDto>>
            StaffMastersSettingsRemoveAsync(
                Guid facilityId,
                Guid staffId,
                StaffMasterSettingsRemoveRestInDto req,
                CancellationToken cx)
        {
            // Sends a DELETE with req as its JSON body to the same path the update uses.
            return await this.DeleteJsonAsync<StaffMasterSettingsRemoveRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/{staffId}/settings/trigger/save",
                req,
                cx);
        }

        /// <summary>
        /// The label-sheet path ends in labelSheet/create with no trigger segment, unlike the
        /// settings calls.
        /// </summary>
        public async Task<BffRestResult<StaffQrLabelSheetCreateResponseDto>> CreateStaffQrLabelSheetAsync(
            Guid facilityId,
            StaffQrLabelSheetCreateRequestDto req,
            CancellationToken cx)
        {
            return await this.PostJsonAsync<StaffQrLabelSheetCreateResponseDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/labelSheet/create",
                req,
                cx);
        }

        /// <summary>
        /// CSVインポート処理.
        /// </summary>
        /// <param name="facilityId">施設ID.</param>
        /// <param name="req">リクエストデータ.</param>
        /// <param name="cx">CancellationToken情報.</param>
        /// <returns>出力情報.</returns>
        public async Task<BffRestResult<StaffMasterCsvImportRestOutDto>> StaffMastersCsvImportRev2Async(
            Guid facilityId,
            StaffMasterCsvImportRestInDto req,
            CancellationToken cx)
        {
            // Posts req as the JSON body to csv/trigger/importRev2 under the facility's staff
            // path.
            return await this.PostJsonAsync<StaffMasterCsvImportRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/csv/trigger/importRev2",
                req,
                cx);
        }

        /// <summary>
        /// スタッフマスタ-アカウント登録.
        /// </summary>
        /// <param name="facilityId">施設ID.</param>
        /// <param name="staffId">スタッフID.</param>
        /// <param name="req">入力情報.</param>
        /// <param name="cx">CancellationToken情報.</param>
        /// <returns>出力情報.</returns>
        public async Task<BffRestResult<StaffMasterAccountCrateRestOutDto>>
            StaffMastersAccountCreateAsync(
                Guid facilityId,
                Guid staffId,
                StaffMasterAccountCrateRestInDto req,
                CancellationToken cx)
        {
            // Account creation is a POST keyed by both facilityId and staffId, while the later
            // account changes use PUT on sibling accounts paths.
            return await this.PostJsonAsync<StaffMasterAccountCrateRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/{staffId}/accounts/trigger/create",
                req,
                cx);
        }

        /// <summary>
        /// ログインIDを更新する.
        /// </summary>
        /// <param name="facilityId">施設ID.</param>
        /// <param name="staffId">スタッフID.</param>
        /// <param name="req">入力情報.</param>
        /// <param name="cx">CancellationToken情報.</param>
        /// <returns>出力情報.</returns>
        public async Task<BffRestResult<StaffMasterAccountChangeLoginIdRestOutDto>> StaffMasterAccountChangeLoginIdAsync(
            Guid facilityId,
            Guid staffId,
            StaffMasterAccountChangeLoginIdRestInDto req,
            CancellationToken cx)
        {
            // Sends a PUT to accounts/loginId; the path names only the staff member, and any new
            // value can travel only in req.
            return await this.PutJsonAsync<StaffMasterAccountChangeLoginIdRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/{staffId}/accounts/loginId",
                req,
                cx);
        }

        /// <summary>
        /// シークレットを更新する.
        /// </summary>
        /// <param name="facilityId">施設ID.</param>
        /// <param name="staffId">スタッフID.</param>
        /// <param name="req">入力情報.</param>
        /// <param name="cx">CancellationToken情報.</param>
        /// <returns>出力情報.</returns>
        public async Task<BffRestResult<StaffMasterAccountChangeSecretRestOutDto>> StaffMasterAccountChangeSecretAsync(
            Guid facilityId,
            Guid staffId,
            StaffMasterAccountChangeSecretRestInDto req,
            CancellationToken cx)
        {
            // Sends the request body as JSON through the same PUT helper as the other account
            // changes, with no extra handling here.
            return await this.PutJsonAsync<StaffMasterAccountChangeSecretRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/{staffId}/accounts/secret",
                req,
                cx);
        }

        /// <summary>
        /// アカウント権限を更新する.
        /// </summary>
        /// <param name="facilityId">施設ID.</param>
        /// <param name="staffId">スタッフID.</param>
        /// <param name="req">入力情報.</param>
        /// <param name="cx">CancellationToken情報.</param>
        /// <returns>出力情報.</returns>
        public async Task<BffRestResult<StaffMasterAccountChangeRoleRestOutDto>> StaffMasterAccountChangeRolesAsync(
            Guid facilityId,
            Guid staffId,
            StaffMasterAccountChangeRoleRestInDto req,
            CancellationToken cx)
        {
            // Roles for one staff member are changed with a PUT to accounts/roles, and the role
            // list at the end reads the same segment with a GET but without the staffId.
            return await this.PutJsonAsync<StaffMasterAccountChangeRoleRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/{staffId}/accounts/roles",
                req,
                cx);
        }

        /// <summary>
        /// Httpstatus423.
        /// </summary>
        /// <param name="facilityId">施設ID.</param>
        /// <param name="staffId">スタッフID.</param>
        /// <param name="req">req.</param>
        /// <param name="cx">cx.</param>
        /// <returns>リターン値.</returns>
        public async Task<BffRestResult<StaffMasterAccountUnlockLoginRestOutDto>> StaffMasterAccountUnlockLoginAsync(
            Guid facilityId,
            Guid staffId,
            StaffMasterAccountUnlockLoginRestInDto req,
            CancellationToken cx)
        {
            // Sends a PUT to accounts/login/unlock for one staff member, and the caller sees the
            // outcome only through the returned BffRestResult.
            return await this.PutJsonAsync<StaffMasterAccountUnlockLoginRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/{staffId}/accounts/login/unlock",
                req,
                cx);
        }

        /// <summary>
        /// アカウント情報.
        /// </summary>
        /// <param name="facilityId">施設ID.</param>
        /// <param name="cx">cx.</param>
        /// <returns>リターン値.</returns>
        public async Task<BffRestResult<StaffMasterAccountRolesRestOutDto>> StaffMasterAccountRolesAsync(
            Guid facilityId,
            CancellationToken cx)
        {
            // Reads roles for the whole facility; the path has no staffId, so the result is not
            // tied to any one staff member.
            return await this.GetJsonAsync<StaffMasterAccountRolesRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/staffs/accounts/roles",
                cancellationToken: cx);
        }
    }
}
