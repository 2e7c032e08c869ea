/*
 * Reads the resident and staff master lists of one facility. Each read is a plain GET through the
 * base class, with the facility ID in the path.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using WebService.Rest.Config;

namespace WebService.Rest.Repository
{
    public class CommonMasterRepository : BffBaseRestRepository, ICommonMasterRepository
    {
        #region constructor

        // ReSharper disable once UnusedMethodReturnValue.Global
        public CommonMasterRepository(IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null) : 
            base(illegalHttpStatusCodeBehavior)
        {}

        #endregion

        public async Task<BffRestResult<GetResidentMastersResponseDto>> GetResidentMastersAsync(Guid facilityId, CancellationToken cancellationToken)
        {
            // An interpolated Guid appears in its 36-character hyphenated lowercase form. No query
            // values or body are sent.
            string uri = $"Dosing/Front/PcApps/api/v1/pc/common/facilities/{facilityId}/masters/residents";
            return await GetJsonAsync<GetResidentMastersResponseDto>(uri, cancellationToken);
        }

        public async Task<BffRestResult<GetStaffMastersResponseDto>> GetStaffMastersAsync(Guid facilityId, CancellationToken cancellationToken)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/common/facilities/{facilityId}/masters/staffs";
            return await GetJsonAsync<GetStaffMastersResponseDto>(uri, cancellationToken);
        }
    }
}
