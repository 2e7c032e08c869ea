/*
 * Adds account settings to the main form. The button is shown only for accounts tied to a staff
 * member. Clicking it fetches the facility's account-setting permissions and opens the staff
 * account dialog with them.
 */
using System;
using System.Reflection;
using System.Threading;
using Common;
using DosingChecker.SubView.Account;
using Velnelin.Common.Tools;
using WebService.Rest.Repository;

namespace DosingChecker
{
    /// <summary>
    /// メイン画面：ログイン中アカウントのアカウント設定 (ログインID・パスワード変更)
    /// </summary>
    public partial class DosingCheckerMain
    {
        /// <summary>
        /// 職員にひもづかないアカウントにはアカウント設定ボタンを出さない
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Set before base.OnLoad raises Load, so the visibility is decided before
            // DosingCheckerMain_Load runs.
            accountSettingsButton.Visible = LoginInfo.GetInstance().LoginArea.HasStaffAccount;
            base.OnLoad(e);
        }

        /// <summary>
        /// アカウント設定：選択中の施設でログイン中アカウントの職員のアカウント設定を開く
        /// </summary>
        private async void AccountSettingsButton_Click(object sender, EventArgs e)
        {
            try
            {
                VisibleProgress();
                var settings = await new StaffMasterRestRepository(new Config.BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this))
                    .StaffMastersSettingsInitializeAsync(FacilityId, CancellationToken.None);
                // The progress display is hidden before the status check, so an unsuccessful
                // response simply returns with nothing left showing.
                HiddenProgress();
                if (!settings.IsSuccessfulStatusCode)
                {
                    return;
                }

                // StaffId.Value throws when StaffId has no value; OnLoad hides this button unless
                // HasStaffAccount is true. Each permission flag from the response is passed
                // through unchanged.
                using (var dialog = new StaffAccountSettingsDialog(
                    FacilityId,
                    LoginInfo.GetInstance().LoginArea.StaffId.Value,
                    settings.Result.CanAccountLoginIdChange,
                    settings.Result.CanAccountSecretChange,
                    settings.Result.CanAccountRoleChange,
                    settings.Result.CanAccountLoginUnlock,
                    settings.Result.EnableManyRole))
                {
                    dialog.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                HiddenProgress();
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod());
                MsgBox.Error(this, ex.Message);
            }
        }
    }
}
