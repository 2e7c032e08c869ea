/*
 * Declares the asynchronous calls used for pharmacy master data, packaging machine settings of a
 * pharmacy, the facilities allocated to a pharmacy, taking point master settings with CSV import
 * and export, approved resident settings, and taking point code allocation. Every member returns a
 * Task of BffRestResult wrapping its own out DTO and takes a CancellationToken as its last
 * argument. The list call needs no identifier. The members from GetPharmacySettingsAsync through
 * PharmacyAllocationFacilitySettingsLoadAsync identify their target by pharmacyId, and the later
 * members by facilityId.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

/*

 除外（管理者認証が必要）

    POST Master/Pharmacy/PharmacySettingsSave                   （法人・事業所の登録情報を保存 ※画面上の登録削除も兼ねる）
    POST Master/Pharmacy/PackagingMachineSettingsSave           def.T.PackagingMachine のリレーション
    POST Master/Pharmacy/PackagingMachineSettingsRemove         def.T.PackagingMachine のリレーション

    PharmacySettingsSaveRestOutDtoから、出力dtoDbSaveResult{[string Code]}を除外
 
    PackagingMachineSettingsSaveRestInDtoのPrintingOrderを廃止
    
    削除前チェックはPackagingMachine側の組み込みを採用。Loadメソッドが無くなった。

*/

using PrescribeCommon;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    public interface IPharmacyMasterRepository
    {
        /// <exception cref="partial">401, 403で例外</exception>
        Task<BffRestResult<PharmacyMasterGetListResponseDto>> GetPharmacyMasterListAsync(CancellationToken cx);
        /// <summary>
        /// Needs only the pharmacyId, unlike the list call above, so it reads the settings of one
        /// pharmacy.
        /// </summary>
        Task<BffRestResult<PharmacySettingsLoadRestOutDto>> GetPharmacySettingsAsync(Guid pharmacyId, CancellationToken cx);
        Task<BffRestResult<PharmacySettingsSaveRestOutDto>> SavePharmacySettingsAsync(Guid pharmacyId, PharmacySettingsSaveRestInDto req, CancellationToken cx);
        /// <summary>
        /// Takes no request DTO, only the pharmacy id.
        /// </summary>
        Task<BffRestResult<PackingMachineSettingsReFleshRestOutDto>> ReFleshPackingMachineSettingsAsync(Guid pharmacyId, CancellationToken cx);
        /// <summary>
        /// Create, update and remove share one shape: the pharmacy id as its own argument and the
        /// machine details in a request DTO of matching name.
        /// </summary>
        Task<BffRestResult<PackagingMachineCreateRestOutDto>> PackagingMachineCreateAsync(Guid pharmacyId, PackagingMachineCreateRestInDto req, CancellationToken cx);
        Task<BffRestResult<PackagingMachineUpdateRestOutDto>> PackagingMachineUpdateAsync(Guid pharmacyId, PackagingMachineUpdateRestInDto req, CancellationToken cx);
        Task<BffRestResult<PackagingMachineRemoveRestOutDto>> PackagingMachineRemoveAsync(Guid pharmacyId, PackagingMachineRemoveRestInDto req, CancellationToken cx);
        /// <summary>
        /// The method names say Allocation while the DTO types say AllowFacility; use both as they
        /// stand.
        /// </summary>
        Task<BffRestResult<PharmacyAllowFacilitySettingsLoadRestOutDto>> PharmacyAllocationFacilitySettingsLoadAsync(Guid pharmacyId, CancellationToken cx);
        /// <summary>
        /// The only member here that takes both a facilityId and a pharmacyId, while the load
        /// counterpart above takes only the pharmacyId.
        /// </summary>
        Task<BffRestResult<PharmacyAllowFacilitySettingsSaveRestOutDto>> PharmacyAllocationFacilitySettingsSaveAsync(Guid facilityId, Guid pharmacyId, PharmacyAllowFacilitySettingsSaveRestInDto req, CancellationToken cx);
        Task<BffRestResult<TakingPointMasterSettingsInitializeRestOutDto>> InitializeTakeTimingMastersSettingsAsync(Guid facilityId, CancellationToken cx);
        /// <summary>
        /// pharmacyFilter is a nullable Guid, so this call accepts null where the other ids do not.
        /// </summary>
        Task<BffRestResult<TakingPointMasterSettingsLoadRestOutDto>> TakingPointMastersSettingsLoadAsync(Guid facilityId, Guid? pharmacyFilter, CancellationToken cx);
        Task<BffRestResult<TakingPointMasterSettingsSaveRestOutDto>> TakingPointMasterSettingsSaveAsync(Guid facilityId, TakingPointMasterSettingsSaveRestInDto req, CancellationToken cx);
        Task<BffRestResult<TakingPointMasterSettingsRemovesRestOutDto>> TakingPointMasterSettingsRemovesAsync(Guid facilityId, TakingPointMasterSettingsRemovesRestInDto req, CancellationToken cx);
        Task<BffRestResult<TakingPointCreateInitializeRestOutDto>> TakingPointCreateInitializeAsync(Guid facilityId, CancellationToken cx);
        Task<BffRestResult<TakingPointMasterCreateRestOutDto>> TakeTimingMastersCreateAsync(Guid facilityId, TakingPointMasterCreateRestInDto req, CancellationToken cx);
        /// <summary>
        /// Import sends its data in the request DTO, while the export below needs only the facility
        /// id.
        /// </summary>
        Task<BffRestResult<TakeTimingMasterCsvImportRestOutDto>> ImportCsvAsync(Guid facilityId, TakeTimingMasterCsvImportRestInDto req, CancellationToken cx);
        Task<BffRestResult<TakingPointMasterExportRestOutDto>> ExportCsvAsync(Guid facilityId, CancellationToken cx);
        /// <summary>
        /// Load needs both facilityId and residentId, while the Rev2 save below takes only
        /// facilityId and its request DTO.
        /// </summary>
        Task<BffRestResult<ApprovedResidentSettingsLoadRev2RestOutDto>> ApprovedResidentSettingsLoadRev2Async(Guid facilityId, Guid residentId, CancellationToken cx);
        Task<BffRestResult<ApprovedResidentSettingsSaveRev2RestOutDto>> ApprovedResidentSettingsSaveRev2Async(Guid facilityId, ApprovedResidentSettingsSaveRev2RestInDto req, CancellationToken cx);
        /// <summary>
        /// Takes three ids (facility, taking point, pharmacy), while the Allocate, Modified and
        /// Deallocate calls that follow take only facilityId plus a request DTO.
        /// </summary>
        Task<BffRestResult<TakingPointCodeSettingsAllocationRestOutDto>> TakingPointCodeSettingsAllocationsAsync(Guid facilityId, Guid takingPointId, Guid pharmacyId, CancellationToken cx);
        Task<BffRestResult<TakingPointCodeSettingsAllocateRestOutDto>> TakingPointCodeSettingsAllocateAsync(Guid facilityId, TakingPointCodeSettingsAllocateRestInDto req, CancellationToken cx);
        Task<BffRestResult<TakingPointCodeSettingsModifiedRestOutDto>> TakingPointCodeSettingsModifiedAsync(Guid facilityId, TakingPointCodeSettingsModifiedRestInDto req, CancellationToken cx);
        Task<BffRestResult<TakingPointCodeSettingsDeallocateRestOutDto>> TakingPointCodeSettingsDeallocateAsync(Guid facilityId, TakingPointCodeSettingsDeallocateRestInDto req, CancellationToken cx);
    }
}
