// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The resident master (入居者設定) beyond its list: one resident's settings (initialize, load, create,
// update, remove, photo), its custom QR, the CSV import, the QR label sheet and the bulk group
// allocation (ResidentMasterRestRepository); the resident's patient codes on each packaging machine
// (PatientCodeSettingsRestRepository) and the pharmacies that may see it
// (PharmacyMasterRepository.ApprovedResidentSettingsLoadRev2Async / SaveRev2Async).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class Resident
    {
        /// <summary>The QR (a wristband's ...) allocated to the resident besides its own; null when none.</summary>
        public string CustomQr { get; set; }

        public bool HasNfc { get; set; }

        /// <summary>The face photo (JPEG, Base64); null when none.</summary>
        public string PhotoBase64 { get; set; }
    }

    internal sealed partial class Group
    {
        /// <summary>The id the bulk allocation names the group by.</summary>
        public Guid GroupId { get; set; } = Guid.NewGuid();
    }

    internal sealed partial class BffServer
    {
        [Route("GET", Api + "facilities/{facilityId}/masters/residents/settings/trigger/initialize")]
        private ResidentMasterSettingsInitializeRestOutDto ResidentMasterSettingsInitialize(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            var write = HasPermission(request, PermissionIds.WinResidentBaseMasterFormIsWrite);
            return new ResidentMasterSettingsInitializeRestOutDto
            {
                CareNoteOption = facility.CareNoteOption,
                CanView = HasPermission(request, PermissionIds.WinResidentBaseMasterFormIsRead),
                CanCreate = write,
                CanUpdate = write,
                CanRemove = write,
                CanImageView = HasPermission(request, PermissionIds.WinResidentImageIsRead),
                CanImageEdit = HasPermission(request, PermissionIds.WinResidentImageIsWrite),
                CanImageSaveStorage = HasPermission(request, PermissionIds.WinResidentImageIsExport),
                CanNameFieldUpdate = HasPermission(request, PermissionIds.WinResidentEditFormNameIsChangeWrite),
                CanRoomFieldUpdate = write,
                CanBirthdayFieldUpdate = write,
            };
        }

        /// <summary>The resident with every group of the facility, each with whether it holds the resident.</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/residents/{residentId}/settings/trigger/load")]
        private ResidentMasterSettingsLoadRestOutDto ResidentMasterSettingsLoad(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinResidentBaseMasterFormIsRead);
            var resident = FacilityResident(request);
            return new ResidentMasterSettingsLoadRestOutDto
            {
                RowNo = resident.RowNo,
                ResidentId = resident.ResidentId,
                FacilityId = resident.FacilityId,
                LocalId = resident.LocalId,
                Room = resident.Room,
                Birthday = resident.Birthday,
                LastName = resident.LastName,
                FirstName = resident.FirstName,
                LastNamePhonetic = resident.LastNamePhonetic,
                FirstNamePhonetic = resident.FirstNamePhonetic,
                HasNfc = resident.HasNfc,
                PhotoBase64 = HasPermission(request, PermissionIds.WinResidentImageIsRead) ? resident.PhotoBase64 : null,
                AllocationGroups = _store.GroupsOf(resident.FacilityId).Select(g => new ResidentMasterSettingsLoadRestOutDto.AllocationGroupItem
                {
                    GroupMasterRowNo = g.RowNo,
                    GroupName = g.GroupName,
                    SortOrder = g.SortOrder,
                    IsAllocation = g.ResidentIds.Contains(resident.ResidentId),
                }).ToArray(),
            };
        }

        /// <summary>A new resident, last in the row numbers, in the groups sent; a blank name or another facility's group is refused.</summary>
        [Route("POST", Api + "facilities/{facilityId}/masters/residents/settings/trigger/save")]
        private ResidentMasterSettingsCreateRestOutDto ResidentMasterSettingsCreate(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinResidentBaseMasterFormIsWrite);
            var body = request.Body<ResidentMasterSettingsCreateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var groups = FacilityGroups(facility, body.GroupMasterRowNoes);
            var refusal = ResidentRefusal(body.LastName, body.FirstName) ?? (groups == null ? GroupChangedMessage : null);
            if (refusal != null)
            {
                return new ResidentMasterSettingsCreateRestOutDto { IsSuccess = false, Message = refusal };
            }
            var resident = new Resident
            {
                RowNo = _store.Residents.Select(r => r.RowNo).DefaultIfEmpty(0).Max() + 1,
                ResidentId = Guid.NewGuid(),
                FacilityId = facility.FacilityId,
                LastName = body.LastName.Trim(),
                FirstName = body.FirstName.Trim(),
                LastNamePhonetic = body.LastNamePhonetic?.Trim(),
                FirstNamePhonetic = body.FirstNamePhonetic?.Trim(),
                Room = body.Room?.Trim(),
                Birthday = body.Birthday?.Date,
                PhotoBase64 = HasPermission(request, PermissionIds.WinResidentImageIsWrite) ? EmptyToNull(body.PhotoBase64) : null,
            };
            _store.Residents.Add(resident);
            groups.ForEach(g => g.ResidentIds.Add(resident.ResidentId));
            return new ResidentMasterSettingsCreateRestOutDto { IsSuccess = true, ResidentId = resident.ResidentId, ResidentRowNo = resident.RowNo };
        }

        /// <summary>Stores the fields the account may change, the groups to allocate and release, and the photo when it is sent.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/masters/residents/{residentId}/settings/trigger/save")]
        private ResidentMasterSettingsUpdateRestOutDto ResidentMasterSettingsUpdate(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinResidentBaseMasterFormIsWrite);
            var resident = FacilityResident(request);
            var facility = _store.FindFacility(resident.FacilityId);
            var body = request.Body<ResidentMasterSettingsUpdateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var allocate = FacilityGroups(facility, body.AllocationGroupMasterRowNoes);
            var release = FacilityGroups(facility, body.RemoveGroupMasterRowNoes);
            var changesName = HasPermission(request, PermissionIds.WinResidentEditFormNameIsChangeWrite);
            var refusal = (changesName ? ResidentRefusal(body.LastName, body.FirstName) : null) ?? (allocate == null || release == null ? GroupChangedMessage : null);
            if (refusal != null)
            {
                return new ResidentMasterSettingsUpdateRestOutDto { IsSuccess = false, Message = refusal };
            }
            if (changesName)
            {
                resident.LastName = body.LastName.Trim();
                resident.FirstName = body.FirstName.Trim();
                resident.LastNamePhonetic = body.LastNamePhonetic?.Trim();
                resident.FirstNamePhonetic = body.FirstNamePhonetic?.Trim();
            }
            resident.Room = body.Room?.Trim();
            resident.Birthday = body.Birthday?.Date;
            if (body.IsPhotoUpdate && HasPermission(request, PermissionIds.WinResidentImageIsWrite))
            {
                resident.PhotoBase64 = EmptyToNull(body.UpdatePhotoBase64);
            }
            allocate.Where(g => !g.ResidentIds.Contains(resident.ResidentId)).ToList().ForEach(g => g.ResidentIds.Add(resident.ResidentId));
            release.ForEach(g => g.ResidentIds.Remove(resident.ResidentId));
            return new ResidentMasterSettingsUpdateRestOutDto { IsSuccess = true };
        }

        /// <summary>The resident is no longer listed (is_alive false); its plans and results still name it. Its custom QR is freed.</summary>
        [Route("DELETE", Api + "facilities/{facilityId}/masters/residents/{residentId}/settings/trigger/save")]
        private ResidentMasterSettingsRemoveRestOutDto ResidentMasterSettingsRemove(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinResidentBaseMasterFormIsWrite);
            var resident = FacilityResident(request);
            resident.IsAlive = false;
            resident.CustomQr = null;
            return new ResidentMasterSettingsRemoveRestOutDto { IsSuccess = true };
        }

        /// <summary>The stored photo with its size, to be saved by the client.</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/residents/{residentId}/photo/save/initialize")]
        private ResidentPhotoSaveInitializeResponseDto ResidentPhotoSaveInitialize(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinResidentImageIsExport);
            var resident = FacilityResident(request);
            if (resident.PhotoBase64 == null)
            {
                return new ResidentPhotoSaveInitializeResponseDto { IsSuccess = false, Message = "写真が登録されていません。" };
            }
            var bytes = Convert.FromBase64String(resident.PhotoBase64);
            using (var image = System.Drawing.Image.FromStream(new MemoryStream(bytes)))
            {
                return new ResidentPhotoSaveInitializeResponseDto
                {
                    IsSuccess = true,
                    SizeByte = bytes.Length,
                    WidthPixel = image.Width,
                    HeightPixel = image.Height,
                    PhotoBase64 = resident.PhotoBase64,
                };
            }
        }

        [Route("GET", Api + "facilities/{facilityId}/masters/residents/{residentId}/settings/qr")]
        private ResidentMasterCustomQrRestOutDto CustomQrLoad(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinResidentBaseMasterFormIsRead);
            var resident = FacilityResident(request);
            return new ResidentMasterCustomQrRestOutDto
            {
                ResidentRow = resident.RowNo,
                CanSave = HasPermission(request, PermissionIds.WinResidentBaseMasterFormIsWrite),
                Name = resident.LastName + " " + resident.FirstName,
                Qr = resident.CustomQr ?? string.Empty,
            };
        }

        /// <summary>Allocates the QR; one allocated to another resident of the facility gets 400.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/masters/residents/{residentId}/settings/qr")]
        private ResidentMasterCustomQrAllocateRestOutDto CustomQrAllocate(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinResidentBaseMasterFormIsWrite);
            var resident = FacilityResident(request);
            var qr = request.Body<ResidentMasterCustomQrAllocateRestInDto>()?.Qr?.Trim();
            if (string.IsNullOrEmpty(qr))
            {
                throw new BffException(HttpStatusCode.BadRequest, "QRが指定されていません。");
            }
            var holder = _store.Residents.FirstOrDefault(r => r != resident && r.IsAlive && r.FacilityId == resident.FacilityId && r.CustomQr == qr);
            if (holder != null)
            {
                throw new BffException(HttpStatusCode.BadRequest, $"このQRは{holder.LastName} {holder.FirstName}様に割り当てられています。");
            }
            resident.CustomQr = qr;
            return new ResidentMasterCustomQrAllocateRestOutDto();
        }

        /// <summary>Releases the QR sent; 400 when the resident holds another one by now.</summary>
        [Route("DELETE", Api + "facilities/{facilityId}/masters/residents/{residentId}/settings/qr")]
        private ResidentMasterCustomQrDeallocateRestOutDto CustomQrDeallocate(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinResidentBaseMasterFormIsWrite);
            var resident = FacilityResident(request);
            if (resident.CustomQr == null || resident.CustomQr != request.Body<ResidentMasterCustomQrDeallocateRestInDto>()?.Qr)
            {
                throw new BffException(HttpStatusCode.BadRequest, "割り当てられているQRが変更されています。最新の情報を表示してください。");
            }
            resident.CustomQr = null;
            return new ResidentMasterCustomQrDeallocateRestOutDto();
        }

        /// <summary>
        /// Adds a resident for each line after the header (姓,名,セイ,メイ,居室,生年月日); nothing is added
        /// when a line is wrong, and each wrong line is named.
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/masters/residents/csv/trigger/import")]
        private ResidentMasterCsvImportRestOutDto ResidentMastersCsvImport(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinResidentCsvImportIsExecute);
            var body = request.Body<ResidentMasterCsvImportRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var messages = new List<string>();
            var residents = new List<Resident>();
            foreach (var (lineNo, fields) in CsvLines(body.LineRawString))
            {
                string Field(int index) => index < fields.Length ? fields[index].Trim() : string.Empty;
                var refusal = ResidentRefusal(Field(0), Field(1));
                DateTime birthday = default;
                if (refusal == null && Field(5).Length > 0 && !DateTime.TryParseExact(Field(5), new[] { "yyyy/M/d", "yyyy-M-d", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out birthday))
                {
                    refusal = $"生年月日「{Field(5)}」が正しくありません。";
                }
                if (refusal != null)
                {
                    messages.Add($"{lineNo}行目：{refusal}");
                    continue;
                }
                string Phonetic(string s) => body.ConvertNamePhoneticToWideString ? s.Normalize(NormalizationForm.FormKC) : s;
                var room = body.ConvertRoomToWideString ? ToWide(Field(4)) : body.ConvertRoomToNarrowString ? ToNarrow(Field(4)) : Field(4);
                residents.Add(new Resident
                {
                    ResidentId = Guid.NewGuid(),
                    FacilityId = facility.FacilityId,
                    LastName = Field(0),
                    FirstName = Field(1),
                    LastNamePhonetic = Phonetic(Field(2)),
                    FirstNamePhonetic = Phonetic(Field(3)),
                    Room = room,
                    Birthday = Field(5).Length > 0 ? birthday : (DateTime?)null,
                });
            }
            if (residents.Count == 0 && messages.Count == 0)
            {
                messages.Add("取り込む入居者がありません。");
            }
            if (messages.Count > 0)
            {
                return new ResidentMasterCsvImportRestOutDto { IsSuccess = false, Messages = messages.ToArray() };
            }
            foreach (var resident in residents)
            {
                resident.RowNo = _store.Residents.Select(r => r.RowNo).DefaultIfEmpty(0).Max() + 1;
                _store.Residents.Add(resident);
            }
            return new ResidentMasterCsvImportRestOutDto { IsSuccess = true, Messages = Array.Empty<string>() };
        }

        /// <summary>The residents' QR labels (their QR, name and room) on the sheet chosen, as a PDF.</summary>
        [Route("POST", Api + "facilities/{facilityId}/masters/residents/labelSheet/create")]
        private ResidentQrLabelSheetCreateResponseDto ResidentQrLabelSheetCreate(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinResidentQrPrintIsExecute);
            var body = request.Body<ResidentQrLabelSheetCreateRequestDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var labels = (body.ResidentRowNoes ?? Array.Empty<long>())
                .Select(rowNo => ResidentOfRowNo(facility, rowNo)
                    ?? throw new BffException(HttpStatusCode.NotFound, "入居者が見つかりません。最新の情報を表示してください。"))
                .Select(r => new QrLabel($"1{r.RowNo:D10}", $"{r.LastName} {r.FirstName} 様", r.Room));
            var (pdf, refusal) = CreateLabelSheetPdf(body.LabelSheetType, body.Count, body.StartIndexFromOne, body.LeftMarginOffsetMm, body.TopMarginOffsetMm, labels.ToArray());
            return new ResidentQrLabelSheetCreateResponseDto { IsSuccess = refusal == null, Message = refusal, PdfBase64 = pdf };
        }

        /// <summary>The facility's residents with the groups that hold each, and the facility's groups.</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/residents/groups/bulkAllocations")]
        private GroupBulkAllocationsInitializeRestOutDto GroupBulkAllocationsLoad(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinGroupMasterFormIsRead);
            var groups = _store.GroupsOf(facility.FacilityId).ToArray();
            return new GroupBulkAllocationsInitializeRestOutDto
            {
                Residents = _store.Residents.Where(r => r.FacilityId == facility.FacilityId && r.IsAlive).OrderBy(r => r.Room).ThenBy(r => r.RowNo)
                    .Select(r => new GroupBulkAllocationsInitializeRestOutDto.GroupBulkAllocationsRestItem
                    {
                        Id = r.ResidentId,
                        Row = r.RowNo,
                        Name = r.LastName + " " + r.FirstName,
                        Phonetic = r.LastNamePhonetic + " " + r.FirstNamePhonetic,
                        Room = r.Room,
                        GroupIds = groups.Where(g => g.ResidentIds.Contains(r.ResidentId)).Select(g => g.GroupId).ToArray(),
                    }).ToArray(),
                GroupMasters = groups.Select(g => new GroupBulkAllocationsInitializeRestOutDto.GroupBulkAllocationGroupMasterRestItem { Id = g.GroupId, Name = g.GroupName }).ToArray(),
                CanSave = HasPermission(request, PermissionIds.WinGroupMasterFormIsWrite),
            };
        }

        /// <summary>Allocates and releases the groups sent for each resident; a resident or group not of the facility gets 400 and nothing changes.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/masters/residents/groups/bulkAllocations")]
        private GroupBulkAllocationsSaveRestOutDto GroupBulkAllocationsSave(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinGroupMasterFormIsWrite);
            var items = request.Body<GroupBulkAllocationsSaveRestInDto>()?.Residents ?? Array.Empty<GroupBulkAllocationsSaveRestInDto.GroupBulkAllocationsSaveRestItem>();
            var groups = _store.GroupsOf(facility.FacilityId).ToDictionary(g => g.GroupId);
            var changed = "入居者またはグループが変更されています。最新の情報を表示してください。";
            foreach (var item in items)
            {
                if (FacilityResident(facility, item.ResidentId) == null
                    || (item.AllocateGroupIds ?? Array.Empty<Guid>()).Concat(item.DeallocateGroupIds ?? Array.Empty<Guid>()).Any(id => !groups.ContainsKey(id)))
                {
                    throw new BffException(HttpStatusCode.BadRequest, changed);
                }
            }
            foreach (var item in items)
            {
                foreach (var group in (item.AllocateGroupIds ?? Array.Empty<Guid>()).Select(id => groups[id]).Where(g => !g.ResidentIds.Contains(item.ResidentId)))
                {
                    group.ResidentIds.Add(item.ResidentId);
                }
                foreach (var id in item.DeallocateGroupIds ?? Array.Empty<Guid>())
                {
                    groups[id].ResidentIds.Remove(item.ResidentId);
                }
            }
            return new GroupBulkAllocationsSaveRestOutDto();
        }

        private const string GroupChangedMessage = "グループが変更されています。最新の情報を表示してください。";

        /// <summary>The path's {residentId}, a resident of the path's facility not removed; else 404.</summary>
        private Resident FacilityResident(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            var residentId = PathGuid(request, "residentId");
            return FacilityResident(facility, residentId)
                ?? throw new BffException(HttpStatusCode.NotFound, "入居者が見つかりません。最新の情報を表示してください。");
        }

        /// <summary>The facility's resident (not removed) of the row number; null when there is none.</summary>
        private Resident ResidentOfRowNo(Facility facility, long rowNo)
        {
            return _store.Residents.SingleOrDefault(r => r.RowNo == rowNo && r.FacilityId == facility.FacilityId && r.IsAlive);
        }

        /// <summary>The facility's groups of the row numbers; null when one is not the facility's.</summary>
        private List<Group> FacilityGroups(Facility facility, long[] rowNoes)
        {
            var groups = (rowNoes ?? Array.Empty<long>()).Distinct().Select(n => _store.GroupsOf(facility.FacilityId).SingleOrDefault(g => g.RowNo == n)).ToList();
            return groups.Contains(null) ? null : groups;
        }

        private static string ResidentRefusal(string lastName, string firstName)
        {
            return string.IsNullOrWhiteSpace(lastName) || string.IsNullOrWhiteSpace(firstName) ? "姓と名を入力してください。" : null;
        }

        private static string EmptyToNull(string value) => string.IsNullOrEmpty(value) ? null : value;

        /// <summary>The printable ASCII characters of the text as their full-width forms.</summary>
        private static string ToWide(string s) => new string(s.Select(c => c == ' ' ? '\u3000' : c > ' ' && c <= '~' ? (char)(c + 0xFEE0) : c).ToArray());

        /// <summary>The full-width forms of the text as printable ASCII characters.</summary>
        private static string ToNarrow(string s) => new string(s.Select(c => c == '\u3000' ? ' ' : c >= '！' && c <= '～' ? (char)(c - 0xFEE0) : c).ToArray());

        /// <summary>The lines of a CSV text after its header line, with their line numbers, split into fields ("" quotes a field).</summary>
        private static IEnumerable<(int LineNo, string[] Fields)> CsvLines(string text)
        {
            var lines = (text ?? string.Empty).Replace("\r\n", "\n").Split('\n');
            for (var i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                {
                    continue;
                }
                var fields = new List<string>();
                var field = new StringBuilder();
                var quoted = false;
                for (var j = 0; j < lines[i].Length; j++)
                {
                    var c = lines[i][j];
                    if (c == '"' && quoted && j + 1 < lines[i].Length && lines[i][j + 1] == '"')
                    {
                        field.Append(c);
                        j++;
                    }
                    else if (c == '"')
                    {
                        quoted = !quoted;
                    }
                    else if (c == ',' && !quoted)
                    {
                        fields.Add(field.ToString());
                        field.Clear();
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                fields.Add(field.ToString());
                yield return (i + 1, fields.ToArray());
            }
        }
    }
}
