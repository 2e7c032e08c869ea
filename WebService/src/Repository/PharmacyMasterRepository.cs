/*
 * Wraps pharmacy, taking-point, take-timing, approved-resident and taking-point-code master
 * endpoints under the Dosing/Front/PcApps v1 PC route, one async method per endpoint. Each method
 * picks the HTTP verb, builds the relative path from the Guids it is given and awaits the
 * inherited GetJsonAsync, PostJsonAsync, PutJsonAsync or DeleteJsonAsync helper, returning its
 * BffRestResult unchanged. No method keeps state or needs another to have been called first. Guids
 * go into paths and query strings through their default ToString form, and three methods pass
 * query entries as a dictionary named queries.
 */
namespace WebService.Rest.Repository
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using WebService.Rest.Config;
    using WebService.Rest.Dto;

    /// <summary>
    /// Implements IPharmacyMasterRepository on top of BffBaseRestRepository and declares no fields
    /// of its own, so every transport step is done by the inherited helpers.
    /// </summary>
    public class PharmacyMasterRepository : BffBaseRestRepository, IPharmacyMasterRepository
    {
        /// <summary>
        /// The status-code behavior is optional and goes to the base constructor as given, null
        /// included; this constructor does nothing else.
        /// </summary>
        public PharmacyMasterRepository(
            IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null)
            : base(illegalHttpStatusCodeBehavior)
        {
        }

        /// <summary>
        /// Fetches the pharmacy master list; it is the only call in this class whose path carries
        /// no Guid.
        /// </summary>
        public async Task<BffRestResult<PharmacyMasterGetListResponseDto>>
            GetPharmacyMasterListAsync(
                CancellationToken cx)
        {
            // Read calls pass only the token by name and leave the queries argument unset.
            return await this.GetJsonAsync<PharmacyMasterGetListResponseDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/masters/pharmacies",
                cancellationToken: cx);
        }

        /// <summary>
        /// Loads one pharmacy's settings with pharmacyId as the last path segment, so
        /// 3f2504e0-4f89-11d3-9a0c-0305e82c3301 gives
        /// .../pharmacies/3f2504e0-4f89-11d3-9a0c-0305e82c3301.
        /// </summary>
        public async Task<BffRestResult<PharmacySettingsLoadRestOutDto>>
            GetPharmacySettingsAsync(
                Guid pharmacyId,
                CancellationToken cx)
        {
            return await this.GetJsonAsync<PharmacySettingsLoadRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/masters/pharmacies/{pharmacyId}",
                cancellationToken: cx);
        }

        /// <summary>
        /// Uses the same path as GetPharmacySettingsAsync, and only the verb tells them apart: this
        /// one is a POST with req as the JSON body.
        /// </summary>
        public async Task<BffRestResult<PharmacySettingsSaveRestOutDto>>
            SavePharmacySettingsAsync(
                Guid pharmacyId,
                PharmacySettingsSaveRestInDto req,
                CancellationToken cx)
        {
            return await this.PostJsonAsync<PharmacySettingsSaveRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/masters/pharmacies/{pharmacyId}",
                req,
                cx);
        }

        /// <summary>
        /// Sends a GET to machines/settings/trigger/reFlesh under the pharmacy, with no request
        /// body even though the path is trigger-style.
        /// </summary>
        public async Task<BffRestResult<PackingMachineSettingsReFleshRestOutDto>>
            ReFleshPackingMachineSettingsAsync(
                Guid pharmacyId,
                CancellationToken cx)
        {
            return await this.GetJsonAsync<PackingMachineSettingsReFleshRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/masters/pharmacies/{pharmacyId}/machines/settings/trigger/reFlesh",
                cancellationToken: cx);
        }

        /// <summary>
        /// The three packaging-machine calls share the pharmacy prefix and differ in verb and last
        /// segment: create is POST, update is PUT and remove is DELETE, and each sends its request
        /// object as the body.
        /// </summary>
        public async Task<BffRestResult<PackagingMachineCreateRestOutDto>>
            PackagingMachineCreateAsync(
                Guid pharmacyId,
                PackagingMachineCreateRestInDto req,
                CancellationToken cx)
        {
            return await this.PostJsonAsync<PackagingMachineCreateRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/masters/pharmacies/{pharmacyId}/packagingMachines/settings/trigger/create",
                req,
                cx);
        }

        public async Task<BffRestResult<PackagingMachineUpdateRestOutDto>>
            PackagingMachineUpdateAsync(
                Guid pharmacyId,
                PackagingMachineUpdateRestInDto req,
                CancellationToken cx)
        {
            return await this.PutJsonAsync<PackagingMachineUpdateRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/masters/pharmacies/{pharmacyId}/packagingMachines/settings/trigger/update",
                req,
                cx);
        }

        public async Task<BffRestResult<PackagingMachineRemoveRestOutDto>>
            PackagingMachineRemoveAsync(
                Guid pharmacyId,
                PackagingMachineRemoveRestInDto req,
                CancellationToken cx)
        {
            // This DELETE carries a JSON body, and req reaches DeleteJsonAsync the same way it
            // reaches PostJsonAsync.
            return await this.DeleteJsonAsync<PackagingMachineRemoveRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/masters/pharmacies/{pharmacyId}/packagingMachines/settings/trigger/remove",
                req,
                cx);
        }

        /// <summary>
        /// The load path has no facility segment, but the matching save below needs both facilityId
        /// and pharmacyId, so a caller must hold the facility id before saving.
        /// </summary>
        public async Task<BffRestResult<PharmacyAllowFacilitySettingsLoadRestOutDto>>
            PharmacyAllocationFacilitySettingsLoadAsync(
                Guid pharmacyId,
                CancellationToken cx)
        {
            return await this.GetJsonAsync<PharmacyAllowFacilitySettingsLoadRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/masters/pharmacies/{pharmacyId}/facilityAllocations/trigger/load",
                cancellationToken: cx);
        }

        public async Task<BffRestResult<PharmacyAllowFacilitySettingsSaveRestOutDto>>
            PharmacyAllocationFacilitySettingsSaveAsync(
                Guid facilityId,
                Guid pharmacyId,
                PharmacyAllowFacilitySettingsSaveRestInDto req,
                CancellationToken cx)
        {
            // facilityId comes before pharmacyId in the path, as in the parameter list; swapping
            // the two Guid arguments still compiles but targets a different resource.
            return await this.PutJsonAsync<PharmacyAllowFacilitySettingsSaveRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/pharmacies/{pharmacyId}/facilityAllocations/trigger/save",
                req,
                cx);
        }

        /// <summary>
        /// Sends a GET to takingPoints/trigger/initialize keyed only by the facility.
        /// </summary>
        public async Task<BffRestResult<TakingPointMasterSettingsInitializeRestOutDto>>
            InitializeTakeTimingMastersSettingsAsync(
                Guid facilityId,
                CancellationToken cx)
        {
            return await this.GetJsonAsync<TakingPointMasterSettingsInitializeRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/takingPoints/trigger/initialize",
                cancellationToken: cx);
        }

        /// <summary>
        /// pharmacyFilter is optional. With a value it is sent as a query entry; without one the
        /// query dictionary stays null.
        /// </summary>
        public async Task<BffRestResult<TakingPointMasterSettingsLoadRestOutDto>>
            TakingPointMastersSettingsLoadAsync(
                Guid facilityId,
                Guid? pharmacyFilter,
                CancellationToken cx)
        {
            // Starting at null means a missing filter passes no dictionary at all rather than an
            // empty one.
            IDictionary<string, string> qs = null;

            if (pharmacyFilter.HasValue)
            {
                // Builds a single-entry dictionary whose key "pharmacyFilter" is the query name
                // put on the wire.
                qs = new Dictionary<string, string>
                {
                    ["pharmacyFilter"] = pharmacyFilter.Value.ToString()
                };
            }

            // queries is passed by name next to the token, and qs may still be null at this point.
            return await this.GetJsonAsync<TakingPointMasterSettingsLoadRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/takingPoints/trigger/load",
                cancellationToken: cx, queries: qs);
        }

        public async Task<BffRestResult<TakingPointMasterSettingsSaveRestOutDto>>
            TakingPointMasterSettingsSaveAsync(
                Guid facilityId,
                TakingPointMasterSettingsSaveRestInDto req,
                CancellationToken cx)
        {
            return await this.PutJsonAsync<TakingPointMasterSettingsSaveRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/takingPoints/trigger/save",
                req,
                cx);
        }

        /// <summary>
        /// Sends req as the body of one DELETE to the takingPoints/trigger/removes path.
        /// </summary>
        public async Task<BffRestResult<TakingPointMasterSettingsRemovesRestOutDto>>
            TakingPointMasterSettingsRemovesAsync(
                Guid facilityId,
                TakingPointMasterSettingsRemovesRestInDto req,
                CancellationToken cx)
        {
            return await this.DeleteJsonAsync<TakingPointMasterSettingsRemovesRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/takingPoints/trigger/removes",
                req,
                cx);
        }

        /// <summary>
        /// Sends a GET to takingPoints/trigger/createInitialize; the create call below posts to the
        /// sibling create segment under the same facility prefix.
        /// </summary>
        public async Task<BffRestResult<TakingPointCreateInitializeRestOutDto>>
            TakingPointCreateInitializeAsync(
                Guid facilityId,
                CancellationToken cx)
        {
            return await this.GetJsonAsync<TakingPointCreateInitializeRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/takingPoints/trigger/createInitialize",
                cancellationToken: cx);
        }

        public async Task<BffRestResult<TakingPointMasterCreateRestOutDto>>
            TakeTimingMastersCreateAsync(
                Guid facilityId,
                TakingPointMasterCreateRestInDto req,
                CancellationToken cx)
        {
            return await this.PostJsonAsync<TakingPointMasterCreateRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/takingPoints/trigger/create",
                req,
                cx);
        }

        /// <summary>
        /// CSV import and export use the takeTimings path segment, unlike the takingPoints segment
        /// of the neighbouring calls, even though the export's result type is named for taking
        /// points.
        /// </summary>
        public async Task<BffRestResult<TakeTimingMasterCsvImportRestOutDto>>
            ImportCsvAsync(
                Guid facilityId,
                TakeTimingMasterCsvImportRestInDto req,
                CancellationToken cx)
        {
            return await this.PostJsonAsync<TakeTimingMasterCsvImportRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/takeTimings/trigger/csv",
                req,
                cx);
        }

        public async Task<BffRestResult<TakingPointMasterExportRestOutDto>>
            ExportCsvAsync(
                Guid facilityId,
                CancellationToken cx)
        {
            return await this.GetJsonAsync<TakingPointMasterExportRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/takeTimings/trigger/export",
                cancellationToken: cx);
        }

        /// <summary>
        /// residentId travels as a query entry rather than a path segment, and because it is not
        /// nullable the dictionary is always built.
        /// </summary>
        public async Task<BffRestResult<ApprovedResidentSettingsLoadRev2RestOutDto>>
            ApprovedResidentSettingsLoadRev2Async(
                Guid facilityId,
                Guid residentId,
                CancellationToken cx)
        {
            var qs = new Dictionary<string, string>
            {
                ["residentId"] = residentId.ToString()
            };

            return await this.GetJsonAsync<ApprovedResidentSettingsLoadRev2RestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/approvedPharmacyResidents/settings/trigger/loadRev2",
                cancellationToken: cx, queries: qs);
        }

        public async Task<BffRestResult<ApprovedResidentSettingsSaveRev2RestOutDto>>
            ApprovedResidentSettingsSaveRev2Async(
                Guid facilityId,
                ApprovedResidentSettingsSaveRev2RestInDto req,
                CancellationToken cx)
        {
            return await this.PutJsonAsync<ApprovedResidentSettingsSaveRev2RestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/approvedPharmacyResidents/settings/trigger/saveRev2",
                req,
                cx);
        }

        /// <summary>
        /// Both ids are required and sent as query entries. The path ends in reFlesh, while the
        /// method name speaks of allocations.
        /// </summary>
        public async Task<BffRestResult<TakingPointCodeSettingsAllocationRestOutDto>>
            TakingPointCodeSettingsAllocationsAsync(
                Guid facilityId,
                Guid takingPointId,
                Guid pharmacyId,
                CancellationToken cx)
        {
            // Builds two entries; Guid.ToString gives the hyphenated 36-character form, so each
            // value is 36 characters long.
            var qs = new Dictionary<string, string>
            {
                ["takingPointId"] = takingPointId.ToString(),
                ["pharmacyId"]    = pharmacyId.ToString(),
            };

            return await this.GetJsonAsync<TakingPointCodeSettingsAllocationRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/takingPointCodes/settings/trigger/reFlesh",
                cancellationToken: cx, queries: qs);
        }

        /// <summary>
        /// Allocate, modified and deallocate use PUT, PUT and DELETE on sibling takingPointCodes
        /// paths, and each sends req as the body.
        /// </summary>
        public async Task<BffRestResult<TakingPointCodeSettingsAllocateRestOutDto>>
            TakingPointCodeSettingsAllocateAsync(
            Guid facilityId,
            TakingPointCodeSettingsAllocateRestInDto req,
            CancellationToken cx)
        {
            return await this.PutJsonAsync<TakingPointCodeSettingsAllocateRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/takingPointCodes/settings/trigger/allocate",
                req,
                cx);
        }

        public async Task<BffRestResult<TakingPointCodeSettingsModifiedRestOutDto>>
            TakingPointCodeSettingsModifiedAsync(
            Guid facilityId,
            TakingPointCodeSettingsModifiedRestInDto req,
            CancellationToken cx)
        {
            return await this.PutJsonAsync<TakingPointCodeSettingsModifiedRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/takingPointCodes/settings/trigger/modified",
                req,
                cx);
        }

        public async Task<BffRestResult<TakingPointCodeSettingsDeallocateRestOutDto>>
            TakingPointCodeSettingsDeallocateAsync(
            Guid facilityId,
            TakingPointCodeSettingsDeallocateRestInDto req,
            CancellationToken cx)
        {
            return await this.DeleteJsonAsync<TakingPointCodeSettingsDeallocateRestOutDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/takingPointCodes/settings/trigger/deallocate",
                req,
                cx);
        }
    }
}
