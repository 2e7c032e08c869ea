// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The staff master (職員設定) beyond its list: create, update and remove a staff member, the CSV
// import, the QR label sheet and the creation of a staff member's login account
// (StaffMasterRestRepository). A staff member's job (職種) is one of the tenant's jobs (seed "jobs").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class Staff
    {
        public bool HasNfc { get; set; }
    }

    internal sealed partial class Store
    {
        public string JobName(long? jobRowNo)
        {
            return Jobs.SingleOrDefault(j => j.RowNo == jobRowNo)?.JobName;
        }
    }

    internal sealed partial class BffServer
    {
        /// <summary>A new staff member, last in the row numbers; a blank name, a job that can't be chosen or a wrong confirm secret is refused.</summary>
        [Route("POST", Api + "facilities/{facilityId}/masters/staffs/settings/trigger/save")]
        private StaffMasterSettingsCreateRestOutDto StaffMasterSettingsCreate(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinStaffBaseMasterFormIsWrite);
            var body = request.Body<StaffMasterSettingsCreateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var staff = new Staff
            {
                RowNo = _store.Staffs.Select(s => s.RowNo).DefaultIfEmpty(0).Max() + 1,
                StaffId = Guid.NewGuid(),
                FacilityId = facility.FacilityId,
            };
            var refusal = StaffRefusal(facility, staff, body.LastName, body.FirstName, body.JobRowNo)
                ?? ConfirmRefusal(request, facility, staff, body.IsConfirm, body.IsApproval, body.ConfirmSecret);
            if (refusal != null)
            {
                return new StaffMasterSettingsCreateRestOutDto { IsSuccess = false, Message = refusal };
            }
            SetStaff(staff, body.LastName, body.FirstName, body.LastNamePhonetic, body.FirstNamePhonetic, body.JobRowNo);
            SetConfirm(request, staff, body.IsConfirm, body.IsApproval, body.ConfirmSecret);
            _store.Staffs.Add(staff);
            return new StaffMasterSettingsCreateRestOutDto { IsSuccess = true, StaffId = staff.StaffId, StaffRowNo = staff.RowNo };
        }

        /// <summary>Stores the fields the account may change (the name only with the name permission).</summary>
        [Route("PUT", Api + "facilities/{facilityId}/masters/staffs/{staffId}/settings/trigger/save")]
        private StaffMasterSettingsUpdateRestOutDto StaffMasterSettingsUpdate(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinStaffBaseMasterFormIsWrite);
            var staff = AliveFacilityStaff(request);
            var facility = _store.FindFacility(staff.FacilityId);
            var body = request.Body<StaffMasterSettingsUpdateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var changesName = HasPermission(request, PermissionIds.WinStaffEditFormNameIsChangeWrite);
            var refusal = StaffRefusal(facility, staff, changesName ? body.LastName : staff.LastName, changesName ? body.FirstName : staff.FirstName, body.JobRowNo)
                ?? ConfirmRefusal(request, facility, staff, body.IsConfirm, body.IsApproval, body.ConfirmSecret);
            if (refusal != null)
            {
                return new StaffMasterSettingsUpdateRestOutDto { IsSuccess = false, Message = refusal };
            }
            if (changesName)
            {
                SetStaff(staff, body.LastName, body.FirstName, body.LastNamePhonetic, body.FirstNamePhonetic, body.JobRowNo);
            }
            else
            {
                staff.JobRowNo = body.JobRowNo;
            }
            SetConfirm(request, staff, body.IsConfirm, body.IsApproval, body.ConfirmSecret);
            return new StaffMasterSettingsUpdateRestOutDto { IsSuccess = true };
        }

        /// <summary>The staff member is no longer listed (is_alive false) and its login account is removed; the signed-in account's own staff member is refused.</summary>
        [Route("DELETE", Api + "facilities/{facilityId}/masters/staffs/{staffId}/settings/trigger/save")]
        private StaffMasterSettingsRemoveRestOutDto StaffMasterSettingsRemove(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinStaffBaseMasterFormIsWrite);
            var staff = AliveFacilityStaff(request);
            if (staff.StaffId == request.Account.StaffId)
            {
                return new StaffMasterSettingsRemoveRestOutDto { IsSuccess = false, Message = "ログイン中のアカウントの職員は削除できません。" };
            }
            staff.IsAlive = false;
            _store.Accounts.RemoveAll(a => a.StaffId == staff.StaffId);
            return new StaffMasterSettingsRemoveRestOutDto { IsSuccess = true };
        }

        /// <summary>
        /// Adds a staff member for each line after the header (姓,名,セイ,メイ,職種,確認承認パスワード,確認権限,承認権限);
        /// nothing is added when a line is wrong, and each wrong line is named.
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/masters/staffs/csv/trigger/importRev2")]
        private StaffMasterCsvImportRestOutDto StaffMastersCsvImport(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinStaffCsvImportIsExecute);
            var body = request.Body<StaffMasterCsvImportRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var messages = new List<string>();
            var staffs = new List<Staff>();
            foreach (var (lineNo, fields) in CsvLines(body.LineRawString))
            {
                string Field(int index) => index < fields.Length ? fields[index].Trim() : string.Empty;
                var job = _store.JobsOf(facility.TenantId).FirstOrDefault(j => j.IsAlive && j.JobName == Field(4));
                var flags = new[] { Field(6), Field(7) };
                var staff = new Staff { StaffId = Guid.NewGuid(), FacilityId = facility.FacilityId };
                var refusal = StaffRefusal(facility, staff, Field(0), Field(1), null)
                    ?? (Field(4).Length > 0 && job == null ? $"職種「{Field(4)}」は登録されていません。" : null)
                    ?? (flags.Any(f => f != string.Empty && f != "0" && f != "1") ? "確認権限・承認権限は1か0で指定してください。" : null)
                    ?? ConfirmRefusal(request, facility, staff, flags[0] == "1", flags[1] == "1", Field(5))
                    ?? (Field(5).Length > 0 && staffs.Any(s => s.ConfirmSecret == Field(5)) ? ConfirmSecretTakenMessage : null);
                if (refusal != null)
                {
                    messages.Add($"{lineNo}行目：{refusal}");
                    continue;
                }
                SetStaff(staff, Field(0), Field(1), Field(2), Field(3), job?.RowNo);
                SetConfirm(request, staff, flags[0] == "1", flags[1] == "1", Field(5));
                staffs.Add(staff);
            }
            if (staffs.Count == 0 && messages.Count == 0)
            {
                messages.Add("取り込む職員がありません。");
            }
            if (messages.Count > 0)
            {
                return new StaffMasterCsvImportRestOutDto { IsSuccess = false, Messages = messages.ToArray() };
            }
            foreach (var staff in staffs)
            {
                staff.RowNo = _store.Staffs.Select(s => s.RowNo).DefaultIfEmpty(0).Max() + 1;
                _store.Staffs.Add(staff);
            }
            return new StaffMasterCsvImportRestOutDto { IsSuccess = true, Messages = Array.Empty<string>() };
        }

        /// <summary>The staff members' QR labels (their QR, name and job) on the sheet chosen, as a PDF.</summary>
        [Route("POST", Api + "facilities/{facilityId}/masters/staffs/labelSheet/create")]
        private StaffQrLabelSheetCreateResponseDto StaffQrLabelSheetCreate(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            RequirePermission(request, PermissionIds.WinStaffQrPrintIsExecute);
            var body = request.Body<StaffQrLabelSheetCreateRequestDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var labels = (body.StaffRowNoes ?? Array.Empty<long>())
                .Select(rowNo => _store.Staffs.SingleOrDefault(s => s.RowNo == rowNo && s.FacilityId == facility.FacilityId && s.IsAlive)
                    ?? throw new BffException(HttpStatusCode.NotFound, "職員が見つかりません。最新の情報を表示してください。"))
                .Select(s => new QrLabel($"2{s.RowNo:D10}", $"{s.LastName} {s.FirstName}", _store.JobName(s.JobRowNo)));
            var (pdf, refusal) = CreateLabelSheetPdf(body.LabelSheetType, body.Count, body.StartIndexFromOne, body.LeftMarginOffsetMm, body.TopMarginOffsetMm, labels.ToArray());
            return new StaffQrLabelSheetCreateResponseDto { IsSuccess = refusal == null, Message = refusal, PdfBase64 = pdf };
        }

        /// <summary>
        /// A login account of the staff member (one that has none), on the staff member's facility:
        /// the login id and secret must keep the policy, the login id be no other account's of the
        /// tenant, the roles be the tenant's (one only unless it allows many).
        /// </summary>
        [Route("POST", Api + "facilities/{facilityId}/masters/staffs/{staffId}/accounts/trigger/create")]
        private StaffMasterAccountCrateRestOutDto StaffMasterAccountCreate(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinStaffBaseMasterFormIsWrite);
            RequirePermission(request, PermissionIds.WinManagementAccountMasterEditFormIsUpdate);
            var staff = AliveFacilityStaff(request);
            var tenant = TenantOf(_store.FindFacility(staff.FacilityId));
            if (!tenant.EnabledStaffAccountFuture)
            {
                throw new BffException(HttpStatusCode.BadRequest, "職員のアカウントは利用できません。");
            }
            if (_store.Accounts.Any(a => a.StaffId == staff.StaffId))
            {
                throw new BffException(HttpStatusCode.BadRequest, "この職員のアカウントは既に登録されています。");
            }
            var body = request.Body<StaffMasterAccountCrateRestInDto>() ?? throw new BffException(HttpStatusCode.BadRequest);
            var loginId = (body.LoginId ?? string.Empty).Trim();
            CheckPolicy(_store.AccountPolicy.IdPolicy, loginId, "ログインID");
            if (_store.Accounts.Any(a => a.TenantId == tenant.TenantId && string.Equals(a.LoginId, loginId, StringComparison.OrdinalIgnoreCase)))
            {
                throw new BffException(HttpStatusCode.BadRequest, "このログインIDは既に使用されています。");
            }
            CheckPolicy(_store.AccountPolicy.SecretPolicy, body.Secret ?? string.Empty, "パスワード");
            var roleIds = (body.RoleIds ?? Array.Empty<Guid>()).Distinct().ToList();
            if (roleIds.Any(id => !_store.Roles.Any(r => r.Id == id && r.TenantId == tenant.TenantId)))
            {
                throw new BffException(HttpStatusCode.BadRequest, "ロールの指定が正しくありません。");
            }
            if (roleIds.Count > 1 && !tenant.EnableManyRole)
            {
                throw new BffException(HttpStatusCode.BadRequest, "ロールは1つだけ割当ててください。");
            }
            _store.Accounts.Add(new Account
            {
                AccountId = Guid.NewGuid(),
                TenantId = tenant.TenantId,
                LoginId = loginId,
                Secret = body.Secret,
                Alias = staff.LastName + " " + staff.FirstName,
                StaffId = staff.StaffId,
                ApprovedFacilityIds = new List<Guid> { staff.FacilityId },
                RoleIds = roleIds,
            });
            return new StaffMasterAccountCrateRestOutDto();
        }

        private const string ConfirmSecretTakenMessage = "この確認承認パスワードは他の職員が使用しています。";

        /// <summary>The path's {staffId}, a staff member of the path's facility not removed; else 404.</summary>
        private Staff AliveFacilityStaff(BffRequest request)
        {
            var staff = FacilityStaff(request);
            return staff.IsAlive ? staff : throw new BffException(HttpStatusCode.NotFound, "職員が見つかりません。最新の情報を表示してください。");
        }

        /// <summary>Why the name or job can't be stored; null when they can.</summary>
        private string StaffRefusal(Facility facility, Staff staff, string lastName, string firstName, long? jobRowNo)
        {
            if (string.IsNullOrWhiteSpace(lastName) || string.IsNullOrWhiteSpace(firstName))
            {
                return "姓と名を入力してください。";
            }
            if (jobRowNo != null && jobRowNo != staff.JobRowNo && !_store.JobsOf(facility.TenantId).Any(j => j.IsAlive && j.RowNo == jobRowNo))
            {
                return "職種が見つかりません。最新の情報を表示してください。";
            }
            return null;
        }

        /// <summary>
        /// Why the confirm and approval fields can't be stored (those the account may change): a staff
        /// member who confirms or approves needs a confirm secret, and no other staff member of the
        /// facility may use it; null when they can.
        /// </summary>
        private string ConfirmRefusal(BffRequest request, Facility facility, Staff staff, bool isConfirm, bool isApproval, string confirmSecret)
        {
            if (!ChangesConfirm(request))
            {
                return null;
            }
            var secret = confirmSecret?.Trim() ?? string.Empty;
            if (secret.Length == 0)
            {
                return isConfirm || isApproval ? "確認権限・承認権限のある職員には確認承認パスワードを入力してください。" : null;
            }
            return _store.Staffs.Any(s => s != staff && s.IsAlive && s.FacilityId == facility.FacilityId && s.ConfirmSecret == secret) ? ConfirmSecretTakenMessage : null;
        }

        /// <summary>Whether the account may change the confirm and approval fields: it confirms or approves results itself.</summary>
        private static bool ChangesConfirm(BffRequest request)
        {
            return HasPermission(request, PermissionIds.WinDosingResultFormDoConfirmIsExecute) || HasPermission(request, PermissionIds.WinDosingResultFormDoApprovalIsExecute);
        }

        private static void SetStaff(Staff staff, string lastName, string firstName, string lastNamePhonetic, string firstNamePhonetic, long? jobRowNo)
        {
            staff.LastName = lastName.Trim();
            staff.FirstName = firstName.Trim();
            staff.LastNamePhonetic = lastNamePhonetic?.Trim();
            staff.FirstNamePhonetic = firstNamePhonetic?.Trim();
            staff.JobRowNo = jobRowNo;
        }

        private static void SetConfirm(BffRequest request, Staff staff, bool isConfirm, bool isApproval, string confirmSecret)
        {
            if (HasPermission(request, PermissionIds.WinDosingResultFormDoConfirmIsExecute))
            {
                staff.IsConfirm = isConfirm;
            }
            if (HasPermission(request, PermissionIds.WinDosingResultFormDoApprovalIsExecute))
            {
                staff.IsApproval = isApproval;
            }
            if (ChangesConfirm(request))
            {
                staff.ConfirmSecret = string.IsNullOrWhiteSpace(confirmSecret) ? null : confirmSecret.Trim();
            }
        }
    }
}
