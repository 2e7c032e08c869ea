// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// FDS linkage (FdsRestRepository): a facility's FDS link settings, and the matching, first sync and
// sync of the residents and staff that the program read from the FDS service (stubs/FdsServer) and
// sends here as FdsApiDataSet (the DataSet's JSON, AES-encrypted, gzipped, base64).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.V1.Shared.Enums;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class Store
    {
        /// <summary>The FDS link settings of the facilities that link to FDS (CareNoteOption Fds).</summary>
        public List<FdsFacilitySetting> FdsFacilitySettings { get; set; } = new List<FdsFacilitySetting>();

        public FdsFacilitySetting FdsSettingOf(Facility facility)
        {
            return facility.CareNoteOption.IsFds() ? FdsFacilitySettings.SingleOrDefault(s => s.FacilityId == facility.FacilityId) : null;
        }
    }

    internal sealed class FdsFacilitySetting
    {
        public Guid FacilityId { get; set; }

        /// <summary>The FDS user id the program reads FDS with (custID).</summary>
        public string UserId { get; set; }

        public string CorpCd { get; set; }

        public string OfficeCd { get; set; }

        public string BlockCd { get; set; }

        public string SubCd { get; set; }

        public string UnitCd { get; set; }

        public DateTimeOffset UpdateJst { get; set; }

        /// <summary>When the residents were last synced; null until the first sync.</summary>
        public DateTimeOffset? LastSyncResident { get; set; }

        public DateTimeOffset? LastSyncStaff { get; set; }

        /// <summary>The FDS resident code (daiCd) of each linked resident, to its row no.</summary>
        public Dictionary<string, long> ResidentLinks { get; set; } = new Dictionary<string, long>();

        /// <summary>The FDS staff code (stfCd) of each linked staff member, to its row no.</summary>
        public Dictionary<string, long> StaffLinks { get; set; } = new Dictionary<string, long>();

        /// <summary>The FDS jobs (jobCd to name) of the last job sync.</summary>
        public Dictionary<string, string> Jobs { get; set; } = new Dictionary<string, string>();

        /// <summary>The FDS job code of each staff member (row no) synced before the job sync knew it (the first sync).</summary>
        public Dictionary<long, string> PendingStaffJobs { get; set; } = new Dictionary<long, string>();
    }

    internal sealed partial class BffServer
    {
        /// <summary>The facility's FDS link settings; no settings (or no FDS linkage) answers null.</summary>
        [Route("GET", Api + "facilities/{facilityId}/fds/settings")]
        private FdsFacilitySettingsRestOutDto FdsSettings(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinFdsSettingsIsRead);
            var setting = _store.FdsSettingOf(facility);
            if (setting == null)
            {
                return null;
            }
            var residentSync = HasPermission(request, PermissionIds.WinFdsResidentSyncIsExecute);
            var staffSync = HasPermission(request, PermissionIds.WinFdsStaffSyncIsExecute);
            return new FdsFacilitySettingsRestOutDto
            {
                CorpCd = setting.CorpCd,
                OfficeCd = setting.OfficeCd,
                BlockCd = setting.BlockCd,
                SubCd = setting.SubCd,
                UnitCd = setting.UnitCd,
                FacilityId = facility.FacilityId,
                UpdateJst = setting.UpdateJst,
                UserIdDec = setting.UserId,
                LastSyncResident = setting.LastSyncResident ?? default,
                CanFirstSyncResident = residentSync && setting.LastSyncResident == null,
                CanSyncResident = residentSync && setting.LastSyncResident != null,
                LastSyncStaff = setting.LastSyncStaff ?? default,
                CanFirstSyncStaff = staffSync && setting.LastSyncStaff == null,
                CanSyncStaff = staffSync && setting.LastSyncStaff != null,
            };
        }

        /// <summary>The FDS residents matched with the facility's residents (names, birthday and state).</summary>
        [Route("POST", Api + "facilities/{facilityId}/fds/residents/cleansing")]
        private FdsCleansingResidentRestOutDto FdsCleansingResidents(BffRequest request)
        {
            var (facility, _) = FdsFacility(request, PermissionIds.WinFdsResidentSyncIsExecute);
            var fdsResidents = FdsRows<FdsApiResidentDto>(request.Body<FdsCleansingResidentRestInDto>()?.FdsApiDataSet);
            return new FdsCleansingResidentRestOutDto
            {
                Cleansing = new FdsResidentCleansingDto(fdsResidents, _store.Residents.Where(r => r.FacilityId == facility.FacilityId).Select(r => new FdsFukuyakkunResidentDto
                {
                    RowNo = r.RowNo,
                    LocalId = r.LocalId,
                    LastName = r.LastName,
                    FirstName = r.FirstName,
                    LastNamePhonetic = r.LastNamePhonetic,
                    FirstNamePhonetic = r.FirstNamePhonetic,
                    Room = r.Room,
                    Birthday = r.Birthday,
                    DeleteFlag = !r.IsAlive,
                })),
            };
        }

        /// <summary>Links each FDS resident to the resident chosen for it and takes in its FDS data.</summary>
        [Route("POST", Api + "facilities/{facilityId}/fds/residents/firstSync")]
        private FdsFirstSyncResidentRestOutDto FdsFirstSyncResidents(BffRequest request)
        {
            var (facility, setting) = FdsFacility(request, PermissionIds.WinFdsResidentSyncIsExecute);
            var req = request.Body<FdsFirstSyncResidentRestInDto>();
            var items = req?.Items ?? new SaveSyncResidentRelationShredItem[0];
            var residents = items.Select(i => _store.Residents.SingleOrDefault(r => r.FacilityId == facility.FacilityId && r.RowNo == i.FukuyakkunResidentRowNo)).ToArray();
            var failed = new List<string>();
            if (setting.LastSyncResident != null) failed.Add("利用者の初回同期は完了しています。");
            if (items.Any(i => i.FdsResident == null) || residents.Any(r => r == null)) failed.Add("連携先の入居者がない利用者があります。");
            if (residents.Where(r => r != null).GroupBy(r => r.RowNo).Any(g => g.Count() > 1)) failed.Add("同じ入居者が複数の利用者の連携先に選ばれています。");
            if (failed.Any())
            {
                return new FdsFirstSyncResidentRestOutDto { IsSyncSuccess = false, SyncFailedMessages = failed.ToArray() };
            }

            for (var i = 0; i < items.Length; i++)
            {
                setting.ResidentLinks[items[i].FdsResident.DaiCd] = residents[i].RowNo;
                TakeIn(items[i].FdsResident, residents[i]);
            }
            setting.LastSyncResident = req.RetrieveJst;
            return new FdsFirstSyncResidentRestOutDto { IsSyncSuccess = true };
        }

        /// <summary>
        /// Takes in the FDS residents: a linked one updates its resident (a disabled one removes it), a
        /// new one that is not disabled is registered and linked.
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/fds/residents/sync")]
        private FdsSyncResidentRestOutDto FdsSyncResidents(BffRequest request)
        {
            var (facility, setting) = FdsFacility(request, PermissionIds.WinFdsResidentSyncIsExecute);
            if (setting.LastSyncResident == null)
            {
                throw new BffException(HttpStatusCode.BadRequest, "利用者の初回同期が完了していません。");
            }
            var req = request.Body<FdsSyncResidentRestInDto>();
            var items = new List<FdsSyncResidentRestOutDto.FdsSyncResidentRestItem>();
            foreach (var fds in FdsApiResidentDto.Distinct(FdsRows<FdsApiResidentDto>(req.FdsApiDataSet)))
            {
                var resident = setting.ResidentLinks.TryGetValue(fds.DaiCd, out var rowNo) ? _store.Residents.Single(r => r.RowNo == rowNo) : null;
                string result;
                if (resident != null)
                {
                    result = TakeIn(fds, resident);
                }
                else if (fds.IsDisabled())
                {
                    result = "無効のため対象外";
                }
                else
                {
                    resident = new Resident { RowNo = _store.Residents.Max(r => r.RowNo) + 1, ResidentId = Guid.NewGuid(), FacilityId = facility.FacilityId, LocalId = fds.DaiCd, Room = fds.UnitCd };
                    _store.Residents.Add(resident);
                    setting.ResidentLinks[fds.DaiCd] = resident.RowNo;
                    TakeIn(fds, resident);
                    result = "新規登録";
                }
                items.Add(new FdsSyncResidentRestOutDto.FdsSyncResidentRestItem
                {
                    ResultDescription = result,
                    RowNo = resident?.RowNo ?? 0,
                    LocalId = resident?.LocalId,
                    Room = resident?.Room,
                    LastName = fds.Family,
                    FirstName = fds.Given,
                    LastNamePhonetic = fds.KanaFamily,
                    FirstNamePhonetic = fds.KanaGiven,
                    Birthday = fds.Birth,
                    Remarks = $"FDS利用者CD {fds.DaiCd}",
                });
            }
            setting.LastSyncResident = req.RetrieveJst;
            return new FdsSyncResidentRestOutDto { SyncItems = items.ToArray() };
        }

        /// <summary>The FDS staff, each with the staff member it is linked to or that has its name and state.</summary>
        [Route("POST", Api + "facilities/{facilityId}/fds/staffs/cleansing")]
        private FdsCleansingStaffRestOutDto FdsCleansingStaffs(BffRequest request)
        {
            var (facility, setting) = FdsFacility(request, PermissionIds.WinFdsStaffSyncIsExecute);
            var fdsStaffs = FdsRows<FdsApiStaffDto>(request.Body<FdsCleansingStaffRestInDto>()?.FdsApiDataSet);
            var staffs = _store.Staffs.Where(s => s.FacilityId == facility.FacilityId).Select(s => new FdsFukuyakkunStaffDto
            {
                RowNo = s.RowNo,
                LocalId = s.LocalId,
                LastName = s.LastName,
                FirstName = s.FirstName,
                DeleteFlag = !s.IsAlive,
            }).ToArray();
            var relations = FdsApiStaffDto.Distinct(fdsStaffs).Select(fds => new FdsStaffCleansingRelationDto(fds,
                setting.StaffLinks.TryGetValue(fds.StfCd, out var rowNo)
                    ? staffs.SingleOrDefault(s => s.RowNo == rowNo)
                    : staffs.FirstOrDefault(s => s.LastName == fds.Family && s.FirstName == fds.Given && s.DeleteFlag == fds.IsDisabled()))).ToArray();
            return new FdsCleansingStaffRestOutDto { Cleansing = new FdsStaffCleansingDto(fdsStaffs, staffs, relations) };
        }

        /// <summary>
        /// Links each FDS staff member to the staff member chosen for it and takes in its FDS data; one
        /// with none chosen is registered (unless disabled).
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/fds/staffs/firstSync")]
        private FdsFirstSyncStaffRestOutDto FdsFirstSyncStaffs(BffRequest request)
        {
            var (facility, setting) = FdsFacility(request, PermissionIds.WinFdsStaffSyncIsExecute);
            var req = request.Body<FdsFirstSyncStaffRestInDto>();
            var items = req?.Items ?? new SaveSyncStaffRelationShredItem[0];
            var staffs = items.Select(i => i.FukuyakkunStaffRowNo == null ? null : _store.Staffs.SingleOrDefault(s => s.FacilityId == facility.FacilityId && s.RowNo == i.FukuyakkunStaffRowNo)).ToArray();
            var failed = new List<string>();
            if (setting.LastSyncStaff != null) failed.Add("従業員の初回同期は完了しています。");
            if (items.Any(i => i.FdsStaff == null) || items.Where((i, n) => i.FukuyakkunStaffRowNo != null && staffs[n] == null).Any()) failed.Add("連携先の職員が見つからない従業員があります。");
            if (staffs.Where(s => s != null).GroupBy(s => s.RowNo).Any(g => g.Count() > 1)) failed.Add("同じ職員が複数の従業員の連携先に選ばれています。");
            if (failed.Any())
            {
                return new FdsFirstSyncStaffRestOutDto { IsSyncSuccess = false, SyncFailedMessages = failed.ToArray() };
            }

            for (var i = 0; i < items.Length; i++)
            {
                SyncStaff(facility, setting, items[i].FdsStaff, staffs[i]);
            }
            setting.LastSyncStaff = req.RetrieveJst;
            return new FdsFirstSyncStaffRestOutDto { IsSyncSuccess = true };
        }

        /// <summary>Takes in the FDS staff as the first sync does, each linked one to its staff member.</summary>
        [Route("POST", Api + "facilities/{facilityId}/fds/staffs/sync")]
        private FdsSyncStaffRestOutDto FdsSyncStaffs(BffRequest request)
        {
            var (facility, setting) = FdsFacility(request, PermissionIds.WinFdsStaffSyncIsExecute);
            if (setting.LastSyncStaff == null)
            {
                throw new BffException(HttpStatusCode.BadRequest, "従業員の初回同期が完了していません。");
            }
            var req = request.Body<FdsSyncStaffRestInDto>();
            var items = FdsApiStaffDto.Distinct(FdsRows<FdsApiStaffDto>(req.FdsApiDataSet)).Select(fds =>
            {
                var linked = setting.StaffLinks.TryGetValue(fds.StfCd, out var rowNo) ? _store.Staffs.Single(s => s.RowNo == rowNo) : null;
                var (staff, result) = SyncStaff(facility, setting, fds, linked);
                return new FdsSyncStaffRestOutDto.FdsSyncStaffRestItem
                {
                    ResultDescription = result,
                    RowNo = staff?.RowNo ?? 0,
                    LocalId = staff?.LocalId,
                    LastName = fds.Family,
                    FirstName = fds.Given,
                    Remarks = $"FDS職員CD {fds.StfCd} 職種：{(setting.Jobs.TryGetValue(fds.JobCd ?? string.Empty, out var job) ? job : fds.JobCd)}",
                };
            }).ToArray();
            setting.LastSyncStaff = req.RetrieveJst;
            return new FdsSyncStaffRestOutDto { SyncItems = items };
        }

        /// <summary>Keeps the FDS jobs (jobCd and name), which the staff sync names, and gives the staff the first sync took in their jobs.</summary>
        [Route("POST", Api + "facilities/{facilityId}/fds/jobs/sync")]
        private FdsSyncJobRestOutDto FdsSyncJobs(BffRequest request)
        {
            var (facility, setting) = FdsFacility(request, PermissionIds.WinFdsStaffSyncIsExecute);
            foreach (var job in FdsRows<JObject>(request.Body<FdsSyncJobRestInDto>()?.FdsApiDataSet))
            {
                setting.Jobs[(string)job["jobCd"] ?? string.Empty] = (string)job["jobName"];
            }
            foreach (var pending in setting.PendingStaffJobs)
            {
                var staff = _store.Staffs.Single(s => s.RowNo == pending.Key);
                staff.JobRowNo = FdsJobRowNo(facility, setting, pending.Value) ?? staff.JobRowNo;
            }
            setting.PendingStaffJobs.Clear();
            return new FdsSyncJobRestOutDto();
        }

        /// <summary>The path's facility and its FDS settings, the account holding the permission; 400 without settings.</summary>
        private (Facility, FdsFacilitySetting) FdsFacility(BffRequest request, string permissionId)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, permissionId);
            var setting = _store.FdsSettingOf(facility) ?? throw new BffException(HttpStatusCode.BadRequest, "FDS連携設定が存在しません。");
            return (facility, setting);
        }

        /// <summary>The rows of an FdsApiDataSet (base64 of gzip of the encrypted JSON of a DataSet); 400 when it is not one.</summary>
        private static T[] FdsRows<T>(string fdsApiDataSet)
        {
            try
            {
                using (var gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(fdsApiDataSet)), CompressionMode.Decompress))
                using (var reader = new StreamReader(gzip, Encoding.UTF8))
                {
                    var dataSet = JObject.Parse(SecurityTool.Decrypt(reader.ReadToEnd()));
                    return dataSet.Properties().SelectMany(table => table.Value.ToObject<T[]>()).ToArray();
                }
            }
            catch (Exception ex) when (!(ex is BffException))
            {
                throw new BffException(HttpStatusCode.BadRequest, "FDSのデータを読み取れません。");
            }
        }

        /// <summary>Takes the FDS resident's names and birthday into the resident, and removes it when disabled.</summary>
        private static string TakeIn(FdsApiResidentDto fds, Resident resident)
        {
            if (fds.IsDisabled())
            {
                var wasAlive = resident.IsAlive;
                resident.IsAlive = false;
                return wasAlive ? "退所により削除" : "変更なし";
            }
            var changed = resident.LastName != fds.Family || resident.FirstName != fds.Given || resident.LastNamePhonetic != fds.KanaFamily
                || resident.FirstNamePhonetic != fds.KanaGiven || resident.Birthday != fds.Birth || !resident.IsAlive;
            resident.LastName = fds.Family;
            resident.FirstName = fds.Given;
            resident.LastNamePhonetic = fds.KanaFamily;
            resident.FirstNamePhonetic = fds.KanaGiven;
            resident.Birthday = fds.Birth;
            resident.IsAlive = true;
            return changed ? "更新" : "変更なし";
        }

        /// <summary>
        /// Takes the FDS staff member (and the job its FDS job names) into its linked staff member (a
        /// disabled one removes it); with none linked, registers and links a new one unless disabled.
        /// </summary>
        private (Staff, string) SyncStaff(Facility facility, FdsFacilitySetting setting, FdsApiStaffDto fds, Staff staff)
        {
            if (staff == null && fds.IsDisabled())
            {
                return (null, "無効のため対象外");
            }
            var result = "変更なし";
            var jobRowNo = FdsJobRowNo(facility, setting, fds.JobCd) ?? staff?.JobRowNo;
            if (staff == null)
            {
                staff = new Staff { RowNo = _store.Staffs.Max(s => s.RowNo) + 1, StaffId = Guid.NewGuid(), FacilityId = facility.FacilityId, LocalId = fds.StfCd };
                _store.Staffs.Add(staff);
                result = "新規登録";
            }
            else if (fds.IsDisabled())
            {
                result = staff.IsAlive ? "退職により削除" : result;
            }
            else if (staff.LastName != fds.Family || staff.FirstName != fds.Given || !staff.IsAlive || staff.JobRowNo != jobRowNo)
            {
                result = "更新";
            }
            setting.StaffLinks[fds.StfCd] = staff.RowNo;
            staff.LastName = fds.Family;
            staff.FirstName = fds.Given;
            staff.IsAlive = !fds.IsDisabled();
            staff.JobRowNo = jobRowNo;
            if (!string.IsNullOrEmpty(fds.JobCd) && !setting.Jobs.ContainsKey(fds.JobCd))
            {
                setting.PendingStaffJobs[staff.RowNo] = fds.JobCd;
            }
            return (staff, result);
        }

        /// <summary>The tenant's job named as the FDS job of the code; null when the job sync did not name it.</summary>
        private long? FdsJobRowNo(Facility facility, FdsFacilitySetting setting, string jobCd)
        {
            return setting.Jobs.TryGetValue(jobCd ?? string.Empty, out var name)
                ? _store.JobsOf(facility.TenantId).FirstOrDefault(j => j.IsAlive && j.JobName == name)?.RowNo
                : null;
        }

        /// <summary>
        /// Where the facility's care-note linkage of its residents (or staff) stands: FDS's first sync
        /// until it is done, then its sync; Bee's first sync (the stand-in records no Bee sync);
        /// Lanrilor's allocation until its sync starts; None without linkage settings.
        /// </summary>
        private T CareNoteSyncStatus<T>(Facility facility, bool staff) where T : struct
        {
            var status = "None";
            var fds = _store.FdsSettingOf(facility);
            var lanrilor = _store.LanrilorSettingOf(facility);
            if (fds != null) status = (staff ? fds.LastSyncStaff : fds.LastSyncResident) == null ? "FdsFirstSync" : "FdsSync";
            if (facility.CareNoteOption.IsBee()) status = "BeeFirstSync";
            if (lanrilor != null) status = (staff ? lanrilor.IsStaffSyncStart : lanrilor.IsResidentSyncStart) ? "LanrilorSync" : "LanrilorAllocation";
            return (T)Enum.Parse(typeof(T), status);
        }

        /// <summary>Whether the linkage stands at the step and the account holds the step's permission.</summary>
        private static bool CanCareNoteStep(BffRequest request, object status, string step, string permissionId)
        {
            return status.ToString() == step && HasPermission(request, permissionId);
        }
    }
}
