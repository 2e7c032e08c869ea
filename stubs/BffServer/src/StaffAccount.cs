// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// A staff member's account (StaffMasterRestRepository's settings initialize and load, the account
// routes under masters/staffs/{staffId}/accounts, the role list) and the account policy
// (SettingsRepository.AccountPolicyAsync). A staff member's account is the one linked to it
// (Account.StaffId); a change here is what the next login checks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Velnelin.Fukuyakkun.V1.Shared.Roles;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>What the account may do on the facility's staff master (and its own account).</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/staffs/settings/trigger/initialize")]
        private StaffMasterSettingsInitializeRestOutDto StaffMasterSettingsInitialize(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            var read = HasPermission(request, PermissionIds.WinStaffBaseMasterFormIsRead);
            var write = HasPermission(request, PermissionIds.WinStaffBaseMasterFormIsWrite);
            var accountUpdate = HasPermission(request, PermissionIds.WinManagementAccountMasterEditFormIsUpdate);
            var confirm = HasPermission(request, PermissionIds.WinDosingResultFormDoConfirmIsExecute);
            var approval = HasPermission(request, PermissionIds.WinDosingResultFormDoApprovalIsExecute);
            return new StaffMasterSettingsInitializeRestOutDto
            {
                JobMasters = _store.JobsOf(facility.TenantId).Where(j => j.IsAlive).Select(j => new StaffMasterSettingsInitializeRestOutDto.JoMasterItem(j.RowNo, j.JobName)).ToArray(),
                CareNoteOption = facility.CareNoteOption,
                CanView = read,
                CanCreate = write,
                CanUpdate = write,
                CanRemove = write,
                CanNameFieldUpdate = HasPermission(request, PermissionIds.WinStaffEditFormNameIsChangeWrite),
                CanJobFieldUpdate = write,
                CanConfirmSecretFieldView = read && (confirm || approval),
                CanConfirmSecretFieldUpdate = write && (confirm || approval),
                CanIsConfirmFieldView = read && confirm,
                CanIsConfirmFieldUpdate = write && confirm,
                CanIsApprovalFieldView = read && approval,
                CanIsApprovalFieldUpdate = write && approval,
                CanAccountCreate = write && accountUpdate,
                CanAccountLoginIdChange = HasPermission(request, PermissionIds.WinManagementAccountMasterEditFormIsChangeLoginId),
                CanAccountSecretChange = HasPermission(request, PermissionIds.WinManagementAccountMasterEditFormIsChangeSecret),
                CanAccountRoleChange = accountUpdate,
                CanAccountLoginUnlock = accountUpdate,
                EnabledStaffAccountFuture = TenantOf(facility).EnabledStaffAccountFuture,
                EnableManyRole = TenantOf(facility).EnableManyRole,
            };
        }

        /// <summary>One staff member of the facility with its account's login id, lock and roles.</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/staffs/{staffId}/settings/trigger/load")]
        private StaffMasterSettingsLoadRestOutDto StaffMasterSettingsLoad(BffRequest request)
        {
            var staff = FacilityStaff(request);
            if (staff.StaffId != request.Account.StaffId)
            {
                RequirePermission(request, PermissionIds.WinStaffBaseMasterFormIsRead);
            }
            var account = _store.Accounts.SingleOrDefault(a => a.StaffId == staff.StaffId);
            return new StaffMasterSettingsLoadRestOutDto
            {
                RowNo = staff.RowNo,
                StaffId = staff.StaffId,
                FacilityId = staff.FacilityId,
                LocalId = staff.LocalId,
                LastName = staff.LastName,
                FirstName = staff.FirstName,
                LastNamePhonetic = staff.LastNamePhonetic,
                FirstNamePhonetic = staff.FirstNamePhonetic,
                JobRowNo = staff.JobRowNo,
                JobName = _store.JobName(staff.JobRowNo),
                ConfirmSecret = ChangesConfirm(request) ? staff.ConfirmSecret : null,
                IsConfirm = staff.IsConfirm,
                IsApproval = staff.IsApproval,
                Account = account != null,
                LoginId = account?.LoginId,
                AuthFailedLocked = account?.AuthFailedLocked ?? false,
                Roles = (account?.RoleIds ?? new List<Guid>())
                    .Select(id => _store.Roles.SingleOrDefault(r => r.Id == id))
                    .Where(r => r != null)
                    .Select(r => new StaffMasterSettingsLoadRestOutDto.StaffMasterSettingsLoadRestRole { Id = r.Id, Name = r.Name })
                    .ToArray(),
            };
        }

        /// <summary>The new login id: it must keep the id policy and be no other account's of the tenant.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/masters/staffs/{staffId}/accounts/loginId")]
        private StaffMasterAccountChangeLoginIdRestOutDto StaffMasterAccountChangeLoginId(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementAccountMasterEditFormIsChangeLoginId);
            var account = StaffAccountOf(request);
            var loginId = (request.Body<StaffMasterAccountChangeLoginIdRestInDto>()?.AfterLoginId ?? string.Empty).Trim();
            CheckPolicy(_store.AccountPolicy.IdPolicy, loginId, "ログインID");
            if (_store.Accounts.Any(a => a != account && a.TenantId == account.TenantId && string.Equals(a.LoginId, loginId, StringComparison.OrdinalIgnoreCase)))
            {
                throw new BffException(HttpStatusCode.BadRequest, "このログインIDは既に使用されています。");
            }
            account.LoginId = loginId;
            return new StaffMasterAccountChangeLoginIdRestOutDto();
        }

        /// <summary>The new secret: it must keep the secret policy.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/masters/staffs/{staffId}/accounts/secret")]
        private StaffMasterAccountChangeSecretRestOutDto StaffMasterAccountChangeSecret(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementAccountMasterEditFormIsChangeSecret);
            var account = StaffAccountOf(request);
            var secret = request.Body<StaffMasterAccountChangeSecretRestInDto>()?.AfterSecret ?? string.Empty;
            CheckPolicy(_store.AccountPolicy.SecretPolicy, secret, "パスワード");
            account.Secret = secret;
            return new StaffMasterAccountChangeSecretRestOutDto();
        }

        /// <summary>Stores the roles sent: roles of the tenant, only one unless the tenant allows many.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/masters/staffs/{staffId}/accounts/roles")]
        private StaffMasterAccountChangeRoleRestOutDto StaffMasterAccountChangeRoles(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementAccountMasterEditFormIsUpdate);
            var account = StaffAccountOf(request);
            var roleIds = (request.Body<StaffMasterAccountChangeRoleRestInDto>()?.RoleIds ?? Array.Empty<Guid>()).Distinct().ToList();
            if (roleIds.Any(id => !_store.Roles.Any(r => r.Id == id && r.TenantId == account.TenantId)))
            {
                throw new BffException(HttpStatusCode.BadRequest, "ロールの指定が正しくありません。");
            }
            if (roleIds.Count > 1 && !_store.Tenants.Single(t => t.TenantId == account.TenantId).EnableManyRole)
            {
                throw new BffException(HttpStatusCode.BadRequest, "ロールは1つだけ割当ててください。");
            }
            account.RoleIds = roleIds;
            return new StaffMasterAccountChangeRoleRestOutDto();
        }

        /// <summary>Clears the account's sign-in lock.</summary>
        [Route("PUT", Api + "facilities/{facilityId}/masters/staffs/{staffId}/accounts/login/unlock")]
        private StaffMasterAccountUnlockLoginRestOutDto StaffMasterAccountUnlockLogin(BffRequest request)
        {
            RequirePermission(request, PermissionIds.WinManagementAccountMasterEditFormIsUpdate);
            StaffAccountOf(request).AuthFailedLocked = false;
            return new StaffMasterAccountUnlockLoginRestOutDto();
        }

        /// <summary>The roles of the facility's tenant, in their stored order.</summary>
        [Route("GET", Api + "facilities/{facilityId}/masters/staffs/accounts/roles")]
        private StaffMasterAccountRolesRestOutDto StaffMasterAccountRoles(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            return new StaffMasterAccountRolesRestOutDto
            {
                Roles = _store.Roles
                    .Where(r => r.TenantId == facility.TenantId)
                    .Select(r => new StaffMasterAccountRolesRestItem { Id = r.Id, Name = r.Name })
                    .ToArray(),
            };
        }

        [Route("GET", Api + "facilities/{facilityId}/settings/accountPolicy")]
        private AccountPolicyRestOutDto AccountPolicy(BffRequest request)
        {
            ApprovedFacility(request);
            return Store.Copy(_store.AccountPolicy);
        }

        private Tenant TenantOf(Facility facility)
        {
            return _store.Tenants.Single(t => t.TenantId == facility.TenantId);
        }

        /// <summary>The path's {staffId}, a staff member of the path's facility; else 404.</summary>
        private Staff FacilityStaff(BffRequest request)
        {
            var facility = ApprovedFacility(request);
            var staffId = PathGuid(request, "staffId");
            return _store.Staffs.SingleOrDefault(s => s.StaffId == staffId && s.FacilityId == facility.FacilityId)
                ?? throw new BffException(HttpStatusCode.NotFound, "職員が見つかりません。");
        }

        /// <summary>The account linked to the path's staff member; 404 when it has none.</summary>
        private Account StaffAccountOf(BffRequest request)
        {
            var staff = FacilityStaff(request);
            return _store.Accounts.SingleOrDefault(a => a.StaffId == staff.StaffId)
                ?? throw new BffException(HttpStatusCode.NotFound, "職員のアカウントが見つかりません。");
        }

        /// <summary>400 unless the value keeps the policy (the characters the client allows: a-z A-Z 0-9 @ _ -).</summary>
        private static void CheckPolicy(AccountPolicyRestItem policy, string value, string name)
        {
            if (value.Length < policy.LengthMin || value.Length > policy.LengthMax)
            {
                throw new BffException(HttpStatusCode.BadRequest, $"{name}は{policy.LengthMin}～{policy.LengthMax}文字の範囲で指定してください。");
            }
            if (!Regex.IsMatch(value, "^[a-zA-Z0-9@_-]+$")
                || (policy.ContainsLower && !Regex.IsMatch(value, "[a-z]"))
                || (policy.ContainsUpper && !Regex.IsMatch(value, "[A-Z]"))
                || (policy.ContainsNumber && !Regex.IsMatch(value, "[0-9]"))
                || (policy.ContainsSpecialChar && !Regex.IsMatch(value, "[@_-]")))
            {
                throw new BffException(HttpStatusCode.BadRequest, $"{name}がポリシーを満たしていません。");
            }
        }
    }

    internal sealed partial class Store
    {
        /// <summary>The roles an account can be given, each of a tenant.</summary>
        public List<Role> Roles { get; set; } = new List<Role>();

        /// <summary>What a login id and a secret must keep.</summary>
        public AccountPolicyRestOutDto AccountPolicy { get; set; } = new AccountPolicyRestOutDto();
    }

    internal sealed partial class Role
    {
        public Guid Id { get; set; }

        public Guid TenantId { get; set; }

        public string Name { get; set; }
    }
}
