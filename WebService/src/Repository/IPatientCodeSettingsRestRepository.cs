/*
 * Declares the two asynchronous patient code settings calls. Initialize loads the first display
 * data for one resident, given by facility id and resident row number. Save sends a request DTO
 * for a facility. Each wraps its response DTO in BffRestResult and takes a CancellationToken.
 */
using System;
using System.Threading.Tasks;
using WebService.Rest.Dto;
using Velnelin.Fukuyakkun.DataModels;
using System.Threading;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// Save takes no resident row number, so any resident the save applies to must be identified
    /// inside the request DTO.
    /// </summary>
    public interface IPatientCodeSettingsRestRepository
    {
        /// <summary>
        /// 　患者コード管理：初期表示情報問い合わせ
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="residentRowNo"></param>
        Task<BffRestResult<PatientCodeSettingsInitializeResponseDto>> PatientCodeSettingsInitializeAsync(Guid facilityId,
            long residentRowNo, CancellationToken cancellationToken);

        /// <summary>
        /// 　患者コード管理：保存
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        Task<BffRestResult<PatientCodeSettingsSaveResponseDto>> PatientCodeSettingsSaveAsync(Guid facilityId,
            PatientCodeSettingsSaveRequestDto req, CancellationToken cancellationToken);
    }
}
