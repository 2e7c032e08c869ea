using System;
using System.Threading.Tasks;
using WebService.Rest.Dto;
using Velnelin.Fukuyakkun.DataModels;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// クライアント共通マスター処理用リポジトリ
    /// </summary>
    public interface ICommonMasterRepository
    {
        /// <summary>
        /// 入所者マスターを取得します
        /// </summary>
        /// <param name="facilityId"></param>
        Task<BffRestResult<GetResidentMastersResponseDto>> GetResidentMastersAsync(Guid facilityId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// 職員マスターを取得します
        /// </summary>
        /// <param name="facilityId"></param>
        Task<BffRestResult<GetStaffMastersResponseDto>> GetStaffMastersAsync(Guid facilityId, System.Threading.CancellationToken cancellationToken);
    }
}
