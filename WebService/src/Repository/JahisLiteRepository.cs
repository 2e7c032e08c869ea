/*
 * Wraps the JAHIS Lite endpoints used for the residents of one facility. These cover looking up
 * residents, reading book histories, details and reports, and parsing, saving, removing and
 * allocating registered data. They also cover data mart searches for drug information. Each method
 * builds a relative path from its IDs, adds query values where the endpoint needs them, and calls
 * a base verb method. That method sends through the shared BFF client and reports failures to the
 * optional behavior. Reads use GET, parse uses POST, save and allocation use PUT, and remove uses
 * DELETE with a body.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PrescribeCommon.Jahis.Models;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using WebService.Rest.Config;

namespace WebService.Rest.Repository
{
    public class JahisLiteRepository : BffBaseRestRepository, IJahisLiteRepository
    {
        #region constructor

        // ReSharper disable once UnusedMethodReturnValue.Global
        public JahisLiteRepository(IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null) : 
            base(illegalHttpStatusCodeBehavior)
        {}

        #endregion

        #region JAHISマスタ

        /// <summary>
        /// 施設内居住者から該当居住者の情報取得
        /// </summary>
        public async Task<BffRestResult<JahisResidentRestOutDto>> ResidentLoadAsync(Guid facilityId, long residentRowNo, CancellationToken cx)
        {
            // The resident row number goes into the path as decimal digits, for example 42 gives
            // the segment residents/42.
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/jahis/lite/master/residents/{residentRowNo}";
            return await GetJsonAsync<JahisResidentRestOutDto>(uri, cx);
        }

        /// <summary>
        /// 施設内居住者から該当居住者の情報取得(アコーディオンQRで取得)
        /// </summary>
        public async Task<BffRestResult<JahisResidentByMedicationQrRestOutDto>> ResidentByMedicationQrAsync(Guid facilityId, string qr, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/jahis/lite/master/residentByMedicationQr";
            // The QR text is sent as a query value named qr, not in the path.
            var by = new System.Collections.Generic.Dictionary<string, string>
            {
                { "qr", qr }
            };
            return await GetJsonAsync<JahisResidentByMedicationQrRestOutDto>(uri, cx, by);
        }

        #endregion

        #region JAHIS手帳

        /// <summary>
        /// 指定された施設の手帳情報を取得
        /// </summary>
        public async Task<BffRestResult<JahisLiteHistoriesRestOutDto>> BookHistoriesLoadAsync(Guid facilityId, long residentRowNo, CancellationToken cx)
        {
            // Histories are addressed by resident only. The detail and report calls below add
            // jahisInfoRowNo as a further path segment.
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/jahis/lite/residents/{residentRowNo}/books/histories";
            return await GetJsonAsync<JahisLiteHistoriesRestOutDto>(uri, cx);
        }

        /// <summary>
        /// 指定された施設、手帳情報の詳細を取得
        /// </summary>
        public async Task<BffRestResult<JahisLiteRegisteredDataRestOutDto>> BookLoadAsync(Guid facilityId, long residentRowNo, long jahisInfoRowNo, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/jahis/lite/residents/{residentRowNo}/books/{jahisInfoRowNo}/data";
            // Uses the same path as the report call except for the last segment, data instead of
            // report.
            return await GetJsonAsync<JahisLiteRegisteredDataRestOutDto>(uri, cx);
        }

        /// <summary>
        /// JAHIS Lite 帳票取得
        /// </summary>
        public async Task<BffRestResult<JahisLiteBookReportRestOutDto>> ReportAsync(Guid facilityId, long residentRowNo, long jahisInfoRowNo, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/jahis/lite/residents/{residentRowNo}/books/{jahisInfoRowNo}/report";
            return await GetJsonAsync<JahisLiteBookReportRestOutDto>(uri, cx);
        }

        /// <summary>
        /// JAHIS Lite 薬剤効能効果読込要求
        /// </summary>
        public async Task<BffRestResult<JahisLiteEffectSummariesRestOutDto>> EffectSummariesAsync(Guid facilityId, JahisMedicineCodeType codeType, string code, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/jahis/lite/effectSummaries";
            // The code type is sent as its underlying integer, not its name: an enum member with
            // value 1 gives codeType=1.
            var by = new System.Collections.Generic.Dictionary<string, string>
            {
                { "codeType", ((int)codeType).ToString() },
                { "code", code }
            };
            return await GetJsonAsync<JahisLiteEffectSummariesRestOutDto>(uri, cx, by);
        }

        /// <summary>
        /// JAHIS Lite 内容解析要求
        /// </summary>
        public async Task<BffRestResult<JahisLiteParseRestOutDto>> ParseAsync(Guid facilityId, long residentRowNo, JahisLiteParseRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/jahis/lite/residents/{residentRowNo}/registered/parse";
            // Uses POST, while save and allocation use PUT, although all three share the
            // registered path prefix.
            return await PostJsonAsync<JahisLiteParseRestOutDto>(uri, req, cx);
        }

        /// <summary>
        /// JAHIS Lite 登録情報保存要求
        /// </summary>
        public async Task<BffRestResult<JahisLiteSaveRestOutDto>> SaveAsync(Guid facilityId, long residentRowNo, JahisLiteSaveRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/jahis/lite/residents/{residentRowNo}/registered/save";
            // Sends req as the PUT body. The resident row number in the path picks the resident.
            return await PutJsonAsync<JahisLiteSaveRestOutDto>(uri, req, cx);
        }

        /// <summary>
        /// JAHIS Lite 登録情報削除要求
        /// </summary>
        public async Task<BffRestResult<JahisLiteRemoveRestOutDto>> RemoveAsync(Guid facilityId, long residentRowNo, JahisLiteRemoveRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/jahis/lite/residents/{residentRowNo}/registered/remove";
            // DELETE with a body: req is sent as JSON, and the resident row number is in the path.
            return await DeleteJsonAsync<JahisLiteRemoveRestOutDto>(uri, req, cx);
        }

        /// <summary>
        /// JAHIS Lite 登録情報割当保存要求
        /// </summary>
        public async Task<BffRestResult<JahisLiteSaveAllocationRestOutDto>> SaveAllocationAsync(Guid facilityId, long residentRowNo, JahisLiteSaveAllocationRestInDto req, CancellationToken cx)
        {
            string uri = $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/jahis/lite/residents/{residentRowNo}/registered/saveAllocation";
            // Same path prefix as save, ending in saveAllocation, and also sent as PUT.
            return await PutJsonAsync<JahisLiteSaveAllocationRestOutDto>(uri, req, cx);
        }

        /// <summary>
        /// JAHIS Lite データマート薬剤情報取得要求
        /// </summary>
        public async Task<BffRestResult<JahisDataMartDrugInfoRestOutDto>> DataMartDrugInfoAsync(DataMartDrugInfoType type, string code, CancellationToken cx)
        {
            // Not tied to a facility: no facility ID is sent, unlike every other method here.
            var by = new System.Collections.Generic.Dictionary<string, string>
            {
                { "type", ((int)type).ToString() },
                { "code", code }
            };
            // The path is given inline. type is sent as its integer value next to the code.
            return await GetJsonAsync<JahisDataMartDrugInfoRestOutDto>("Dosing/Front/PcApps/api/v1/pc/dataMart/drugInfo", cx, by);
        }

        /// <summary>
        /// JAHIS Lite データマート薬剤検索要求
        /// </summary>
        public async Task<BffRestResult<JahisDataMartDrugSearchRestOutDto>> DataMartDrugSearchAsync(DataMartDrugSearchType type, string keyword, CancellationToken cx)
        {
            var by = new System.Collections.Generic.Dictionary<string, string>
            {
                { "type", ((int)type).ToString() },
                { "keyword", keyword }
            };
            // Same form as the drug-info call, with keyword in place of code.
            return await GetJsonAsync<JahisDataMartDrugSearchRestOutDto>("Dosing/Front/PcApps/api/v1/pc/dataMart/drugSearch", cx, by);
        }

        #endregion
    }
}
