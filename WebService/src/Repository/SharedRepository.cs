/*
 * Parses a medication QR string for one facility by sending it to the shared parse endpoint as a
 * GET query and returning the base helper's wrapped result.
 */
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    public class SharedRepository : BffBaseRestRepository, ISharedRepository
    {
        public SharedRepository(Config.IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null)
            : base(illegalHttpStatusCodeBehavior)
        {
            
        }
        
        /// <summary>
        /// 薬QR未発行検索
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="qr"></param>
        /// <param name="patientCodeOnly"></param>
        /// <param name="ignorePlanDate"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        public async Task<BffRestResult<MedicationQrParseRestOutDto>> MedicationQrParseAsync(Guid facilityId, 
            string qr, bool patientCodeOnly, bool ignorePlanDate, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/shared/medicationQrParse";
            // The raw QR text is placed in the query as given, and both flags become "True" or
            // "False" through bool.ToString; a null qr is stored as a null value, since Dictionary
            // allows null values.
            Dictionary<string, string> query = new Dictionary<string, string>()
            {
                { "qr", qr },
                { "patientCodeOnly", patientCodeOnly.ToString() },
                { "ignorePlanDate", ignorePlanDate.ToString() }
            };
            
            return await GetJsonAsync<MedicationQrParseRestOutDto>(uri, cx, query);
        }
    }
}
