/*
 * Declares a single asynchronous, facility-scoped call that takes a label-sheet request DTO and
 * returns a BffRestResult-wrapped response.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json;

using Velnelin.Http;
using WebService.Rest.Dto;
using Common;

namespace WebService.Rest.Repository
{
    public interface ITakeTimingMasterRestRepository
    {
        Task<BffRestResult<MedicationQrLabelSheetCreateResponseDto>> CreateMedicationQrLabelSheetAsync(Guid facilityId, MedicationQrLabelSheetCreateRequestDto req, CancellationToken cx);
    }
}
