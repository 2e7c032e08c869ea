// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The medication QR codes the program prints on its labels (PlanManagerLogic.CreateQrPrintData:
// "kind,pharmacy code,machine,patient code,plan date yyyyMMdd,dosing kind code"), read back by
// SharedRepository.MedicationQrParseAsync and by the JAHIS lite register screen's resident search.
using System;
using System.Globalization;
using System.Linq;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        [Route("GET", Api + "facilities/{facilityId}/shared/medicationQrParse")]
        private MedicationQrParseRestOutDto MedicationQrParse(BffRequest request)
        {
            ApprovedFacility(request);
            bool.TryParse(request.Query["patientCodeOnly"], out var patientCodeOnly);
            bool.TryParse(request.Query["ignorePlanDate"], out var ignorePlanDate);
            return ParseMedicationQr(request.Query["qr"], patientCodeOnly, ignorePlanDate);
        }

        /// <summary>
        /// The resident of the facility a medication QR names: kind 4 carries the resident's own code
        /// (LocalId); no resident is known by a pharmacy's patient code (kind 3) here, so that gives null.
        /// </summary>
        private Resident ResidentOfMedicationQr(Facility facility, MedicationQrParseRestOutDto qr)
        {
            return qr.IsVelnelinPatientCode
                ? _store.Residents.FirstOrDefault(r => r.FacilityId == facility.FacilityId && r.IsAlive && r.LocalId == qr.FormattedPatientCode)
                : null;
        }

        /// <summary>
        /// Splits the QR into its six fields. Only the patient code is needed with patientCodeOnly;
        /// otherwise the plan date (unless ignorePlanDate) and the dosing kind code must be valid too.
        /// </summary>
        internal static MedicationQrParseRestOutDto ParseMedicationQr(string qr, bool patientCodeOnly, bool ignorePlanDate)
        {
            var result = new MedicationQrParseRestOutDto { RawQr = qr, IsIgnorePlanDateOption = ignorePlanDate };
            var fields = (qr ?? string.Empty).Trim().Split(',');
            if (fields.Length != 6 || (fields[0] != "3" && fields[0] != "4"))
            {
                result.FailedReason = "服薬QRコードの形式ではありません。";
                return result;
            }

            result.IsVelnelinPatientCode = fields[0] == "4";
            result.PharmacyCodeRaw = fields[1];
            result.FormattedPharmacyCode = fields[1].Trim();
            result.MachineCodeRaw = fields[2];
            result.FormattedMachine = fields[2].Trim();
            result.PatientCodeRaw = fields[3];
            result.FormattedPatientCode = fields[3].Trim();
            result.PlanDateRaw = fields[4];
            result.CodeRaw = fields[5];
            if (result.FormattedPatientCode.Length == 0)
            {
                result.FailedReason = "服薬QRコードに患者コードがありません。";
                return result;
            }

            if (!patientCodeOnly)
            {
                if (DateTime.TryParseExact(fields[4], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var planDate))
                {
                    result.FormattedPlanDate = planDate;
                    result.IsIgnorePlanDate9999 = planDate.Year == 9999;
                }
                else if (!ignorePlanDate)
                {
                    result.FailedReason = "服薬QRコードの予定日が正しくありません。";
                    return result;
                }

                if (!int.TryParse(fields[5], out var code))
                {
                    result.FailedReason = "服薬QRコードの服用区分コードが正しくありません。";
                    return result;
                }
                result.CodeIntValue = code;
            }

            result.IsSuccess = true;
            return result;
        }
    }
}
