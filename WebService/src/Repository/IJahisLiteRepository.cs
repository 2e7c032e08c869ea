using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;
using Velnelin.Fukuyakkun.DataModels;
using PrescribeCommon.Jahis.Models;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// JAHIS Lite 　薬歴セットアップから利用する操作
    /// </summary>
    public interface IJahisLiteRepository
    {
        /// <summary>
        /// 指定した入所者の情報を取得する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="residentRowNo"></param>
        Task<BffRestResult<JahisResidentRestOutDto>> ResidentLoadAsync(Guid facilityId, long residentRowNo, CancellationToken cx);

        /// <summary>
        /// 入所者の投薬QRから、その入所者情報を特定する機能
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="qr"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<JahisResidentByMedicationQrRestOutDto>> ResidentByMedicationQrAsync(Guid facilityId, string qr, CancellationToken cx);


        /// <summary>
        /// 指定した利用者に対応するJAHISLite一覧を読み込む
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="residentRowNo"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<JahisLiteHistoriesRestOutDto>> BookHistoriesLoadAsync(Guid facilityId, long residentRowNo, CancellationToken cx);

        /// <summary>
        /// 指定した薬歴情報を読み込む
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="residentRowNo"></param>
        /// <param name="jahisInfoRowNo"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<JahisLiteRegisteredDataRestOutDto>> BookLoadAsync(Guid facilityId, long residentRowNo, long jahisInfoRowNo, CancellationToken cx);

        /// <summary>
        /// 指定した薬歴情報のレポートを作成する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="residentRowNo"></param>
        /// <param name="jahisInfoRowNo"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<JahisLiteBookReportRestOutDto>> ReportAsync(Guid facilityId, long residentRowNo, long jahisInfoRowNo, CancellationToken cx);

        /// <summary>
        /// 効能別作用要約を取得する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="codeType"></param>
        /// <param name="code"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        Task<BffRestResult<JahisLiteEffectSummariesRestOutDto>> EffectSummariesAsync(Guid facilityId, JahisMedicineCodeType codeType, string code, CancellationToken cx);

        /// <summary>
        /// 保存前の仮状態のうち、データの解析を行う
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="residentRowNo"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        Task<BffRestResult<JahisLiteParseRestOutDto>> ParseAsync(Guid facilityId, long residentRowNo, JahisLiteParseRestInDto req, CancellationToken cx);

        /// <summary>
        /// 保存前の仮状態を保存する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="residentRowNo"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        Task<BffRestResult<JahisLiteSaveRestOutDto>> SaveAsync(Guid facilityId, long residentRowNo, JahisLiteSaveRestInDto req, CancellationToken cx);

        /// <summary>
        /// データを削除する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="residentRowNo"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<JahisLiteRemoveRestOutDto>> RemoveAsync(Guid facilityId, long residentRowNo, JahisLiteRemoveRestInDto req, CancellationToken cx);

        /// <summary>
        /// 割り当て情報を保存する
        /// </summary>
        /// <param name="facilityId"></param>
        /// <param name="residentRowNo"></param>
        /// <param name="req"></param>
        /// <param name="cx"></param>
        Task<BffRestResult<JahisLiteSaveAllocationRestOutDto>> SaveAllocationAsync(Guid facilityId, long residentRowNo, JahisLiteSaveAllocationRestInDto req, CancellationToken cx);

        /// <summary>
        /// データマートから、薬品コードで薬剤名称などの情報を取得する
        /// </summary>
        /// <param name="type"></param>
        /// <param name="code"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        Task<BffRestResult<JahisDataMartDrugInfoRestOutDto>> DataMartDrugInfoAsync(DataMartDrugInfoType type, string code, CancellationToken cx);

        /// <summary>
        /// 　データマートから薬剤を検索する
        /// </summary>
        /// <param name="type"></param>
        /// <param name="keyword"></param>
        /// <param name="cx"></param>
        /// <returns></returns>
        Task<BffRestResult<JahisDataMartDrugSearchRestOutDto>> DataMartDrugSearchAsync(DataMartDrugSearchType type, string keyword, CancellationToken cx);
    }
}
