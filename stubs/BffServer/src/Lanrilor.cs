// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// Lanrilor linkage (LanrilorRestRepository, but its facility settings routes): the JSON files sent
// to the server (a facility's residents or staff, the tenant's institutions (zikikan), one JSON object
// a line), and the matching of the residents and staff of a file with the facility's, which the
// allocation saves as links (adding, allocating or ignoring each).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Velnelin.Fukuyakkun.V1.Shared.Enums;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;
using ZikikanItem = WebService.Rest.Dto.WsRev2GetImportZikikanManyJsonFileUploadAllItemsRestResponseDto.SummaryItem.WsItem;

namespace BffServer
{
    internal sealed partial class Store
    {
        /// <summary>The files sent to the server, newest last.</summary>
        public List<LanrilorUpload> LanrilorUploads { get; set; } = new List<LanrilorUpload>();

        /// <summary>The Lanrilor user code of each linked resident (Uid: the resident's id).</summary>
        public List<LanrilorLink> LanrilorResidentLinks { get; set; } = new List<LanrilorLink>();

        /// <summary>The Lanrilor staff code of each linked staff member (Uid: the staff member's id).</summary>
        public List<LanrilorLink> LanrilorStaffLinks { get; set; } = new List<LanrilorLink>();

        /// <summary>The facility's Lanrilor settings; null when it has none or does not link to Lanrilor.</summary>
        public LanrilorFacilitySetting LanrilorSettingOf(Facility facility)
        {
            return facility.CareNoteOption.IsLanrilor() ? LanrilorFacilitySettings.SingleOrDefault(s => s.FacilityId == facility.FacilityId) : null;
        }
    }

    internal sealed class LanrilorUpload
    {
        public Guid UploadId { get; set; }

        public Guid TenantId { get; set; }

        /// <summary>The facility a residents or staff file was sent for; null for an institutions file.</summary>
        public Guid? FacilityId { get; set; }

        /// <summary>Resident, Staff or Zikikan (WsUploadedFileListDialog.FileKind's names).</summary>
        public string Kind { get; set; }

        public DateTimeOffset UploadAt { get; set; }

        public string FileName { get; set; }

        public string Text { get; set; }

        /// <summary>Whether the file could be read (each line, for an institutions file).</summary>
        public bool IsSuccess { get; set; }

        /// <summary>Whether an allocation was saved from the file.</summary>
        public bool IsCompleted { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>The lines of an institutions file.</summary>
        public List<WsRev2GetImportZikikanManyJsonFileUploadItemsRestResponseDto.SummaryItem> Lines { get; set; }
    }

    internal sealed class LanrilorLink
    {
        public Guid FacilityId { get; set; }

        public string Code { get; set; }

        public Guid Uid { get; set; }
    }

    internal sealed partial class BffServer
    {
        private static readonly Dictionary<string, string> LanrilorKindTexts = new Dictionary<string, string> { { "Zikikan", "自機関" }, { "Resident", "利用者" }, { "Staff", "職員" } };

        /// <summary>The files of the kind sent for the facility (institutions files: the tenant's), newest first.</summary>
        [Route("GET", Api + "linkage/ws/master/json/{facilityId}")]
        private WsRev2ImportJsonGetListRestResponseDto LanrilorUploads(BffRequest request)
        {
            var kind = request.Query["kind"] ?? string.Empty;
            var facility = LanrilorUploadFacility(request, kind);
            return new WsRev2ImportJsonGetListRestResponseDto
            {
                Items = _store.LanrilorUploads
                    .Where(u => u.Kind == kind && u.TenantId == facility.TenantId && (kind == "Zikikan" || u.FacilityId == facility.FacilityId))
                    .OrderByDescending(u => u.UploadAt)
                    .Select(u => new WsRev2ImportJsonGetListRestResponseDto.Item
                    {
                        UploadId = u.UploadId,
                        UploadAt = u.UploadAt,
                        KindForDisplay = LanrilorKindTexts[u.Kind],
                        IsSuccess = u.IsSuccess,
                        IsCompleted = u.IsCompleted,
                        FileName = u.FileName,
                        ErrorMessage = u.ErrorMessage,
                    })
                    .ToArray(),
            };
        }

        /// <summary>One file sent for the facility, with its text.</summary>
        [Route("GET", Api + "linkage/ws/master/json/{facilityId}/{uploadId}")]
        private WsRev2ImportJsonGetRestResponseDto LanrilorUpload(BffRequest request)
        {
            var upload = _store.LanrilorUploads.SingleOrDefault(u => u.UploadId == PathGuid(request, "uploadId"))
                ?? throw new BffException(HttpStatusCode.NotFound, "ファイルが見つかりません。");
            var facility = LanrilorUploadFacility(request, upload.Kind);
            if (upload.TenantId != facility.TenantId || (upload.Kind != "Zikikan" && upload.FacilityId != facility.FacilityId))
            {
                throw new BffException(HttpStatusCode.NotFound, "ファイルが見つかりません。");
            }
            return new WsRev2ImportJsonGetRestResponseDto
            {
                UploadId = upload.UploadId,
                UploadAt = upload.UploadAt,
                IsSuccess = upload.IsSuccess,
                IsCompleted = upload.IsCompleted,
                FileName = upload.FileName,
                Text = upload.Text,
                ErrorMessage = upload.ErrorMessage,
            };
        }

        /// <summary>Keeps a residents file sent for the facility; one that is not a JSON array of residents is kept as failed.</summary>
        [Route("POST", Api + "linkage/ws/master/json/residents/{facilityId}")]
        private WsRev2ImportUploadRestResponseDto LanrilorUploadResidents(BffRequest request)
        {
            StoreLanrilorUpload<WsLinkWsResidentModel>(request, "Resident", PermissionIds.WinLanrilorResidentAllocationIsExecute);
            return new WsRev2ImportUploadRestResponseDto();
        }

        /// <summary>Keeps a staff file sent for the facility; one that is not a JSON array of staff is kept as failed.</summary>
        [Route("POST", Api + "linkage/ws/master/json/staffs/{facilityId}")]
        private WsRev2ImportUploadRestResponseDto LanrilorUploadStaffs(BffRequest request)
        {
            StoreLanrilorUpload<WsLinkWsStaffModel>(request, "Staff", PermissionIds.WinLanrilorStaffAllocationIsExecute);
            return new WsRev2ImportUploadRestResponseDto();
        }

        /// <summary>
        /// Keeps an institutions file of the tenant, each line read as one institution: a line that is
        /// not one, or lacks its hozin code, zikikan code or name, is invalid.
        /// </summary>
        [Route("POST", Api + "linkage/ws/master/json/zikikan/many")]
        private WsRev2ImportZikikanManyJsonFileUploadRestResponseDto LanrilorUploadZikikan(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagerSystemLinkLanrilorSettingsFormIsUpdate);
            var req = request.Body<WsRev2ImportZikikanManyJsonFileUploadRestRequestDto>();
            if (string.IsNullOrWhiteSpace(req?.JsonText))
            {
                throw new BffException(HttpStatusCode.BadRequest, "ファイルの内容がありません。");
            }
            var upload = new LanrilorUpload { UploadId = Guid.NewGuid(), TenantId = request.Account.TenantId, Kind = "Zikikan", UploadAt = DateTimeOffset.Now, FileName = req.FileName, Text = req.JsonText };
            upload.Lines = req.JsonText.Split('\n').Select((text, index) => (Text: text.Trim(), Number: index + 1)).Where(x => x.Text.Length > 0).Select(x =>
            {
                var line = new WsRev2GetImportZikikanManyJsonFileUploadItemsRestResponseDto.SummaryItem { UploadItemId = Guid.NewGuid(), UploadId = upload.UploadId, FkTenantId = upload.TenantId, LineNumber = x.Number, Text = x.Text };
                try
                {
                    var item = JsonConvert.DeserializeObject<ZikikanItem>(x.Text);
                    line.IsValid = !string.IsNullOrEmpty(item?.WsHozinCode) && !string.IsNullOrEmpty(item.WsZikikanCode) && !string.IsNullOrEmpty(item.WsKKikanName);
                    line.ErrorMessage = line.IsValid ? null : "法人コード、自機関コードまたは機関名がありません。";
                    line.WsHozinCode = item?.WsHozinCode;
                    line.WsZikikanCode = item?.WsZikikanCode;
                    line.WsZikikanKbn = item?.WsZikikanKbn;
                    line.WsSysKbn = item?.WsSysKbn;
                    line.WsKbtKbn = item?.WsKbtKbn;
                    line.WsKKikanCode = item?.WsKKikanCode;
                    line.WsKKikanName = item?.WsKKikanName;
                    line.WsEncryptZikikan = item?.WsEncryptZikikan;
                }
                catch (JsonException ex)
                {
                    line.ErrorMessage = $"JSONの形式が正しくありません。{ex.Message}";
                }
                return line;
            }).ToList();
            upload.IsSuccess = upload.Lines.All(l => l.IsValid);
            upload.ErrorMessage = upload.IsSuccess ? null : "読み取れない行があります。";
            _store.LanrilorUploads.Add(upload);
            return new WsRev2ImportZikikanManyJsonFileUploadRestResponseDto();
        }

        /// <summary>The tenant's institutions files, newest first.</summary>
        [Route("GET", Api + "linkage/ws/master/json/zikikan/summaries")]
        private WsRev2GetImportZikikanManyJsonFileUploadSummariesRestResponseDto LanrilorZikikanSummaries(BffRequest request)
        {
            return new WsRev2GetImportZikikanManyJsonFileUploadSummariesRestResponseDto
            {
                Summaries = ZikikanUploads(request).Select(u => new WsRev2GetImportZikikanManyJsonFileUploadSummariesRestResponseDto.Summary
                {
                    UploadId = u.UploadId,
                    FkTenantId = u.TenantId,
                    CreateAt = u.UploadAt,
                    IsValid = u.IsSuccess,
                    FileName = u.FileName,
                    Text = u.Text,
                    ErrorMessage = u.ErrorMessage,
                }).ToArray(),
            };
        }

        /// <summary>The lines of one institutions file of the tenant.</summary>
        [Route("GET", Api + "linkage/ws/master/json/zikikan/summaries/{uploadId}/items")]
        private WsRev2GetImportZikikanManyJsonFileUploadItemsRestResponseDto LanrilorZikikanItems(BffRequest request)
        {
            var uploadId = PathGuid(request, "uploadId");
            var upload = ZikikanUploads(request).SingleOrDefault(u => u.UploadId == uploadId) ?? throw new BffException(HttpStatusCode.NotFound, "ファイルが見つかりません。");
            return new WsRev2GetImportZikikanManyJsonFileUploadItemsRestResponseDto { Items = upload.Lines.ToArray() };
        }

        /// <summary>The lines of every institutions file of the tenant, newest file first, each with its file's name and time.</summary>
        [Route("GET", Api + "linkage/ws/master/json/zikikan/summaries/items")]
        private WsRev2GetImportZikikanManyJsonFileUploadAllItemsRestResponseDto LanrilorZikikanAllItems(BffRequest request)
        {
            return new WsRev2GetImportZikikanManyJsonFileUploadAllItemsRestResponseDto
            {
                Items = ZikikanUploads(request).SelectMany(u => u.Lines.Select(l => new WsRev2GetImportZikikanManyJsonFileUploadAllItemsRestResponseDto.SummaryItem
                {
                    UploadItemId = l.UploadItemId,
                    UploadId = u.UploadId,
                    FkTenantId = u.TenantId,
                    UploadAt = u.UploadAt,
                    FileName = u.FileName,
                    LineNumber = l.LineNumber,
                    IsValid = l.IsValid,
                    Text = l.Text,
                    ErrorMessage = l.ErrorMessage,
                    WsZikikanItem = l.WsHozinCode == null && l.WsZikikanCode == null ? null : new ZikikanItem
                    {
                        WsHozinCode = l.WsHozinCode,
                        WsZikikanCode = l.WsZikikanCode,
                        WsZikikanKbn = l.WsZikikanKbn,
                        WsSysKbn = l.WsSysKbn,
                        WsKbtKbn = l.WsKbtKbn,
                        WsKKikanCode = l.WsKKikanCode,
                        WsKKikanName = l.WsKKikanName,
                        WsEncryptZikikan = l.WsEncryptZikikan,
                    },
                })).ToArray(),
            };
        }

        /// <summary>
        /// The residents of a residents file sent for the facility, each matched: with the resident it
        /// is linked to (registered), else with an unlinked resident of the same name (and, as asked,
        /// phonetic name, room and birthday), else to be added; and the residents left unmatched.
        /// </summary>
        [Route("POST", Api + "linkage/ws/facilities/{facilityId}/residents/cleansing")]
        private WsRev2ResidentCleansingRestResponseDto LanrilorResidentCleansing(BffRequest request)
        {
            var req = request.Body<WsRev2ResidentCleansingRestRequestDto>() ?? new WsRev2ResidentCleansingRestRequestDto();
            var (facility, setting, upload) = LanrilorAllocationFile(request, req.WsUploadFileId, "Resident", PermissionIds.WinLanrilorResidentAllocationIsExecute);
            var wsResidents = JsonConvert.DeserializeObject<WsLinkWsResidentModel[]>(upload.Text);
            var links = _store.LanrilorResidentLinks.Where(l => l.FacilityId == facility.FacilityId).ToArray();
            var candidates = _store.Residents.Where(r => r.FacilityId == facility.FacilityId && r.IsAlive && links.All(l => l.Uid != r.ResidentId)).ToList();
            var items = wsResidents.Select(ws =>
            {
                var item = new WsRev2ResidentCleansingResultItem { WsResident = ws };
                var linked = links.FirstOrDefault(l => l.Code == ws.WsUserCode);
                var match = candidates.FirstOrDefault(r => SameName(ws.WsUserName, r.LastName, r.FirstName)
                    && (!req.CompareIsNamePhonetic || SameName(ws.WsUserNameKana, r.LastNamePhonetic, r.FirstNamePhonetic))
                    && (!req.CompareIsRoom || ws.WsRoomNo == r.Room)
                    && (!req.CompareIsBirthday || ws.WsBirthday.ToString() == r.Birthday?.ToString("yyyyMMdd")));
                (item.ResultKind, item.Message) = string.IsNullOrEmpty(ws.WsUserCode) || string.IsNullOrWhiteSpace(ws.WsUserName) ? (WsRev2ResidentCleansingResultKind.FormatError, "利用者コードまたは氏名がありません。")
                    : ws.WsHozinCode != setting.WsHozinCode || ws.WsZikikanCode != setting.WsZikikanCode ? (WsRev2ResidentCleansingResultKind.OtherFacility, "連携先の自機関の利用者ではありません。")
                    : wsResidents.Count(x => x.WsUserCode == ws.WsUserCode) > 1 ? (WsRev2ResidentCleansingResultKind.DuplicatedUserCode, "利用者コードがファイル内で重複しています。")
                    : linked != null ? (WsRev2ResidentCleansingResultKind.Registered, "割当済です。")
                    : match != null ? (WsRev2ResidentCleansingResultKind.Match, null)
                    : (WsRev2ResidentCleansingResultKind.AddFkResident, null);
                var fk = item.ResultKind == WsRev2ResidentCleansingResultKind.Registered ? _store.Residents.SingleOrDefault(r => r.ResidentId == linked.Uid)
                    : item.ResultKind == WsRev2ResidentCleansingResultKind.Match ? match : null;
                if (item.ResultKind == WsRev2ResidentCleansingResultKind.Match) candidates.Remove(match);
                item.MatchedFkResident = fk == null ? null : FkResident(facility, fk);
                return item;
            }).ToArray();
            return new WsRev2ResidentCleansingRestResponseDto
            {
                FkFacilityId = facility.FacilityId,
                CleansingResultItems = items,
                NonMatchedFkResidents = candidates.Select(r => FkResident(facility, r)).ToArray(),
            };
        }

        /// <summary>
        /// Saves the allocation of a residents file: an added one becomes a new resident linked to its
        /// code, an allocated one links its code to the chosen resident, an ignored one stays unlinked.
        /// </summary>
        [Route("POST", Api + "linkage/ws/facilities/{facilityId}/residents/cleansing/save")]
        private WsRev2ResidentCleansingSyncResponseDto LanrilorResidentCleansingSave(BffRequest request)
        {
            var req = request.Body<WsRev2ResidentCleansingSyncRestRequestDto>() ?? new WsRev2ResidentCleansingSyncRestRequestDto();
            var (facility, _, upload) = LanrilorAllocationFile(request, req.WsUploadFileId, "Resident", PermissionIds.WinLanrilorResidentAllocationIsExecute);
            var links = _store.LanrilorResidentLinks;
            var failed = new List<WsRev2ResidentCleansingSyncResponseDto.FailedItem>();
            foreach (var item in (req.AddWsResidents ?? new WsRev2ResidentCleansingSyncRestRequestDto.ResidentItem[0]).Concat(req.AllocationResidents ?? new WsRev2ResidentCleansingSyncRestRequestDto.ResidentItem[0]))
            {
                var code = item.WsResident?.WsUserCode;
                var resident = item.AllocationFkResident == null ? null : _store.Residents.SingleOrDefault(r => r.FacilityId == facility.FacilityId && r.IsAlive && r.ResidentId == item.AllocationFkResident);
                var message = string.IsNullOrEmpty(code) ? "利用者コードがありません。"
                    : links.Any(l => l.FacilityId == facility.FacilityId && l.Code == code) ? "この利用者コードは割当済です。"
                    : item.AllocationFkResident != null && resident == null ? "割当先の入居者が見つかりません。"
                    : resident != null && links.Any(l => l.Uid == resident.ResidentId) ? "割当先の入居者は他の利用者に割当済です。"
                    : null;
                if (message != null)
                {
                    failed.Add(new WsRev2ResidentCleansingSyncResponseDto.FailedItem(item.ItemId, message));
                    continue;
                }
                if (resident == null)
                {
                    var (lastName, firstName) = SplitName(item.WsResident.WsUserName);
                    var (lastNamePhonetic, firstNamePhonetic) = SplitName(item.WsResident.WsUserNameKana);
                    resident = new Resident
                    {
                        RowNo = _store.Residents.Max(r => r.RowNo) + 1,
                        ResidentId = Guid.NewGuid(),
                        FacilityId = facility.FacilityId,
                        LocalId = code,
                        Room = item.WsResident.WsRoomNo,
                        Birthday = DateTime.TryParseExact(item.WsResident.WsBirthday.ToString(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out var birthday) ? birthday : (DateTime?)null,
                        LastName = lastName,
                        FirstName = firstName,
                        LastNamePhonetic = lastNamePhonetic,
                        FirstNamePhonetic = firstNamePhonetic,
                    };
                    _store.Residents.Add(resident);
                }
                links.Add(new LanrilorLink { FacilityId = facility.FacilityId, Code = code, Uid = resident.ResidentId });
            }
            upload.IsCompleted = true;
            return new WsRev2ResidentCleansingSyncResponseDto { IsSyncSuccess = !failed.Any(), FailedItems = failed.ToArray() };
        }

        /// <summary>
        /// The staff of a staff file sent for the facility, each matched: with the staff member it is
        /// linked to (registered), else with an unlinked one of the same name, else to be added; and
        /// the staff left unmatched.
        /// </summary>
        [Route("POST", Api + "linkage/ws/facilities/{facilityId}/staffs/cleansing")]
        private WsRev2StaffCleansingRestResponseDto LanrilorStaffCleansing(BffRequest request)
        {
            var req = request.Body<WsRev2StaffCleansingRestRequestDto>() ?? new WsRev2StaffCleansingRestRequestDto();
            var (facility, setting, upload) = LanrilorAllocationFile(request, req.WsUploadFileId, "Staff", PermissionIds.WinLanrilorStaffAllocationIsExecute);
            var wsStaffs = JsonConvert.DeserializeObject<WsLinkWsStaffModel[]>(upload.Text);
            var links = _store.LanrilorStaffLinks.Where(l => l.FacilityId == facility.FacilityId).ToArray();
            var candidates = _store.Staffs.Where(s => s.FacilityId == facility.FacilityId && s.IsAlive && links.All(l => l.Uid != s.StaffId)).ToList();
            var items = wsStaffs.Select(ws =>
            {
                var item = new WsRev2StaffCleansingResultItem { WsStaff = ws };
                var linked = links.FirstOrDefault(l => l.Code == ws.WsStaffCode);
                var match = candidates.FirstOrDefault(s => SameName(ws.WsStaffName, s.LastName, s.FirstName));
                (item.ResultKind, item.Message) = string.IsNullOrEmpty(ws.WsStaffCode) || string.IsNullOrWhiteSpace(ws.WsStaffName) ? (WsRev2StaffCleansingResultKind.FormatError, "職員コードまたは氏名がありません。")
                    : ws.WsHozinCode != setting.WsHozinCode || ws.WsZikikanCode != setting.WsZikikanCode ? (WsRev2StaffCleansingResultKind.OtherFacility, "連携先の自機関の職員ではありません。")
                    : wsStaffs.Count(x => x.WsStaffCode == ws.WsStaffCode) > 1 ? (WsRev2StaffCleansingResultKind.DuplicatedUserCode, "職員コードがファイル内で重複しています。")
                    : linked != null ? (WsRev2StaffCleansingResultKind.Registered, "割当済です。")
                    : match != null ? (WsRev2StaffCleansingResultKind.Match, null)
                    : (WsRev2StaffCleansingResultKind.AddFkStaff, null);
                var fk = item.ResultKind == WsRev2StaffCleansingResultKind.Registered ? _store.Staffs.SingleOrDefault(s => s.StaffId == linked.Uid)
                    : item.ResultKind == WsRev2StaffCleansingResultKind.Match ? match : null;
                if (item.ResultKind == WsRev2StaffCleansingResultKind.Match) candidates.Remove(match);
                item.MatchedFkStaff = fk == null ? null : FkStaff(facility, fk);
                return item;
            }).ToArray();
            return new WsRev2StaffCleansingRestResponseDto
            {
                FkFacilityId = facility.FacilityId,
                CleansingResultItems = items,
                NonMatchedFkStaffs = candidates.Select(s => FkStaff(facility, s)).ToArray(),
            };
        }

        /// <summary>Saves the allocation of a staff file, as the residents' one does.</summary>
        [Route("POST", Api + "linkage/ws/facilities/{facilityId}/staffs/cleansing/save")]
        private WsRev2StaffCleansingSyncResponseDto LanrilorStaffCleansingSave(BffRequest request)
        {
            var req = request.Body<WsRev2StaffCleansingSyncRestRequestDto>() ?? new WsRev2StaffCleansingSyncRestRequestDto();
            var (facility, _, upload) = LanrilorAllocationFile(request, req.WsUploadFileId, "Staff", PermissionIds.WinLanrilorStaffAllocationIsExecute);
            var links = _store.LanrilorStaffLinks;
            var failed = new List<WsRev2StaffCleansingSyncResponseDto.FailedItem>();
            foreach (var item in (req.AddWsStaffs ?? new WsRev2StaffCleansingSyncRestRequestDto.StaffItem[0]).Concat(req.AllocationStaffs ?? new WsRev2StaffCleansingSyncRestRequestDto.StaffItem[0]))
            {
                var code = item.WsStaff?.WsStaffCode;
                var staff = item.AllocationFkStaff == null ? null : _store.Staffs.SingleOrDefault(s => s.FacilityId == facility.FacilityId && s.IsAlive && s.StaffId == item.AllocationFkStaff);
                var message = string.IsNullOrEmpty(code) ? "職員コードがありません。"
                    : links.Any(l => l.FacilityId == facility.FacilityId && l.Code == code) ? "この職員コードは割当済です。"
                    : item.AllocationFkStaff != null && staff == null ? "割当先の職員が見つかりません。"
                    : staff != null && links.Any(l => l.Uid == staff.StaffId) ? "割当先の職員は他の職員に割当済です。"
                    : null;
                if (message != null)
                {
                    failed.Add(new WsRev2StaffCleansingSyncResponseDto.FailedItem(item.ItemId, message));
                    continue;
                }
                if (staff == null)
                {
                    var (lastName, firstName) = SplitName(item.WsStaff.WsStaffName);
                    var (lastNamePhonetic, firstNamePhonetic) = SplitName(item.WsStaff.WsStaffNameKana);
                    staff = new Staff { RowNo = _store.Staffs.Max(s => s.RowNo) + 1, StaffId = Guid.NewGuid(), FacilityId = facility.FacilityId, LocalId = code, LastName = lastName, FirstName = firstName, LastNamePhonetic = lastNamePhonetic, FirstNamePhonetic = firstNamePhonetic };
                    _store.Staffs.Add(staff);
                }
                links.Add(new LanrilorLink { FacilityId = facility.FacilityId, Code = code, Uid = staff.StaffId });
            }
            upload.IsCompleted = true;
            return new WsRev2StaffCleansingSyncResponseDto { IsSyncSuccess = !failed.Any(), FailedItems = failed.ToArray() };
        }

        /// <summary>The path's facility, for a file of the kind (institutions files: the settings' read permission).</summary>
        private Facility LanrilorUploadFacility(BffRequest request, string kind)
        {
            var facility = ApprovedFacility(request);
            if (!LanrilorKindTexts.ContainsKey(kind))
            {
                throw new BffException(HttpStatusCode.BadRequest, "種別が正しくありません。");
            }
            RequirePermission(request, kind == "Zikikan" ? PermissionIds.WinManagerSystemLinkLanrilorSettingsFormIsRead
                : kind == "Resident" ? PermissionIds.WinLanrilorResidentAllocationIsExecute : PermissionIds.WinLanrilorStaffAllocationIsExecute);
            return facility;
        }

        /// <summary>Keeps a residents or staff file sent for the path's facility, read as a JSON array of T.</summary>
        private void StoreLanrilorUpload<T>(BffRequest request, string kind, string permissionId)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, permissionId);
            var req = request.Body<WsRev2ImportJsonUploadRestRequestDto>();
            if (string.IsNullOrWhiteSpace(req?.JsonText))
            {
                throw new BffException(HttpStatusCode.BadRequest, "ファイルの内容がありません。");
            }
            var upload = new LanrilorUpload { UploadId = Guid.NewGuid(), TenantId = facility.TenantId, FacilityId = facility.FacilityId, Kind = kind, UploadAt = DateTimeOffset.Now, FileName = req.FileName, Text = req.JsonText, IsSuccess = true };
            try
            {
                JArray.Parse(req.JsonText).ToObject<T[]>();
            }
            catch (Exception ex) when (ex is JsonException || ex is ArgumentException)
            {
                upload.IsSuccess = false;
                upload.ErrorMessage = $"JSONの形式が正しくありません。{ex.Message}";
            }
            _store.LanrilorUploads.Add(upload);
        }

        /// <summary>The tenant's institutions files, newest first, the account may read.</summary>
        private IEnumerable<LanrilorUpload> ZikikanUploads(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagerSystemLinkLanrilorSettingsFormIsRead);
            return _store.LanrilorUploads.Where(u => u.Kind == "Zikikan" && u.TenantId == request.Account.TenantId).OrderByDescending(u => u.UploadAt);
        }

        /// <summary>
        /// The path's facility, its Lanrilor settings and the file of the kind sent for it, the account
        /// holding the permission; 400 without settings or for a file that could not be read.
        /// </summary>
        private (Facility, LanrilorFacilitySetting, LanrilorUpload) LanrilorAllocationFile(BffRequest request, Guid uploadId, string kind, string permissionId)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, permissionId);
            var setting = _store.LanrilorSettingOf(facility) ?? throw new BffException(HttpStatusCode.BadRequest, "Lanrilor連携設定が存在しません。");
            var upload = _store.LanrilorUploads.SingleOrDefault(u => u.UploadId == uploadId && u.Kind == kind && u.FacilityId == facility.FacilityId)
                ?? throw new BffException(HttpStatusCode.NotFound, "ファイルが見つかりません。");
            if (!upload.IsSuccess)
            {
                throw new BffException(HttpStatusCode.BadRequest, "選択したファイルは利用することができません。");
            }
            return (facility, setting, upload);
        }

        private static WsLinkFkResidentModel FkResident(Facility facility, Resident r)
        {
            return new WsLinkFkResidentModel
            {
                FkTenantId = facility.TenantId,
                FkFacilityId = facility.FacilityId,
                FkResidentRowNo = r.RowNo,
                FkResidentUid = r.ResidentId,
                FkLastName = r.LastName,
                FkFirstName = r.FirstName,
                FkLastNamePhonetic = r.LastNamePhonetic,
                FkFirstNamePhonetic = r.FirstNamePhonetic,
                FkRoom = r.Room,
                FkBirthday = r.Birthday,
            };
        }

        private static WsLinkFkStaffModel FkStaff(Facility facility, Staff s)
        {
            return new WsLinkFkStaffModel
            {
                FkTenantId = facility.TenantId,
                FkFacilityId = facility.FacilityId,
                FkStaffRowNo = s.RowNo,
                FkStaffUid = s.StaffId,
                FkLastName = s.LastName,
                FkFirstName = s.FirstName,
            };
        }

        /// <summary>Whether a full name ("姓 名") is the last and first name, spaces aside.</summary>
        private static bool SameName(string fullName, string lastName, string firstName)
        {
            string Plain(string s) => (s ?? string.Empty).Replace(" ", string.Empty).Replace("　", string.Empty);
            return Plain(fullName).Length > 0 && Plain(fullName) == Plain(lastName) + Plain(firstName);
        }

        /// <summary>A full name split at its first space into last and first name.</summary>
        private static (string, string) SplitName(string fullName)
        {
            var parts = (fullName ?? string.Empty).Trim().Split(new[] { ' ', '　' }, 2, StringSplitOptions.RemoveEmptyEntries);
            return (parts.ElementAtOrDefault(0) ?? string.Empty, parts.ElementAtOrDefault(1)?.Trim() ?? string.Empty);
        }
    }
}
