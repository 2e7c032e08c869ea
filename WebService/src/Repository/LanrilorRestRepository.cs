/*
 * Wraps a group of linkage REST endpoints as typed async calls. Each method builds a relative
 * path, and sometimes a query dictionary or a request body, then awaits a GET, POST or PUT helper
 * from BffBaseRestRepository that returns the response in BffRestResult. Most paths start from the
 * BasePath constant, while a few spell out the same prefix as a literal. Facility settings,
 * per-facility JSON imports, zikikan many-file uploads and resident and staff cleansing each have
 * their own routes under that prefix. The class has no fields of its own, and the optional
 * status-code behavior given to the constructor goes straight to the base class.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Config;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// ワイズマン連携に関する REST API を呼び出す為の実装を提供します。
    /// </summary>
    public class LanrilorRestRepository : BffBaseRestRepository, ILanrilorRestRepository
    {
        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        public LanrilorRestRepository(IIllegalHttpStatusCodeBehavior? illegalHttpStatusCodeBehavior = null) : base(illegalHttpStatusCodeBehavior)
        {

        }

        /// <summary>
        /// Rest アクセスの BasePath を取得します。
        /// </summary>
        public const string BasePath = "Dosing/Front/PcApps/api/v1/pc/linkage/ws";

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2SettingsFacilityListRestResponseDto>> FacilityListAsync(CancellationToken cancellationToken)
        {
            // This literal equals BasePath followed by /settings/facilities, so editing BasePath
            // does not change this route.
            var path = $"Dosing/Front/PcApps/api/v1/pc/linkage/ws/settings/facilities";
            return await GetJsonAsync<WsRev2SettingsFacilityListRestResponseDto>(path, cancellationToken);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2GetFacilitySettingsRestResponseDto>> FacilitySettingsAsync(Guid facilityId, CancellationToken cancellationToken)
        {
            // The GET here, the POST in CreateFacilitySettingsAsync and the PUT in
            // SaveFacilitySettingsAsync share this exact route, and only the HTTP verb tells read,
            // create and save apart. A path change in one should be matched in the other two.
            var path = $"{BasePath}/settings/facilities/{facilityId}";
            return await GetJsonAsync<WsRev2GetFacilitySettingsRestResponseDto>(path, cancellationToken);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2CreateFacilitySettingsRestResponseDto>> CreateFacilitySettingsAsync(Guid facilityId, WsRev2CreateFacilitySettingsRestRequestDto req, CancellationToken cx)
        {
            // Same route as FacilitySettingsAsync, with req sent as the JSON body of a POST.
            var path = $"{BasePath}/settings/facilities/{facilityId}";
            return await PostJsonAsync<WsRev2CreateFacilitySettingsRestResponseDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2SaveFacilitySettingsRestResponseDto>> SaveFacilitySettingsAsync(Guid facilityId, WsRev2SaveFacilitySettingsRestRequestDto req, CancellationToken cx)
        {
            // Uses PUT on the route where CreateFacilitySettingsAsync uses POST, with its own
            // request and response types.
            var path = $"{BasePath}/settings/facilities/{facilityId}";
            return await PutJsonAsync<WsRev2SaveFacilitySettingsRestResponseDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2ImportJsonGetListRestResponseDto>> ImportJsonGetListAsync(Guid facilityId, string kind, CancellationToken cancellationToken)
        {
            // The facility is selected by the path, while the kind of import travels separately as
            // a query value.
            var path = $"{BasePath}/master/json/{facilityId}";
            // This one-entry dictionary is handed to GetJsonAsync, which turns it into the query
            // string.
            var query = new Dictionary<string, string>()
            {
                { "kind", kind },
            };
            return await GetJsonAsync<WsRev2ImportJsonGetListRestResponseDto>(path, cancellationToken, query);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2ImportJsonGetRestResponseDto>> ImportJsonGetAsync(Guid facilityId, Guid uploadId, CancellationToken cancellationToken)
        {
            // Adds the upload id below the list route of ImportJsonGetListAsync to pick one upload
            // within that facility.
            var path = $"{BasePath}/master/json/{facilityId}/{uploadId}";
            return await GetJsonAsync<WsRev2ImportJsonGetRestResponseDto>(path, cancellationToken);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2ImportUploadRestResponseDto>> ImportResidentsJsonUploadAsync(Guid facilityId, WsRev2ImportJsonUploadRestRequestDto req, CancellationToken cx)
        {
            // Residents and staffs share the request and response types, and only this residents
            // segment differs from ImportStaffsJsonUploadAsync.
            var path = $"{BasePath}/master/json/residents/{facilityId}";
            return await PostJsonAsync<WsRev2ImportUploadRestResponseDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2ImportUploadRestResponseDto>> ImportStaffsJsonUploadAsync(Guid facilityId, WsRev2ImportJsonUploadRestRequestDto req, CancellationToken cx)
        {
            // Mirrors ImportResidentsJsonUploadAsync with staffs in place of residents.
            var path = $"{BasePath}/master/json/staffs/{facilityId}";
            return await PostJsonAsync<WsRev2ImportUploadRestResponseDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2GetImportZikikanManyJsonFileUploadSummariesRestResponseDto>> GetImportZikikanManyJsonFileUploadSummariesAsync(CancellationToken cancellationToken)
        {
            // The literal equals BasePath plus /master/json/zikikan/summaries. Unlike the
            // per-facility imports, the route carries no facility id.
            var path = $"Dosing/Front/PcApps/api/v1/pc/linkage/ws/master/json/zikikan/summaries";
            return await GetJsonAsync<WsRev2GetImportZikikanManyJsonFileUploadSummariesRestResponseDto>(path, cancellationToken);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2GetImportZikikanManyJsonFileUploadItemsRestResponseDto>> GetImportZikikanManyJsonFileUploadItemsAsync(Guid uploadId, CancellationToken cancellationToken)
        {
            // The upload id sits between summaries and items, so this returns the items of one
            // upload listed by the summaries call.
            var path = $"{BasePath}/master/json/zikikan/summaries/{uploadId}/items";
            return await GetJsonAsync<WsRev2GetImportZikikanManyJsonFileUploadItemsRestResponseDto>(path, cancellationToken);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2GetImportZikikanManyJsonFileUploadAllItemsRestResponseDto>> GetImportZikikanManyJsonFileUploadAllItemsAsync(CancellationToken cancellationToken)
        {
            // Here items follows summaries directly with no upload id, so this route differs from
            // the one above only by that missing segment.
            var path = $"Dosing/Front/PcApps/api/v1/pc/linkage/ws/master/json/zikikan/summaries/items";
            return await GetJsonAsync<WsRev2GetImportZikikanManyJsonFileUploadAllItemsRestResponseDto>(path, cancellationToken);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2ImportZikikanManyJsonFileUploadRestResponseDto>> ImportZikikanManyJsonFileUploadAsync(WsRev2ImportZikikanManyJsonFileUploadRestRequestDto req, CancellationToken cx)
        {
            // Literal form of BasePath plus /master/json/zikikan/many. The route has no facility
            // id, and req is sent as the POST body.
            var path = $"Dosing/Front/PcApps/api/v1/pc/linkage/ws/master/json/zikikan/many";
            return await PostJsonAsync<WsRev2ImportZikikanManyJsonFileUploadRestResponseDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2ResidentCleansingRestResponseDto>> ResidentCleansingAsync(Guid facilityId, WsRev2ResidentCleansingRestRequestDto req, CancellationToken cx)
        {
            // Cleansing routes sit under facilities/{facilityId} rather than under settings or
            // master like the routes above.
            var path = $"{BasePath}/facilities/{facilityId}/residents/cleansing";
            return await PostJsonAsync<WsRev2ResidentCleansingRestResponseDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2ResidentCleansingSyncResponseDto>> ResidentCleansingSyncAsync(Guid facilityId, WsRev2ResidentCleansingSyncRestRequestDto req, CancellationToken cx)
        {
            // Adds /save after the route used by ResidentCleansingAsync and takes its own request
            // and response types.
            var path = $"{BasePath}/facilities/{facilityId}/residents/cleansing/save";
            return await PostJsonAsync<WsRev2ResidentCleansingSyncResponseDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2StaffCleansingRestResponseDto>> StaffCleansingAsync(Guid facilityId, WsRev2StaffCleansingRestRequestDto req, CancellationToken cx)
        {
            // Staff counterpart of ResidentCleansingAsync, with staffs in place of residents.
            var path = $"{BasePath}/facilities/{facilityId}/staffs/cleansing";
            return await PostJsonAsync<WsRev2StaffCleansingRestResponseDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<WsRev2StaffCleansingSyncResponseDto>> StaffCleansingSyncAsync(Guid facilityId, WsRev2StaffCleansingSyncRestRequestDto req, CancellationToken cx)
        {
            // Mirrors ResidentCleansingSyncAsync with staffs in place of residents, again ending
            // in /save.
            var path = $"{BasePath}/facilities/{facilityId}/staffs/cleansing/save";
            return await PostJsonAsync<WsRev2StaffCleansingSyncResponseDto>(path, req, cx);
        }
    }
}
