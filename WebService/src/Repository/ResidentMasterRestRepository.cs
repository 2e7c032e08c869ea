/*
 * Maps the resident master operations of a facility onto REST routes under
 * Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents. Each method formats the
 * path, and sometimes a query dictionary or a request body, then awaits a GET, POST, PUT or DELETE
 * helper from BffBaseRestRepository that returns BffRestResult. Several routes are shared by two
 * or three methods and told apart only by the HTTP verb, so a path edit often has to be repeated.
 * The class keeps no fields, and the optional status-code behavior from the constructor is handed
 * to the base class.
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
    /// 入居者マスターに関する REST API を呼び出す為の実装を提供します。
    /// </summary>
    public class ResidentMasterRestRepository : BffBaseRestRepository, IResidentMasterRestRepository
    {
        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        public ResidentMasterRestRepository(IIllegalHttpStatusCodeBehavior? illegalHttpStatusCodeBehavior = null) : base(illegalHttpStatusCodeBehavior)
        {

        }

        /// <inheritdoc/>
        public async Task<BffRestResult<ResidentPhotoSaveInitializeResponseDto>> GetResidentPhotoSaveInitializeAsync(Guid facilityId, Guid residentId, CancellationToken cancellationToken)
        {
            // The resident id goes into the path ahead of photo/save/initialize, and nothing else
            // is sent.
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/{residentId}/photo/save/initialize";
            return await GetJsonAsync<ResidentPhotoSaveInitializeResponseDto>(path, cancellationToken);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<ResidentQrLabelSheetCreateResponseDto>> CreateResidentQrLabelSheetAsync(Guid facilityId, ResidentQrLabelSheetCreateRequestDto req, CancellationToken cx)
        {
            // The route names only the facility, not a resident, and req is sent as the POST body.
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/labelSheet/create";
            return await PostJsonAsync<ResidentQrLabelSheetCreateResponseDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<ResidentWinThumbnailLoadRestOutDto>> LoadWinThumbnailAsync(Guid facilityId, long residentRowNo, CancellationToken cx)
        {
            // Unlike the other resident routes, this one identifies the resident by a numeric row
            // number in the query instead of by a Guid in the path.
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/photos/winThumbnail";
            // The long is turned into plain digits, so row number 42 becomes the query value "42".
            var query = new Dictionary<string, string>()
            {
                { "residentRowNo", residentRowNo.ToString() }
            };

            return await GetJsonAsync<ResidentWinThumbnailLoadRestOutDto>(path, cx, query);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<ResidentMasterCsvImportRestOutDto>> ResidentMastersCsvImportAsync(Guid facilityId, ResidentMasterCsvImportRestInDto req, CancellationToken cx)
        {
            // Posts req to the CSV import trigger for the whole facility, with no resident in the
            // path.
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/csv/trigger/import";
            return await PostJsonAsync<ResidentMasterCsvImportRestOutDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<ResidentMastersLoadRestOutDto>> ResidentMastersLoadAsync(Guid facilityId, long? groupRowNo, string sort, CancellationToken cx)
        {
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/trigger/load";

            // sort is always put into the query as passed, with no check of its value here.
            var query = new Dictionary<string, string>() { { "sort", sort } };

            // groupRowNo is optional. When it is null the key is left out and the query holds only
            // sort; when it is 7, the query also gets groupRowNo with the value "7".
            if (groupRowNo.HasValue)
                query.Add("groupRowNo", groupRowNo.Value.ToString());

            // The path and the one- or two-entry query go to GetJsonAsync, which builds the final
            // URL.
            return await GetJsonAsync<ResidentMastersLoadRestOutDto>(path, cx, query);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<ResidentMasterSettingsInitializeRestOutDto>> ResidentMastersSettingsInitializeAsync(Guid facilityId, CancellationToken cx)
        {
            // The initialize route takes only the facility, while the load route below adds a
            // resident id.
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/settings/trigger/initialize";
            return await GetJsonAsync<ResidentMasterSettingsInitializeRestOutDto>(path, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<ResidentMasterSettingsLoadRestOutDto>> ResidentMastersSettingsLoadAsync(Guid facilityId, Guid residentId, CancellationToken cx)
        {
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/{residentId}/settings/trigger/load";
            return await GetJsonAsync<ResidentMasterSettingsLoadRestOutDto>(path, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<ResidentMasterSettingsCreateRestOutDto>> ResidentMastersSettingsCreateAsync(Guid facilityId, ResidentMasterSettingsCreateRestInDto req, CancellationToken cx)
        {
            // Create posts to settings/trigger/save without a resident id. Update and remove use
            // the same ending with the resident id inserted before settings.
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/settings/trigger/save";
            return await PostJsonAsync<ResidentMasterSettingsCreateRestOutDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<ResidentMasterSettingsUpdateRestOutDto>> ResidentMastersSettingsUpdateAsync(Guid facilityId, Guid residentId, ResidentMasterSettingsUpdateRestInDto req, CancellationToken cx)
        {
            // Same path as ResidentMastersSettingsRemoveAsync, and PUT here versus DELETE there is
            // the only difference.
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/{residentId}/settings/trigger/save";
            return await PutJsonAsync<ResidentMasterSettingsUpdateRestOutDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<ResidentMasterSettingsRemoveRestOutDto>> ResidentMastersSettingsRemoveAsync(Guid facilityId, Guid residentId, ResidentMasterSettingsRemoveRestInDto req, CancellationToken cx)
        {
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/{residentId}/settings/trigger/save";
            // DeleteJsonAsync is given req as well, so this delete carries a request object
            // alongside the path.
            return await DeleteJsonAsync<ResidentMasterSettingsRemoveRestOutDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<ResidentMasterCustomQrRestOutDto>> CustomQrSettingsLoadAsync(Guid facilityId, Guid residentId, CancellationToken cx = default(CancellationToken))
        {
            // The qr route is shared by load with GET, allocate with PUT and deallocate with
            // DELETE. These three methods default cx to an empty token, unlike the rest of the
            // class.
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/{residentId}/settings/qr";
            return await GetJsonAsync<ResidentMasterCustomQrRestOutDto>(path, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<ResidentMasterCustomQrAllocateRestOutDto>> CustomQrSettingsAllocateAsync(Guid facilityId, Guid residentId, ResidentMasterCustomQrAllocateRestInDto req, CancellationToken cx = default(CancellationToken))
        {
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/{residentId}/settings/qr";
            // req carries the allocation data in a PUT to the same qr route used for loading.
            return await PutJsonAsync<ResidentMasterCustomQrAllocateRestOutDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<ResidentMasterCustomQrDeallocateRestOutDto>> CustomQrSettingsDeallocateAsync(Guid facilityId, Guid residentId, ResidentMasterCustomQrDeallocateRestInDto req, CancellationToken cx = default(CancellationToken))
        {
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/{residentId}/settings/qr";
            // Deallocation sends req through DeleteJsonAsync on that same qr route.
            return await DeleteJsonAsync<ResidentMasterCustomQrDeallocateRestOutDto>(path, req, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<GroupBulkAllocationsInitializeRestOutDto>> GroupBulkAllocationsLoadAsync(Guid facilityId, CancellationToken cx)
        {
            // Bulk group allocations use one route for both GET and PUT. This GET returns
            // GroupBulkAllocationsInitializeRestOutDto.
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/groups/bulkAllocations";
            return await GetJsonAsync<GroupBulkAllocationsInitializeRestOutDto>(path, cx);
        }

        /// <inheritdoc/>
        public async Task<BffRestResult<GroupBulkAllocationsSaveRestOutDto>> GroupBulkAllocationsSaveAsync(Guid facilityId, GroupBulkAllocationsSaveRestInDto req, CancellationToken cx)
        {
            // PUT on the route read by GroupBulkAllocationsLoadAsync, with req as the JSON body.
            var path = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/residents/groups/bulkAllocations";
            return await PutJsonAsync<GroupBulkAllocationsSaveRestOutDto>(path, req, cx);
        }
    }
}
