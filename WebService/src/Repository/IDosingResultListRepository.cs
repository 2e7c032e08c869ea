using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;
using Velnelin.Fukuyakkun.DataModels;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// 画面：服用結果一覧　HTTP呼出し定義
    /// </summary>
    public interface IDosingResultListRepository
    {
        #region HTTP呼出し定義
        /// <summary>
        /// 起動時の初期化情報を取得する
        /// </summary>
        Task<BffRestResult<DosingResultListInitializeRestOutDto>> InitializeAsync(CancellationToken cancellationToken);
        #endregion
        #region HTTP呼出し定義
        /// <summary>
        /// 診断用に服用のQR読取り情報を取得する
        /// </summary>
        Task<BffRestResult<DiagnosticsReadQrResponseDto>> GetDiagnosticsReadQrhAsync(Guid facilityId, Guid dosingId, CancellationToken cancellationToken);
        #endregion
        #region HTTP呼出し定義
        /// <summary>
        /// 条件から検索する
        /// </summary>
        /// <param name="req"></param>
        /// <param name="cancellationToken"></param>
        Task<BffRestResult<LegacySearchResponseDto>> GetLegacySearchAsync(LegacySearchParameterDto req, CancellationToken cancellationToken);
        #endregion
        #region HTTP呼出し定義
        /// <summary>
        ///  服用箇所の一覧を取得する
        /// </summary>
        /// <param name="areaCode"></param>
        /// <param name="facilityCode"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<BffRestResult<TakingPointSearchListRestOutDto>> TakingPointSearchListAsync(
            int areaCode, int facilityCode, CancellationToken cancellationToken);
        #endregion
    }
}
