/*
    APIのSharedメソッド向けの「永続層」のインターフェース。あちこちで使われる。

*/

using System;
using System.Threading;
using System.Threading.Tasks;
using WebService.Rest.Dto;

namespace WebService.Rest.Repository
{
    public interface ISharedRepository
    {
        /// <summary>
        /// qr carries the code text as a string, patientCodeOnly and ignorePlanDate are independent
        /// flags sent with it, and facilityId scopes the parse.
        /// </summary>
        Task<BffRestResult<MedicationQrParseRestOutDto>> MedicationQrParseAsync(Guid facilityId, string qr, bool patientCodeOnly, bool ignorePlanDate, CancellationToken cx);
    }
}
