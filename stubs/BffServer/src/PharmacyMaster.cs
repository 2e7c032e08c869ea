// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The routes of the pharmacy master screen (PharmacyMasterRepository): the pharmacies of the
// account's tenant, their settings, and their packaging machines.
using System;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.DataModels.WebMethodDto;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>The tenant's pharmacies in their order.</summary>
        [Route("GET", Api + "facilities/masters/pharmacies")]
        private PharmacyMasterGetListResponseDto GetPharmacyMasterList(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinPharmacyBaseMasterFormIsRead);
            return new PharmacyMasterGetListResponseDto
            {
                Pharmacies = _store.Pharmacies
                    .Where(p => p.IsAlive && p.TenantId == request.Account.TenantId)
                    .OrderBy(p => p.Order).ThenBy(p => p.RowNo)
                    .Select(p => new PharmacyMasterGetListResponseDto.PharmacyRestDtoItem
                    {
                        PharmacyRowNo = p.RowNo,
                        PharmacyId = p.PharmacyId,
                        PharmacyCode = p.PharmacyCode,
                        PharmacyName = p.PharmacyName,
                        UpdateAt = p.UpdateAt,
                        IsAlive = p.IsAlive,
                        ProofitLink = p.ProofitLink,
                        Order = p.Order,
                        Virtual = p.Virtual,
                    })
                    .ToArray(),
                CanRegister = HasPermission(request, PermissionIds.WinPharmacyBaseMasterFormIsWrite),
                CanEditOrRemove = HasPermission(request, PermissionIds.WinPharmacyBaseMasterFormIsWrite),
            };
        }

        [Route("GET", Api + "facilities/masters/pharmacies/{pharmacyId}")]
        private PharmacySettingsLoadRestOutDto GetPharmacySettings(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinPharmacyBaseMasterFormIsRead);
            var p = TenantPharmacy(request);
            return new PharmacySettingsLoadRestOutDto
            {
                IsSuccess = true,
                RowNo = p.RowNo,
                PharmacyId = p.PharmacyId,
                PharmacyCode = p.PharmacyCode,
                PharmacyName = p.PharmacyName,
                UpdateDate = p.UpdateAt,
                ProofitLink = p.ProofitLink,
            };
        }

        /// <summary>
        /// Creates (the path's id is then not looked at), updates or removes a pharmacy. A code and a
        /// name are needed, and a code is one pharmacy's only.
        /// </summary>
        [Route("POST", Api + "facilities/masters/pharmacies/{pharmacyId}")]
        private PharmacySettingsSaveRestOutDto SavePharmacySettings(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinPharmacyBaseMasterFormIsWrite);
            var req = request.Body<PharmacySettingsSaveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var target = req.SaveKind == SaveKind.Create ? null : TenantPharmacy(request);

            if (req.SaveKind == SaveKind.Remove)
            {
                target.IsAlive = false;
                target.UpdateAt = DateTime.Now;
                return new PharmacySettingsSaveRestOutDto { IsSuccess = true, RowNo = target.RowNo, PharmacyId = target.PharmacyId };
            }
            if (req.SaveKind != SaveKind.Create && req.SaveKind != SaveKind.Update)
            {
                throw new BffException(HttpStatusCode.BadRequest);
            }
            if (string.IsNullOrWhiteSpace(req.PharmacyCode) || string.IsNullOrWhiteSpace(req.PharmacyName))
            {
                return new PharmacySettingsSaveRestOutDto { IsSuccess = false, UserMessage = "薬局コードと薬局名を入力してください。" };
            }
            if (_store.Pharmacies.Any(p => p.IsAlive && p.TenantId == request.Account.TenantId && p != target && p.PharmacyCode == req.PharmacyCode.Trim()))
            {
                return new PharmacySettingsSaveRestOutDto { IsSuccess = false, UserMessage = $"薬局コード[{req.PharmacyCode.Trim()}]は既に使われています。" };
            }

            if (target == null)
            {
                target = new Pharmacy
                {
                    RowNo = _store.Pharmacies.Select(p => p.RowNo).DefaultIfEmpty(0).Max() + 1,
                    PharmacyId = Guid.NewGuid(),
                    TenantId = request.Account.TenantId,
                    Order = _store.Pharmacies.Select(p => p.Order).DefaultIfEmpty(0).Max() + 1,
                };
                _store.Pharmacies.Add(target);
            }
            target.PharmacyCode = req.PharmacyCode.Trim();
            target.PharmacyName = req.PharmacyName.Trim();
            target.UpdateAt = DateTime.Now;
            return new PharmacySettingsSaveRestOutDto { IsSuccess = true, RowNo = target.RowNo, PharmacyId = target.PharmacyId };
        }

        [Route("GET", Api + "facilities/masters/pharmacies/{pharmacyId}/machines/settings/trigger/reFlesh")]
        private PackingMachineSettingsReFleshRestOutDto ReFleshPackingMachineSettings(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinPharmacyPackingMachineIdFormIsRead);
            var p = TenantPharmacy(request);
            return new PackingMachineSettingsReFleshRestOutDto
            {
                CanSave = HasPermission(request, PermissionIds.WinPharmacyPackingMachineIdFormIsWrite),
                Machines = p.Machines
                    .OrderBy(m => m.RowNo)
                    .Select(m => new PackingMachineSettingsReFleshRestOutDto.PackingMachineSettingsReFleshItem
                    {
                        RowNo = m.RowNo,
                        MachineId = m.MachineId,
                        MachineCode = m.MachineCode,
                        Lock = m.Lock,
                        Remarks = m.Remarks,
                        ProofitMachineId = m.ProofitMachineId,
                    })
                    .ToArray(),
            };
        }

        [Route("POST", Api + "facilities/masters/pharmacies/{pharmacyId}/packagingMachines/settings/trigger/create")]
        private PackagingMachineCreateRestOutDto PackagingMachineCreate(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinPharmacyPackingMachineIdFormIsWrite);
            var p = TenantPharmacy(request);
            var req = request.Body<PackagingMachineCreateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var refused = CheckMachineCode(p, null, req.MachineCode);
            if (refused != null)
            {
                return new PackagingMachineCreateRestOutDto(false, refused);
            }
            p.Machines.Add(new PackagingMachine
            {
                RowNo = _store.Pharmacies.SelectMany(x => x.Machines).Select(m => m.RowNo).DefaultIfEmpty(0).Max() + 1,
                MachineId = Guid.NewGuid(),
                MachineCode = req.MachineCode.Trim(),
                Remarks = req.Remarks,
            });
            return new PackagingMachineCreateRestOutDto(true, null);
        }

        [Route("PUT", Api + "facilities/masters/pharmacies/{pharmacyId}/packagingMachines/settings/trigger/update")]
        private PackagingMachineUpdateRestOutDto PackagingMachineUpdate(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinPharmacyPackingMachineIdFormIsWrite);
            var p = TenantPharmacy(request);
            var req = request.Body<PackagingMachineUpdateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var machine = p.Machines.SingleOrDefault(m => m.MachineId == req.MachineId);
            if (machine == null)
            {
                return new PackagingMachineUpdateRestOutDto(false, "分包機が見つかりません。");
            }
            var refused = CheckMachineCode(p, machine, req.MachineCode);
            if (refused != null)
            {
                return new PackagingMachineUpdateRestOutDto(false, refused);
            }
            machine.MachineCode = req.MachineCode.Trim();
            machine.Remarks = req.Remarks;
            return new PackagingMachineUpdateRestOutDto(true, null);
        }

        /// <summary>Removes a machine and the taking point codes it prints; one that is locked (in use) stays.</summary>
        [Route("DELETE", Api + "facilities/masters/pharmacies/{pharmacyId}/packagingMachines/settings/trigger/remove")]
        private PackagingMachineRemoveRestOutDto PackagingMachineRemove(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinPharmacyPackingMachineIdFormIsWrite);
            var p = TenantPharmacy(request);
            var req = request.Body<PackagingMachineRemoveRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var machine = p.Machines.SingleOrDefault(m => m.MachineId == req.MachineId);
            if (machine == null)
            {
                return new PackagingMachineRemoveRestOutDto(false, "分包機が見つかりません。");
            }
            if (machine.Lock)
            {
                return new PackagingMachineRemoveRestOutDto(false, $"分包機[{machine.MachineCode}]は使用中のため削除できません。");
            }
            p.Machines.Remove(machine);
            _store.TakingPointCodes.RemoveAll(c => c.MachineId == machine.MachineId);
            return new PackagingMachineRemoveRestOutDto(true, null);
        }

        /// <summary>The path's pharmacy, of the account's tenant and not removed; else 404.</summary>
        private Pharmacy TenantPharmacy(BffRequest request)
        {
            var p = _store.FindPharmacy(PathGuid(request, "pharmacyId"));
            if (p == null || p.TenantId != request.Account.TenantId)
            {
                throw new BffException(HttpStatusCode.NotFound, "薬局が見つかりません。");
            }
            return p;
        }

        /// <summary>Why a machine code can't be stored (empty, or another machine's of the pharmacy); null when it can.</summary>
        private static string CheckMachineCode(Pharmacy pharmacy, PackagingMachine self, string code)
        {
            if (string.IsNullOrWhiteSpace(code))
            {
                return "分包機コードを入力してください。";
            }
            if (pharmacy.Machines.Any(m => m != self && m.MachineCode == code.Trim()))
            {
                return $"分包機コード[{code.Trim()}]は既に登録されています。";
            }
            return null;
        }
    }
}
