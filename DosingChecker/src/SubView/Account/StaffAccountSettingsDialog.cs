/*
 * Shows one staff member's login ID, assigned role names and authentication lock state, and lets
 * the user change them through sub-dialogs or clear the lock. The constructor enables each action
 * button from the permission flags it is given. Load then fetches the settings through the staff
 * repository and fills the controls in RefreshAsync, which each successful change calls again. A
 * successful login ID or role change sets HasChanged, and the close button turns that into OK or
 * Cancel so the caller knows whether to reread LoginId, RoleIds and RoleNames.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView.Account
{
    public partial class StaffAccountSettingsDialog : BaseClass
    {
        private readonly IStaffMasterRestRepository _staffRepo;
        private readonly Guid _facilityId;
        private readonly Guid _staffId;
        private readonly bool _enableManyRole;

        /// <summary>
        /// Only the login ID and role handlers set this, after their sub-dialog returns OK;
        /// password changes and lock removal leave it unchanged.
        /// </summary>
        public bool HasChanged { get; private set; }
        public string LoginId => loginIdValueLabel.Text;
        public Guid[] RoleIds => _roleIds;
        public string RoleNames => roleValueTextBox.Text;

        /// <summary>
        /// Starts empty so RoleIds is not null before the first load; each refresh replaces it.
        /// </summary>
        private Guid[] _roleIds = Array.Empty<Guid>();


        public StaffAccountSettingsDialog(Guid facilityId, Guid staffId, bool hasChangeLoginIdPermission, bool hasChangeSecretPermission, bool hasChangeRolePermission, bool hasAuthUnlockPermission, bool enableManyRole)
        {
            // Must run first, because the buttons enabled below are created here.
            InitializeComponent();

            this._facilityId = facilityId;
            this._staffId = staffId;
            this._enableManyRole = enableManyRole;

            // ▼通信系の初期化
            _staffRepo = new StaffMasterRestRepository(new DosingChecker.Config.BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            // ▲通信系の初期化

            // 有効可否初期化
            LoginIdButton.Enabled = hasChangeLoginIdPermission;
            SecretButton.Enabled = hasChangeSecretPermission;
            RoleButton.Enabled = hasChangeRolePermission;
            AuthUnlockButton.Enabled = hasAuthUnlockPermission;
        }

        private async void StaffAccountSettingsDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // The first action detaches the Click handler of every button, and the second
                // attaches each one again, removing it first so a handler is never attached twice.
                Init(() =>
                    {
                        LoginIdButton.Click -= LoginIdButton_Click;
                        SecretButton.Click -= SecretButton_Click;
                        RoleButton.Click -= RoleButton_Click;
                        AuthUnlockButton.Click -= AuthUnlockButton_Click;
                        CloseButton.Click -= CloseButton_Click;
                    },
                    () =>
                    {
                        LoginIdButton.Click -= LoginIdButton_Click;
                        LoginIdButton.Click += LoginIdButton_Click;
                        SecretButton.Click -= SecretButton_Click;
                        SecretButton.Click += SecretButton_Click;
                        RoleButton.Click -= RoleButton_Click;
                        RoleButton.Click += RoleButton_Click;
                        AuthUnlockButton.Click -= AuthUnlockButton_Click;
                        AuthUnlockButton.Click += AuthUnlockButton_Click;
                        CloseButton.Click -= CloseButton_Click;
                        CloseButton.Click += CloseButton_Click;
                    });
                // The finally block hides the progress indicator again whether the load succeeds,
                // fails or closes the dialog.
                VisibleToProgressLock();

                await RefreshAsync();
            }
            catch (Exception exception)
            {
                // Any failure while loading is logged and reported, and the dialog closes instead
                // of showing partial data.
                LogInitializeError(exception, MethodInfo.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        private async Task RefreshAsync()
        {
            var result = await _staffRepo.StaffMastersSettingsLoadAsync(_facilityId, _staffId, System.Threading.CancellationToken.None);
            // A failed status closes the dialog without a message of its own here.
            if (!result.IsSuccessfulStatusCode) { Close(); return; }

            // A null Account flag counts the same as false.
            if (result.Result.Account != true)
            {
                ShowWarningDialog("アカウント情報が確認できませんでした。");
                Close();
                return;
            }

            this.loginIdValueLabel.Text = result.Result.LoginId;
            // Ids and names are taken from the same Roles sequence, so RoleIds and the lines of
            // RoleNames stay in the same order; for example, two roles give two ids and two lines.
            this._roleIds = result.Result.Roles.Select(r => r.Id).ToArray();
            this.roleValueTextBox.Text = string.Join(Environment.NewLine, result.Result.Roles.Select(r => r.Name));
            this.authLockPanel.Visible = result.Result.AuthFailedLocked;
        }

        private async void LoginIdButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the sub-dialog; any result other than OK returns before
                // HasChanged or a refresh.
                using (var dialog = new StaffAccountChangeLoginIdDialog(_facilityId, _staffId, loginIdValueLabel.Text))
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;

                HasChanged = true;

                await RefreshAsync();
            }
            catch (Exception exception)
            {
                ShowErrorDialog(exception.Message); return;
            }
        }

        /// <summary>
        /// Neither sets HasChanged nor refreshes, because the password is shown only as the fixed
        /// masked text.
        /// </summary>
        private void SecretButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (var dialog = new StaffAccountChangeSecretDialog(_facilityId, _staffId, loginIdValueLabel.Text))
                    dialog.ShowDialog(this);
            }
            catch (Exception exception)
            {
                ShowErrorDialog(exception.Message); return;
            }
        }

        private async void RoleButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The sub-dialog gets _enableManyRole to decide whether more than one role may be
                // chosen.
                using (var dialog = new StaffAccountChangeRoleDialog(_facilityId, _staffId, _enableManyRole))
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;

                HasChanged = true;

                await RefreshAsync();
            }
            catch (Exception exception)
            {
                ShowErrorDialog(exception.Message); return;
            }
        }

        private async void AuthUnlockButton_Click(object sender, EventArgs e)
        {
            // The confirmation runs before the progress lock, so answering No sends no request.
            if (MsgBox.ConfirmIsNo(this, "認証ロックを解除しますか？", "確認")) return;
            try
            {
                VisibleToProgressLock();

                var result = await _staffRepo.StaffMasterAccountUnlockLoginAsync(_facilityId, _staffId, new StaffMasterAccountUnlockLoginRestInDto(), System.Threading.CancellationToken.None);
                // On a failed status the handler returns without refreshing; the finally block
                // still hides the progress indicator.
                if (!result.IsSuccessfulStatusCode) return;

                await RefreshAsync();
            }
            catch (Exception exception)
            {
                ShowErrorDialog(exception.Message); return;
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, assigning DialogResult closes it; the result
            // is OK only if a login ID or role change succeeded.
            DialogResult = HasChanged ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
