// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The patient codes (利用者コード) by which each pharmacy's packing machine knows a resident
// (PatientCodeSettingsRestRepository); the plan screen's QR labels carry them (printPatientCodes).
using System;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>One item per machine of the pharmacies the facility's taking points belong to, with the resident's code there.</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/patientCodes/settings/initialize")]
        private PatientCodeSettingsInitializeResponseDto PatientCodeSettingsInitialize(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinResidentPharmacyIdFormIsRead);
            long.TryParse(request.Query["resident_row_no"], out var residentRowNo);
            var resident = ResidentOfRowNo(facility, residentRowNo);
            if (resident == null)
            {
                return new PatientCodeSettingsInitializeResponseDto { IsSuccess = false, Message = "入居者が見つかりません。最新の情報を表示してください。", Items = Array.Empty<PatientCodeSettingsInitializeResponseDto.PatientCodeSettingItem>() };
            }
            var pharmacyIds = _store.TakingPoints.Where(t => t.FacilityId == facility.FacilityId).Select(t => t.PharmacyId).Distinct().ToArray();
            return new PatientCodeSettingsInitializeResponseDto
            {
                IsSuccess = true,
                Message = string.Empty,
                CanEdit = HasPermission(request, PermissionIds.WinResidentPharmacyIdFormWrite),
                Items = _store.Pharmacies
                    .Where(p => p.IsAlive && pharmacyIds.Contains(p.PharmacyId))
                    .OrderBy(p => p.Order)
                    .SelectMany(p => p.Machines.Select(m => new { Pharmacy = p, Machine = m, Code = _store.PatientCodes.SingleOrDefault(c => c.ResidentId == resident.ResidentId && c.PharmacyId == p.PharmacyId && c.MachineCode == m.MachineCode) }))
                    .Select(x => new PatientCodeSettingsInitializeResponseDto.PatientCodeSettingItem
                    {
                        AllocationRowNo = x.Code?.RowNo,
                        PatientCode = x.Code?.Code ?? string.Empty,
                        PharmacyRowNo = x.Pharmacy.RowNo,
                        PharmacyName = x.Pharmacy.PharmacyName,
                        PharmacyCode = x.Pharmacy.PharmacyCode,
                        PackingMachineRowNo = x.Machine.RowNo,
                        MachineCode = x.Machine.MachineCode,
                    })
                    .ToArray(),
            };
        }

        /// <summary>
        /// Sets the resident's code of each item's pharmacy and machine; an empty code removes it. A
        /// code another resident has there is refused and nothing is stored.
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/masters/patientCodes/settings/save")]
        private PatientCodeSettingsSaveResponseDto PatientCodeSettingsSave(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinResidentPharmacyIdFormWrite);
            var req = request.Body<PatientCodeSettingsSaveRequestDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var resident = ResidentOfRowNo(facility, req.ResidentRowNo);
            if (resident == null)
            {
                return new PatientCodeSettingsSaveResponseDto(false, "入居者が見つかりません。最新の情報を表示してください。");
            }
            var items = (req.Items ?? Array.Empty<PatientCodeSettingsSaveRequestDto.SaveItem>())
                .Select(i => new { Item = i, Pharmacy = _store.Pharmacies.SingleOrDefault(p => p.RowNo == i.PharmacyRowNo && p.IsAlive) })
                .ToArray();
            if (items.Any(x => x.Pharmacy == null || !x.Pharmacy.Machines.Any(m => m.MachineCode == x.Item.MachineCode)))
            {
                return new PatientCodeSettingsSaveResponseDto(false, "薬局または分包機が見つかりません。");
            }
            var taken = items.FirstOrDefault(x => !string.IsNullOrEmpty(x.Item.PatientCode)
                && _store.PatientCodes.Any(c => c.ResidentId != resident.ResidentId && c.PharmacyId == x.Pharmacy.PharmacyId && c.MachineCode == x.Item.MachineCode && c.Code == x.Item.PatientCode));
            if (taken != null)
            {
                return new PatientCodeSettingsSaveResponseDto(false, $"利用者コード[{taken.Item.PatientCode}]は他の入居者に設定されています。");
            }

            foreach (var x in items)
            {
                _store.PatientCodes.RemoveAll(c => c.ResidentId == resident.ResidentId && c.PharmacyId == x.Pharmacy.PharmacyId && c.MachineCode == x.Item.MachineCode);
                if (!string.IsNullOrEmpty(x.Item.PatientCode))
                {
                    _store.PatientCodes.Add(new PatientCode
                    {
                        RowNo = _store.PatientCodes.Select(c => c.RowNo).DefaultIfEmpty(0).Max() + 1,
                        ResidentId = resident.ResidentId,
                        PharmacyId = x.Pharmacy.PharmacyId,
                        MachineCode = x.Item.MachineCode,
                        Code = x.Item.PatientCode,
                    });
                }
            }
            return new PatientCodeSettingsSaveResponseDto(true, string.Empty);
        }
    }
}
