/*
    施設にひもづくスタッフ情報の「永続層」
    1人ずつの情報の処理を記す。
    低レベル処理の宣言部。スタッフのアカウントに対しては永続層によるキャッシュ制御を行わないが、アカウントは入居者情報に内包して頻繁に参照される。

*/

using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// スタッフ情報の処理をするインターフェース
    /// </summary>
    public interface IStaffMasterRestRepository
    {
        /// <summary>
        /// スタッフ管理の項目を処理します。
        /// </summary>
        Task<BffRestResult<StaffMastersLoadRestOutDto>> StaffMastersLoadAsync(Guid facilityId, CancellationToken cx);

        /// <summary>
        /// スタッフ基本情報初期化を処理します
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<StaffMasterSettingsInitializeRestOutDto>> StaffMastersSettingsInitializeAsync(Guid facilityId, CancellationToken cx);

        /// <summary>
        /// スタッフ基本情報を処理します
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<StaffMasterSettingsLoadRestOutDto>> StaffMastersSettingsLoadAsync(Guid facilityId, Guid staffId, CancellationToken cx);
        /// <summary>
        /// スタッフ基本情報を処理します
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<StaffMasterSettingsCreateRestOutDto>> StaffMastersSettingsCreateAsync(Guid facilityId, StaffMasterSettingsCreateRestInDto req, CancellationToken cx);
        /// <summary>
        /// スタッフ基本情報を処理します
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<StaffMasterSettingsUpdateRestOutDto>> StaffMastersSettingsUpdateAsync(Guid facilityId, Guid staffId, StaffMasterSettingsUpdateRestInDto req, CancellationToken cx);
        /// <summary>
        /// スタッフ基本情報を処理します
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<StaffMasterSettingsRemoveRestOutDto>> StaffMastersSettingsRemoveAsync(Guid facilityId, Guid staffId, StaffMasterSettingsRemoveRestInDto req, CancellationToken cx);

        /// <summary>
        /// スタッフ描画入りラベルシートQRの生成
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<StaffQrLabelSheetCreateResponseDto>> CreateStaffQrLabelSheetAsync(Guid facilityId, StaffQrLabelSheetCreateRequestDto req, CancellationToken cx);

        /// <exception cref="partial">409, 401,403, 500, 502～508, 522, 524, 561で例外</exception>
        Task<BffRestResult<StaffMasterCsvImportRestOutDto>> StaffMastersCsvImportRev2Async(Guid facilityId, StaffMasterCsvImportRestInDto req, CancellationToken cx);

        /// <summary>
        /// スタッフアカウントの発行と初期化を処理（アカウント作成が完了している場合485エラーを返す）
        /// </summary>
        /// <exception cref="partial">401,403で例外</exception>
        Task<BffRestResult<StaffMasterAccountCrateRestOutDto>> StaffMastersAccountCreateAsync(Guid facilityId, Guid staffId, StaffMasterAccountCrateRestInDto req, CancellationToken cx);
        /// <summary>
        /// スタッフのログインIDを変更する
        /// 409 | 404 | 401 | 403 | 200 | 406 | 485 | その他
        /// </summary>
        /// <exception cref="partial">409, 401,403, 485で例外</exception>
        Task<BffRestResult<StaffMasterAccountChangeLoginIdRestOutDto>> StaffMasterAccountChangeLoginIdAsync(Guid facilityId, Guid staffId, StaffMasterAccountChangeLoginIdRestInDto req, CancellationToken cx);
        /// <summary>
        /// スタッフのログインパスワードを変更する
        /// </summary>
        /// <exception cref="partial">401,403, 409(source), 485, 536で例外</exception>
        Task<BffRestResult<StaffMasterAccountChangeSecretRestOutDto>> StaffMasterAccountChangeSecretAsync(Guid facilityId, Guid staffId, StaffMasterAccountChangeSecretRestInDto req, CancellationToken cx);
        /// <summary>
        /// ログインロールを変更する。
        /// 409 | 404 | 401 | 403 | 200 | 406 | 485 | その他
        /// </summary>
        /// <exception cref="partial">409, 401,403, 485で例外</exception>
        Task<BffRestResult<StaffMasterAccountChangeRoleRestOutDto>> StaffMasterAccountChangeRolesAsync(Guid facilityId, Guid staffId, StaffMasterAccountChangeRoleRestInDto req, CancellationToken cx);
        /// <summary>
        /// ログインロックを解除し、ログイン失敗回数をクリアする。
        /// 
        /// 504 | 403 | 401 | 200 | 485 | 404 | 未知の失敗なら500
        /// </summary>
        /// <exception cref="partial">409, 401,403, 485で例外</exception>
        Task<BffRestResult<StaffMasterAccountUnlockLoginRestOutDto>> StaffMasterAccountUnlockLoginAsync(Guid facilityId, Guid staffId, StaffMasterAccountUnlockLoginRestInDto req, CancellationToken cx);
        /// <summary>
        /// アカウントで使えるロールの一覧を返す。
        /// 
        /// 200 | 401 | 403 の失敗なら502
        /// </summary>
        /// <exception cref="partial">401, 403, 502で例外</exception>
        Task<BffRestResult<StaffMasterAccountRolesRestOutDto>> StaffMasterAccountRolesAsync(Guid facilityId, CancellationToken cx);
    }
}
