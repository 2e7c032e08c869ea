/*
 * Reads and saves a resident's patient-code settings for one facility. Initialization is a GET
 * whose resident row number goes in the query, and saving is a POST of the caller's request DTO;
 * both return the base helper's wrapped result without inspecting it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// 患者コード設定に関する内部 REST API リポジトリ
    /// </summary>
    public class PatientCodeSettingsRestRepository : BffBaseRestRepository, IPatientCodeSettingsRestRepository
    {
        /// <summary>
        /// The optional status-code behavior goes straight to the base class, with null as the
        /// default.
        /// </summary>
        public PatientCodeSettingsRestRepository(Config.IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null) : base(illegalHttpStatusCodeBehavior)
        {
        }
        
        /// <summary>
        /// 患者コードマスタ初期化
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="residentRowNo">入居者番号</param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BffRestResult<PatientCodeSettingsInitializeResponseDto>> PatientCodeSettingsInitializeAsync(Guid facilityId, long residentRowNo, CancellationToken cancellationToken)
        {
            var uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/patientCodes/settings/initialize";
            // The row number is sent in the query under resident_row_no rather than in the path,
            // so 42 is sent as the string "42".
            var query = new Dictionary<string, string>() { { "resident_row_no", residentRowNo.ToString() } };
            
            return await GetJsonAsync<PatientCodeSettingsInitializeResponseDto>(uri, cancellationToken, query);
        }
        
        /// <summary>
        /// 患者コードマスタ情報 保存
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="req"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<BffRestResult<PatientCodeSettingsSaveResponseDto>> PatientCodeSettingsSaveAsync(Guid facilityId, PatientCodeSettingsSaveRequestDto req, CancellationToken cancellationToken)
        {
            var uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/masters/patientCodes/settings/save";
            
            // The DTO is posted unchanged; the facility scoping comes from the path only.
            return await PostJsonAsync<PatientCodeSettingsSaveResponseDto>(uri, req, cancellationToken);
        }
    }
}
