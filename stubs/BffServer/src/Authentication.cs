// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// Sign-in and the signed-in account: the login the Logon dialog sends, and the routes of
// AuthenticationRepository.
using System;
using System.Linq;
using System.Net;
using WebService.Rest.Dto;

namespace BffServer
{
    internal sealed partial class BffServer
    {
        /// <summary>
        /// Sign-in: checks tenant login id, login id and secret against the accounts and issues a JWT.
        /// </summary>
        [Route("POST", Api + "authentication/login", Anonymous = true)]
        private AccountLoginRestOutDto Login(BffRequest request)
        {
            var req = request.Body<AccountLoginRestInDto>() ?? new AccountLoginRestInDto();
            var tenant = _store.Tenants.SingleOrDefault(t => t.TenantLoginId == req.TenantLoginId);
            var account = tenant == null
                ? null
                : _store.Accounts.SingleOrDefault(a => a.TenantId == tenant.TenantId && a.LoginId == req.LoginId);
            if (account == null || account.Secret != req.Secret)
            {
                return new AccountLoginRestOutDto
                {
                    IsSuccess = false,
                    FailedReason = "テナントID、ログインIDまたはパスワードが正しくありません。",
                };
            }
            if (account.AuthFailedLocked)
            {
                return new AccountLoginRestOutDto
                {
                    IsSuccess = false,
                    FailedReason = "アカウントがロックされています。管理者にロックの解除を依頼してください。",
                };
            }

            var claims = new Common.FkV1JwtDto
            {
                Token = Store.NewTokenHash(),
                TenantId = account.TenantId,
                AccountId = account.AccountId,
                ClientAppId = req.ClientAppId,
                DeviceId = req.DeviceId,
                // The device is taken to stand in the account's first approved facility.
                DeviceFacilityId = account.ApprovedFacilityIds.FirstOrDefault(),
                Jti = Guid.NewGuid(),
            };
            return new AccountLoginRestOutDto
            {
                IsSuccess = true,
                JwtToken = _store.IssueToken(claims),
            };
        }

        /// <summary>AuthenticationRepository.LoadAccountAsync: the signed-in account.</summary>
        [Route("GET", Api + "authentication/account")]
        private AccountLoadRestOutDto LoadAccount(BffRequest request)
        {
            var account = request.Account;
            var facilities = account.ApprovedFacilityIds
                .Select(id => _store.FindFacility(id))
                .Where(f => f != null)
                .OrderBy(f => f.AreaCode).ThenBy(f => f.FacilityCode)
                .Select(f => new AllowFacilityRestItem
                {
                    AreaCode = f.AreaCode,
                    FacilityCode = f.FacilityCode,
                    AreaName = _store.FindArea(f.AreaCode)?.AreaName,
                    FacilityName = f.FacilityName,
                    JahisOption = f.JahisOption,
                    DataMartOption = f.DataMartOption,
                    FdsUrl = f.FdsUrl,
                    DosingCheckIgnoreNotPlan = f.DosingCheckIgnoreNotPlan,
                    FacilityId = f.FacilityId,
                    CareNoteOption = f.CareNoteOption,
                })
                .ToArray();
            return new AccountLoadRestOutDto
            {
                PharmacyId = account.PharmacyId,
                StaffId = account.StaffId,
                ServiceAgreementDoneDateTime = account.ServiceAgreementDoneDateTime,
                LoginId = account.LoginId,
                Alias = account.Alias,
                PermissionList = account.PermissionList,
                ApprovedFacilities = facilities,
                Oem = account.Oem,
            };
        }

        /// <summary>
        /// AuthenticationRepository.ChangeSelfSecretAsync: the signed-in account's new secret. The
        /// answer Dto has no field, so a refused change is a 400 whose Message the client shows.
        /// </summary>
        [Route("PUT", Api + "authentication/changeSelfSecret")]
        private SelfSecretChangeRestOutDto ChangeSelfSecret(BffRequest request)
        {
            var req = request.Body<SelfSecretChangeRestInDto>() ?? new SelfSecretChangeRestInDto();
            if (request.Account.Secret != req.BeforeSecret)
            {
                throw new BffException(HttpStatusCode.BadRequest, "現在のパスワードが正しくありません。");
            }
            if (string.IsNullOrEmpty(req.AfterSecret))
            {
                throw new BffException(HttpStatusCode.BadRequest, "新しいパスワードが入力されていません。");
            }
            request.Account.Secret = req.AfterSecret;
            return new SelfSecretChangeRestOutDto();
        }
    }
}
