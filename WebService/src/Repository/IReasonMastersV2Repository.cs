/*
 * Declares four asynchronous operations on the V2 reason masters of a facility (load, create,
 * remove and change order), each returning a Task of BffRestResult.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    /// <summary>
    /// RemoveAsync is the only member that takes its target reasonId as a separate argument besides
    /// the request DTO, while create and order changes carry their data in the request alone.
    /// </summary>
    public interface IReasonMastersV2Repository
    {
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<ReasonMastersV2LoadRestOutDto>> LoadAsync(Guid facilityId, CancellationToken cx);
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<ReasonMastersV2CreateRestOutDto>> CreateAsync(Guid facilityId, ReasonMastersV2CreateRestInDto req, CancellationToken cx);
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<ReasonMastersV2RemoveRestOutDto>> RemoveAsync(Guid facilityId, Guid reasonId, ReasonMastersV2RemoveRestInDto req, CancellationToken cx);
        /// <exception cref="partial">401, 403で例外、404はデフォルトで例外</exception>
        Task<BffRestResult<ReasonMastersV2ChangeOrderRestOutDto>> ChangeOrderAsync(Guid facilityId, ReasonMastersV2ChangeOrderRestInDto req, CancellationToken cx);
    }
}
