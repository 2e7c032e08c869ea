/*
 * Signs the user in to the BFF with tenant ID, login ID and password, then loads the signed-in
 * account. OkButton_Click sets the order: it posts the credentials with a client that carries no
 * token and sets up the shared BFF client with the returned JWT. It then loads the account through
 * that client, stores the account data, the decoded JWT payload and the token in LoginInfo, and
 * applies the account's OEM colors. The dialog ends with OK only after all of these succeed; a
 * failure shows a message and leaves the form open.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Models;
using DosingChecker.Config;
using Newtonsoft.Json;
using Velnelin.Common.Tools;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker
{
    /// <summary>
    /// ログイン
    /// テナントID・ログインID・パスワードでBFFにサインインし、ログイン中のアカウント情報を読み込む
    /// </summary>
    public partial class Logon : Form
    {
        /// <summary>サインインのURI</summary>
        private const string LoginUri = "Dosing/Front/PcApps/api/v1/pc/authentication/login";

        /// <summary>BFFへの要求のタイムアウト</summary>
        private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(30);

        public Logon()
        {
            InitializeComponent();
        }

        private void Logon_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.favicon;
            // The title is Const.AppTitle formatted with the program version, followed by the
            // login label.
            this.Text = string.Format(Const.AppTitle, Program.Version) + " ログイン";
        }

        private async void OkButton_Click(object sender, EventArgs e)
        {
            // Disabling OK stops a second click from starting another sign-in while this one
            // awaits; the finally block re-enables it on every path, including early returns and
            // exceptions.
            okButton.Enabled = false;
            try
            {
                var baseUrl = WebService.Initial.GetInstance().GetBffBaseUrl();
                var platformVersion = Environment.OSVersion.VersionString;
                var appVersion = Program.Version;

                // サインイン (JWTなし)
                var authClient = RestConfiguration.CreateAuthenticationHttpClient(baseUrl, platformVersion, appVersion, RequestTimeout);
                // This request goes through the authentication client built above, not the shared
                // BFF client, since no JWT exists yet. The IDs are trimmed; the password is sent
                // as typed.
                var login = await authClient.PostJsonAsync<AccountLoginRestOutDto>(
                    LoginUri,
                    new AccountLoginRestInDto
                    {
                        ClientAppId = Guid.Parse(Const.ClientAppId),
                        DeviceId = Guid.Parse(Parameters.GetInstance().param.DeviceIdV1),
                        TenantLoginId = tenantLoginIdTextBox.Text.Trim(),
                        LoginId = loginIdTextBox.Text.Trim(),
                        Secret = secretTextBox.Text,
                        Version = appVersion,
                        Bender = Bender.Id,
                    },
                    CancellationToken.None);
                // The call itself failed: show the server's message, or a fixed connection-error
                // text when there is none.
                if (!login.IsSuccess)
                {
                    MsgBox.Error(this, string.IsNullOrEmpty(login.FailedUserMessage) ? "サーバーに接続できませんでした。" : login.FailedUserMessage);
                    return;
                }
                // 認証に失敗した場合は理由を表示し、再入力を待つ
                if (!login.Result.IsSuccess)
                {
                    MsgBox.Warn(this, login.Result.FailedReason);
                    return;
                }

                // 以降の要求はJWT付きで行う
                var jwt = login.Result.JwtToken;
                // This must run before the account load, which goes through the shared BFF client
                // set up here with the token.
                RestConfiguration.InitializeBffHttpClient(baseUrl, jwt, platformVersion, appVersion, RequestTimeout);

                var account = await new AuthenticationRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this))
                    .LoadAccountAsync(Bender.Id, CancellationToken.None);
                // The repository was built with a behavior object bound to this form for
                // status-code failures, so this path only returns.
                if (!account.IsSuccessfulStatusCode)
                {
                    return;
                }

                LoginInfo.GetInstance().SetLoginArea(CreateLoginArea(account.Result), ReadJwtPayload(jwt), jwt);
                ApplyOem(account.Result.Oem);

                // Setting DialogResult closes the form when it is shown as a dialog and tells the
                // caller that sign-in succeeded.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Exceptions, such as a token ReadJwtPayload cannot decode or an ID Guid.Parse
                // cannot read, are logged with this method and shown as a message.
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod());
                MsgBox.Error(this, ex.Message);
            }
            finally
            {
                okButton.Enabled = true;
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// アカウント情報からログイン情報を作る
        /// </summary>
        private static AreaTable CreateLoginArea(AccountLoadRestOutDto account)
        {
            // Permission and menu may be null; every flag then defaults to false, and missing
            // approved facilities give an empty list.
            var permission = account.PermissionList;
            var menu = permission?.MenuPermission;
            return new AreaTable
            {
                PharmacyId = account.PharmacyId,
                StaffId = account.StaffId,
                ApprovedFacilities = (account.ApprovedFacilities ?? Array.Empty<AllowFacilityRestItem>())
                    .Select(x => new FacilityTable
                    {
                        FacilityId = x.FacilityId,
                        AreaCode = x.AreaCode,
                        AreaName = x.AreaName,
                        FacilityCode = x.FacilityCode,
                        FacilityName = x.FacilityName,
                        JahisOption = x.JahisOption,
                        FdsUrl = x.FdsUrl,
                        DosingCheckIgnoreNotPlan = x.DosingCheckIgnoreNotPlan,
                    })
                    .ToList(),
                PermissionList = new PermissionList
                {
                    MenuPermission = new MenuPermissionItem
                    {
                        PlanByResident = menu?.PlanByResident ?? false,
                        DailyPlan = menu?.DailyPlan ?? false,
                        DosingResult = menu?.DosingResult ?? false,
                        ResidentMaster = menu?.ResidentMaster ?? false,
                        StaffMaster = menu?.StaffMaster ?? false,
                        TakingPointMaster = menu?.TakingPointMaster ?? false,
                        PharmacyMaster = menu?.PharmacyMaster ?? false,
                        DataMart = menu?.DataMart ?? false,
                        Summary = menu?.Summary ?? false,
                        Management = menu?.Management ?? false,
                    },
                    SummaryOfPlanResidentCount = permission?.SummaryOfPlanResidentCount ?? false,
                    SummaryOfDosingResultErrorKind = permission?.SummaryOfDosingResultErrorKind ?? false,
                    SummaryOfDosingResultFacility = permission?.SummaryOfDosingResultFacility ?? false,
                    SummaryOfDosingResultStaff = permission?.SummaryOfDosingResultStaff ?? false,
                },
            };
        }

        /// <summary>
        /// JWTのペイロード(base64url)を読む
        /// </summary>
        private static FkV1JwtDto ReadJwtPayload(string jwt)
        {
            // A JWT is header.payload.signature in base64url. The middle part is taken and its
            // URL-safe characters are mapped back to the standard base64 alphabet.
            var payload = jwt.Split('.')[1].Replace('-', '+').Replace('_', '/');
            // Base64 needs a length divisible by 4: a 10-character payload gets (4 - 2) % 4 = 2
            // '=' signs, and a 12-character one gets (4 - 0) % 4 = 0.
            payload += new string('=', (4 - payload.Length % 4) % 4);
            // The decoded bytes are read as UTF-8 JSON.
            return JsonConvert.DeserializeObject<FkV1JwtDto>(Encoding.UTF8.GetString(Convert.FromBase64String(payload)));
        }

        /// <summary>
        /// アカウントのOEM配色を画面の配色にする
        /// </summary>
        private static void ApplyOem(OemRestItem oem)
        {
            // Each color is set only when the account supplies it; otherwise OemProfile keeps its
            // current value.
            if (oem?.BaseColor != null)
            {
                OemProfile.BackBaseColor = Color.FromArgb(oem.BaseColor.R, oem.BaseColor.G, oem.BaseColor.B);
            }
            if (oem?.ThickColor != null)
            {
                OemProfile.BackThickColor = Color.FromArgb(oem.ThickColor.R, oem.ThickColor.G, oem.ThickColor.B);
            }
        }
    }
}
