/*
 * Declares the asynchronous operations used for facility settings, JSON imports and resident and
 * staff cleansing. Each returns a BffRestResult wrapping a response DTO specific to that
 * operation, and each takes a CancellationToken as its last parameter. Most operations are scoped
 * by a facility Guid, while the Zikikan many-file group is not. Only signatures are fixed here, so
 * any order between create, save, upload and fetch calls is up to implementers and callers.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json;

using Velnelin.Http;
using WebService.Rest.Dto;
using Common;

namespace WebService.Rest.Repository
{
    public interface ILanrilorRestRepository
    {
        Task<BffRestResult<WsRev2SettingsFacilityListRestResponseDto>> FacilityListAsync(CancellationToken cancellationToken);
        /// <summary>
        /// This is the per-facility read, while FacilityListAsync above takes no facility id.
        /// </summary>
        Task<BffRestResult<WsRev2GetFacilitySettingsRestResponseDto>> FacilitySettingsAsync(Guid facilityId, CancellationToken cancellationToken);
        /// <summary>
        /// Create and save take distinct request DTO types, so a create body cannot be passed to
        /// save, or the reverse, without a compile error.
        /// </summary>
        Task<BffRestResult<WsRev2CreateFacilitySettingsRestResponseDto>> CreateFacilitySettingsAsync(Guid facilityId, WsRev2CreateFacilitySettingsRestRequestDto req, CancellationToken cx);
        Task<BffRestResult<WsRev2SaveFacilitySettingsRestResponseDto>> SaveFacilitySettingsAsync(Guid facilityId, WsRev2SaveFacilitySettingsRestRequestDto req, CancellationToken cx);
        /// <summary>
        /// The kind parameter is a plain string, so nothing at compile time limits which values
        /// callers send.
        /// </summary>
        Task<BffRestResult<WsRev2ImportJsonGetListRestResponseDto>> ImportJsonGetListAsync(Guid facilityId, string kind, CancellationToken cancellationToken);
        Task<BffRestResult<WsRev2ImportJsonGetRestResponseDto>> ImportJsonGetAsync(Guid facilityId, Guid uploadId, CancellationToken cancellationToken);
        /// <summary>
        /// Resident and staff uploads share one request DTO type and one response DTO type. The
        /// type system therefore does not stop a body built for one from being sent to the other.
        /// </summary>
        Task<BffRestResult<WsRev2ImportUploadRestResponseDto>> ImportResidentsJsonUploadAsync(Guid facilityId, WsRev2ImportJsonUploadRestRequestDto req, CancellationToken cx);
        Task<BffRestResult<WsRev2ImportUploadRestResponseDto>> ImportStaffsJsonUploadAsync(Guid facilityId, WsRev2ImportJsonUploadRestRequestDto req, CancellationToken cx);
        /// <summary>
        /// None of the four Zikikan many-file methods takes a facilityId. Items are looked up by
        /// uploadId alone, or fetched all at once.
        /// </summary>
        Task<BffRestResult<WsRev2GetImportZikikanManyJsonFileUploadSummariesRestResponseDto>> GetImportZikikanManyJsonFileUploadSummariesAsync(CancellationToken cancellationToken);
        Task<BffRestResult<WsRev2GetImportZikikanManyJsonFileUploadItemsRestResponseDto>> GetImportZikikanManyJsonFileUploadItemsAsync(Guid uploadId, CancellationToken cancellationToken);
        Task<BffRestResult<WsRev2GetImportZikikanManyJsonFileUploadAllItemsRestResponseDto>> GetImportZikikanManyJsonFileUploadAllItemsAsync(CancellationToken cancellationToken);
        Task<BffRestResult<WsRev2ImportZikikanManyJsonFileUploadRestResponseDto>> ImportZikikanManyJsonFileUploadAsync(WsRev2ImportZikikanManyJsonFileUploadRestRequestDto req, CancellationToken cx);
        /// <summary>
        /// Residents and staff each have a cleansing call and a separate Sync call, and every one
        /// of the four uses its own request and response DTO types.
        /// </summary>
        Task<BffRestResult<WsRev2ResidentCleansingRestResponseDto>> ResidentCleansingAsync(Guid facilityId, WsRev2ResidentCleansingRestRequestDto req, CancellationToken cx);
        Task<BffRestResult<WsRev2ResidentCleansingSyncResponseDto>> ResidentCleansingSyncAsync(Guid facilityId, WsRev2ResidentCleansingSyncRestRequestDto req, CancellationToken cx);
        Task<BffRestResult<WsRev2StaffCleansingRestResponseDto>> StaffCleansingAsync(Guid facilityId, WsRev2StaffCleansingRestRequestDto req, CancellationToken cx);
        Task<BffRestResult<WsRev2StaffCleansingSyncResponseDto>> StaffCleansingSyncAsync(Guid facilityId, WsRev2StaffCleansingSyncRestRequestDto req, CancellationToken cx);
    }
}
