using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// 入居者情報管理を処理するインターフェース
    /// </summary>
    public interface IResidentMasterRestRepository
    {
        /// <summary>
        /// 入居者顔写真登録の初期化を処理します
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<ResidentPhotoSaveInitializeResponseDto>> GetResidentPhotoSaveInitializeAsync(Guid facilityId, Guid residentId, CancellationToken cancellationToken);

        /// <summary>
        /// 居室用複合QRコードのシートを作成します
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<ResidentQrLabelSheetCreateResponseDto>> CreateResidentQrLabelSheetAsync(Guid facilityId, ResidentQrLabelSheetCreateRequestDto req, CancellationToken cx);

        /// <summary>
        /// ウインサム端末に送る入居者顔情報のサムネイルを取得
        /// </summary>
        Task<BffRestResult<ResidentWinThumbnailLoadRestOutDto>> LoadWinThumbnailAsync(Guid facilityId, long residentRowNo, CancellationToken cx);

        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<ResidentMasterCsvImportRestOutDto>> ResidentMastersCsvImportAsync(Guid facilityId, ResidentMasterCsvImportRestInDto req, CancellationToken cx);

        /// <summary>
        /// 入居者一覧を処理します
        /// </summary>
        Task<BffRestResult<ResidentMastersLoadRestOutDto>> ResidentMastersLoadAsync(Guid facilityId, long? groupRowNo, string sort, CancellationToken cx);

        /// <summary>
        /// 入居者情報画面登録の初期化を処理します
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<ResidentMasterSettingsInitializeRestOutDto>> ResidentMastersSettingsInitializeAsync(Guid facilityId, CancellationToken cx);

        /// <summary>
        /// 入居者情報を処理します
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<ResidentMasterSettingsLoadRestOutDto>> ResidentMastersSettingsLoadAsync(Guid facilityId, Guid residentId, CancellationToken cx);
        /// <summary>
        /// 入居者情報を処理します
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<ResidentMasterSettingsCreateRestOutDto>> ResidentMastersSettingsCreateAsync(Guid facilityId, ResidentMasterSettingsCreateRestInDto req, CancellationToken cx);
        /// <summary>
        /// 入居者情報を処理します
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<ResidentMasterSettingsUpdateRestOutDto>> ResidentMastersSettingsUpdateAsync(Guid facilityId, Guid residentId, ResidentMasterSettingsUpdateRestInDto req, CancellationToken cx);
        /// <summary>
        /// 入居者情報を処理します
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<ResidentMasterSettingsRemoveRestOutDto>> ResidentMastersSettingsRemoveAsync(Guid facilityId, Guid residentId, ResidentMasterSettingsRemoveRestInDto req, CancellationToken cx);

        /// <summary>
        /// 入居者情報管理 > カスタムQR配分を活用を処理
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404は内部の空節で処理</exception>
        Task<BffRestResult<ResidentMasterCustomQrRestOutDto>> CustomQrSettingsLoadAsync(Guid facilityId, Guid residentId, CancellationToken cx = default);
        /// <summary>
        /// 入居者情報管理 > カスタムQR配分を活用を処理
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404の例外は処理した</exception>
        Task<BffRestResult<ResidentMasterCustomQrAllocateRestOutDto>> CustomQrSettingsAllocateAsync(Guid facilityId, Guid residentId, ResidentMasterCustomQrAllocateRestInDto req, CancellationToken cx = default);
        /// <summary>
        /// 入居者情報管理 > カスタムQR配分を活用を処理
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404の例外は処理した</exception>
        Task<BffRestResult<ResidentMasterCustomQrDeallocateRestOutDto>> CustomQrSettingsDeallocateAsync(Guid facilityId, Guid residentId, ResidentMasterCustomQrDeallocateRestInDto req, CancellationToken cx = default);

        /// <summary>
        /// 入居者情報管理 > 複数の入居者を一括管理
        /// </summary>
        /// <exception cref="partial">401, 403で例外、404は内部の空節で処理</exception>
        Task<BffRestResult<GroupBulkAllocationsInitializeRestOutDto>> GroupBulkAllocationsLoadAsync(Guid facilityId, CancellationToken cx);
        /// <exception cref="partial">401, 403で例外</exception>
        Task<BffRestResult<GroupBulkAllocationsSaveRestOutDto>> GroupBulkAllocationsSaveAsync(Guid facilityId, GroupBulkAllocationsSaveRestInDto req, CancellationToken cx);
    }
}
