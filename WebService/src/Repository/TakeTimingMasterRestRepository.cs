/*
 * Posts a medication QR label sheet request for a facility to plans/medicationQr/labelSheet/create
 * through the inherited JSON helper and returns its BffRestResult unchanged.
 */
namespace WebService.Rest.Repository
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using WebService.Rest.Config;
    using WebService.Rest.Dto;

    public class TakeTimingMasterRestRepository : BffBaseRestRepository,
        ITakeTimingMasterRestRepository
    {
        /// <summary>
        /// Passes the optional status-code behavior, null by default, straight to the base
        /// constructor.
        /// </summary>
        public TakeTimingMasterRestRepository(
            IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior = null)
            : base(illegalHttpStatusCodeBehavior)
        {
        }

        public async Task<BffRestResult<MedicationQrLabelSheetCreateResponseDto>> CreateMedicationQrLabelSheetAsync(
            Guid facilityId,
            MedicationQrLabelSheetCreateRequestDto req,
            CancellationToken cx)
        {
            return await this.PostJsonAsync<MedicationQrLabelSheetCreateResponseDto>(
                $"Dosing/Front/PcApps/api/v1/pc/facilities/{facilityId}/plans/medicationQr/labelSheet/create",
                req,
                cx);
        }
    }
}
