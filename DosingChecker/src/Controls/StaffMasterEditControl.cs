/*
 * Edits one staff record of one facility through the REST repository. InitializeAsync must run
 * first: it stores the repositories, mode and ids that every handler reads, wires the events,
 * fetches the permission and job settings and, in Modify mode, the staff record, then ShowStaff
 * fills the screen. The chosen job and the confirm/approval values live only in fields until
 * SaveButton_Click sends them with the names. _isEdited drives the unsaved-changes warning, and
 * IsChanged tells the caller that the master was created, updated, removed or had its account
 * changed. A successful create that does not auto-close switches the control to Modify mode and
 * reloads the record.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Share;
using DosingChecker.SubView;
using DosingChecker.SubView.Account;
using Velnelin.Common.Tools;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Controls
{
    /// <summary>
    /// 職員マスタ編集
    /// 職員の氏名・職種・実績確認承認の権限を登録、変更、削除し、ログインアカウントを登録する
    /// </summary>
    public partial class StaffMasterEditControl
    {
        private IStaffMasterRestRepository _repository;

        private ISettingsRepository _secretPolicyRepository;

        /// <summary>
        /// Progress is shown around each server call and hidden in a finally block, so it is hidden
        /// again on early returns and exceptions.
        /// </summary>
        private IContentProgress _progress;

        /// <summary>
        /// This is New or Modify as passed in; after a successful create it becomes Modify.
        /// </summary>
        private FormEditMode _editMode;

        /// <summary>
        /// This is passed to every repository call, so all reads and writes are scoped to this
        /// facility.
        /// </summary>
        private Guid _facilityId;

        /// <summary>画面の権限と職種の一覧</summary>
        private StaffMasterSettingsInitializeRestOutDto _settings;

        /// <summary>読み込んだ職員 (新規登録では null)</summary>
        private StaffMasterSettingsLoadRestOutDto _staff;

        /// <summary>選択中の職種</summary>
        private long? _jobRowNo;

        /// <summary>入力中の確認権限・承認権限・確認承認パスワード</summary>
        private bool _isConfirm;

        private bool _isApproval;

        /// <summary>
        /// This stays null for a new staff member until the confirm/approval dialog sets it, and it
        /// is sent unchanged on save.
        /// </summary>
        private string _confirmSecret;

        /// <summary>未保存の入力があるかどうか</summary>
        private bool _isEdited;

        /// <summary>
        /// 職員マスタを変更したかどうか (登録・更新・削除を行った)
        /// </summary>
        public bool IsChanged { get; set; }

        /// <summary>
        /// 編集中の職員ID (新規登録で未登録の間は null)
        /// </summary>
        public Guid? CurrentStaffId { get; private set; }

        /// <summary>
        /// 初期化
        /// </summary>
        public async Task InitializeAsync(IStaffMasterRestRepository repository, ISettingsRepository secretPolicyRepository, FormEditMode editMode, Guid? staffId, Guid facilityId, string facilityName, IContentProgress progress)
        {
            _repository = repository;
            _secretPolicyRepository = secretPolicyRepository;
            _editMode = editMode;
            _facilityId = facilityId;
            _progress = progress;
            // This is null in New mode until a create succeeds; the update, remove and account
            // actions depend on it.
            CurrentStaffId = staffId;

            SaveButton.Click += SaveButton_Click;
            RemoveButton.Click += RemoveButton_Click;
            CloseButton.Click += CloseButton_Click;
            SelectJobButton.Click += SelectJobButton_Click;
            editNameCheckBox.CheckedChanged += EditNameCheckBox_CheckedChanged;
            ucCommandButton2.Click += AccountSettingsButton_Click;
            RegisterAccountButton.Click += RegisterAccountButton_Click;
            ucCommandButton1.Click += ConfirmApprovalSettingsButton_Click;
            AddSettingsButton();
            foreach (var textBox in new[] { lastNameTextBox, firstNameTextBox, lastNamePhoneticTextBox, firstNamePhoneticTextBox })
            {
                // Any edit to the four name boxes marks the input unsaved.
                textBox.TextChanged += (sender, e) => _isEdited = true;
            }

            facilityNameValueLabel.Text = facilityName;

            try
            {
                _progress.VisibleProgress();

                // If either request returns an unsuccessful status, the parent form is closed and
                // nothing is shown; the finally block still hides the progress.
                var settings = await _repository.StaffMastersSettingsInitializeAsync(_facilityId, CancellationToken.None);
                if (!settings.IsSuccessfulStatusCode)
                {
                    ParentForm?.Close();
                    return;
                }
                _settings = settings.Result;

                if (_editMode == FormEditMode.Modify)
                {
                    // In Modify mode a staff id is required, because staffId.Value throws
                    // InvalidOperationException when it is null.
                    var staff = await _repository.StaffMastersSettingsLoadAsync(_facilityId, staffId.Value, CancellationToken.None);
                    if (!staff.IsSuccessfulStatusCode)
                    {
                        ParentForm?.Close();
                        return;
                    }
                    _staff = staff.Result;
                }

                ShowStaff();
            }
            finally
            {
                _progress.HiddenProgress();
            }
        }

        /// <summary>
        /// 職員と権限を画面に表示する
        /// </summary>
        private void ShowStaff()
        {
            var isNew = _editMode == FormEditMode.New;

            // In Modify mode _staff has been loaded, so RowNo is read without a null check. In New
            // mode _staff is null and every field below falls back to empty text or false.
            rowNoValueLabel.Text = isNew ? "(新規)" : _staff.RowNo.ToString();
            lastNameTextBox.Text = _staff?.LastName ?? string.Empty;
            firstNameTextBox.Text = _staff?.FirstName ?? string.Empty;
            lastNamePhoneticTextBox.Text = _staff?.LastNamePhonetic ?? string.Empty;
            firstNamePhoneticTextBox.Text = _staff?.FirstNamePhonetic ?? string.Empty;
            _jobRowNo = _staff?.JobRowNo;
            jobNameValueLabel.Text = _staff?.JobName ?? string.Empty;
            _isConfirm = _staff?.IsConfirm ?? false;
            _isApproval = _staff?.IsApproval ?? false;
            _confirmSecret = _staff?.ConfirmSecret;

            // 新規登録では氏名を入力できる。変更では編集有効化で入力できる
            editNameCheckBox.Visible = !isNew && _settings.CanNameFieldUpdate;
            // Names start read-only in Modify mode, and only the check box can unlock them.
            // Without CanNameFieldUpdate the check box is hidden, so they stay read-only.
            SetNameReadOnly(!isNew);
            SelectJobButton.Enabled = isNew ? _settings.CanCreate : _settings.CanJobFieldUpdate;
            SaveButton.Text = isNew ? "登録" : "更新";
            SaveButton.Enabled = isNew ? _settings.CanCreate : _settings.CanUpdate;
            RemoveButton.Visible = !isNew && _settings.CanRemove;
            ShowAccount();
            // The confirm/approval dialog opens when any one of its three fields may be viewed.
            ucCommandButton1.Enabled = _settings.CanIsConfirmFieldView || _settings.CanIsApprovalFieldView || _settings.CanConfirmSecretFieldView;

            // Setting the text boxes above raised TextChanged and set _isEdited, so it is cleared
            // here so that it counts only the user's own edits.
            _isEdited = false;
        }

        private void SetNameReadOnly(bool readOnly)
        {
            foreach (var textBox in new[] { lastNameTextBox, firstNameTextBox, lastNamePhoneticTextBox, firstNamePhoneticTextBox })
            {
                textBox.ReadOnly = readOnly;
            }
        }

        private void EditNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetNameReadOnly(!editNameCheckBox.Checked);
        }

        private void SelectJobButton_Click(object sender, EventArgs e)
        {
            // 職種の一覧から選ぶ
            var menu = new ContextMenuStrip();
            // A null job list gives an empty menu. Picking a job only updates the field and label;
            // nothing is sent until save.
            foreach (var job in _settings.JobMasters ?? Array.Empty<StaffMasterSettingsInitializeRestOutDto.JoMasterItem>())
            {
                menu.Items.Add(job.JobName, null, (s, args) =>
                {
                    _jobRowNo = job.JobMasterRowNo;
                    jobNameValueLabel.Text = job.JobName;
                    _isEdited = true;
                });
            }
            menu.Show(SelectJobButton, 0, SelectJobButton.Height);
        }

        private async void SaveButton_Click(object sender, EventArgs e)
        {
            // Only the family and given names are required, and whitespace-only counts as empty.
            // All four names are trimmed before sending.
            if (string.IsNullOrWhiteSpace(lastNameTextBox.Text) || string.IsNullOrWhiteSpace(firstNameTextBox.Text))
            {
                MsgBox.Warn(this, "姓と名を入力してください。");
                return;
            }

            // The after-save flags are taken from the current parameters on every click.
            var parameter = Parameters.GetInstance().param.StaffMasterEditParameter;
            try
            {
                _progress.VisibleProgress();

                bool isSuccess;
                string message;
                if (_editMode == FormEditMode.New)
                {
                    var result = await _repository.StaffMastersSettingsCreateAsync(_facilityId, new StaffMasterSettingsCreateRestInDto
                    {
                        LastName = lastNameTextBox.Text.Trim(),
                        FirstName = firstNameTextBox.Text.Trim(),
                        LastNamePhonetic = lastNamePhoneticTextBox.Text.Trim(),
                        FirstNamePhonetic = firstNamePhoneticTextBox.Text.Trim(),
                        JobRowNo = _jobRowNo,
                        ConfirmSecret = _confirmSecret,
                        IsConfirm = _isConfirm,
                        IsApproval = _isApproval,
                    }, CancellationToken.None);
                    // An unsuccessful status returns without a message, while IsSuccess false is
                    // shown as a warning below. In both cases IsChanged is left as it was.
                    if (!result.IsSuccessfulStatusCode)
                    {
                        return;
                    }
                    isSuccess = result.Result.IsSuccess;
                    message = result.Result.Message;
                    if (isSuccess)
                    {
                        // Storing the new id is what lets the later update, remove and account
                        // calls address this staff member.
                        CurrentStaffId = result.Result.StaffId;
                    }
                }
                else
                {
                    // In Modify mode the id comes from InitializeAsync or from an earlier create
                    // in this control.
                    var result = await _repository.StaffMastersSettingsUpdateAsync(_facilityId, CurrentStaffId.Value, new StaffMasterSettingsUpdateRestInDto
                    {
                        LastName = lastNameTextBox.Text.Trim(),
                        FirstName = firstNameTextBox.Text.Trim(),
                        LastNamePhonetic = lastNamePhoneticTextBox.Text.Trim(),
                        FirstNamePhonetic = firstNamePhoneticTextBox.Text.Trim(),
                        JobRowNo = _jobRowNo,
                        ConfirmSecret = _confirmSecret,
                        IsConfirm = _isConfirm,
                        IsApproval = _isApproval,
                    }, CancellationToken.None);
                    if (!result.IsSuccessfulStatusCode)
                    {
                        return;
                    }
                    isSuccess = result.Result.IsSuccess;
                    message = result.Result.Message;
                }

                if (!isSuccess)
                {
                    MsgBox.Warn(this, message);
                    return;
                }

                IsChanged = true;
                _isEdited = false;

                var isNew = _editMode == FormEditMode.New;
                // Example: New mode with CreateSuccessVisibleToDialog true and
                // CreateSuccessAutoClose false shows "職員を登録しました。", then continues below to switch
                // modes and reload.
                if (isNew ? parameter.CreateSuccessVisibleToDialog : parameter.UpdateSuccessVisibleToDialog)
                {
                    MsgBox.Info(this, isNew ? "職員を登録しました。" : "職員を更新しました。");
                }
                if (isNew ? parameter.CreateSuccessAutoClose : parameter.UpdateSuccessAutoClose)
                {
                    ParentForm?.Close();
                    return;
                }

                // 登録後は変更として続ける
                if (isNew)
                {
                    // The mode is switched before the reload. If the reload fails, the next save
                    // still updates this staff member instead of creating a second one.
                    _editMode = FormEditMode.Modify;
                    var staff = await _repository.StaffMastersSettingsLoadAsync(_facilityId, CurrentStaffId.Value, CancellationToken.None);
                    if (staff.IsSuccessfulStatusCode)
                    {
                        _staff = staff.Result;
                        // ShowStaff now sees Modify mode, so the button reads "更新", the remove
                        // button can appear and account registration can be enabled.
                        ShowStaff();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the repository calls are logged and shown, and the finally block
                // still hides the progress.
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod());
                MsgBox.Error(this, ex.Message);
            }
            finally
            {
                _progress.HiddenProgress();
            }
        }

        private async void RemoveButton_Click(object sender, EventArgs e)
        {
            if (!MsgBox.YesNo(this, "職員を削除しますか？"))
            {
                return;
            }

            try
            {
                _progress.VisibleProgress();

                // On success the id is cleared and the form closed. A rejection keeps the form
                // open with the server's message.
                var result = await _repository.StaffMastersSettingsRemoveAsync(_facilityId, CurrentStaffId.Value, new StaffMasterSettingsRemoveRestInDto(), CancellationToken.None);
                if (!result.IsSuccessfulStatusCode)
                {
                    return;
                }
                if (!result.Result.IsSuccess)
                {
                    MsgBox.Warn(this, result.Result.Message);
                    return;
                }

                IsChanged = true;
                CurrentStaffId = null;
                ParentForm?.Close();
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod());
                MsgBox.Error(this, ex.Message);
            }
            finally
            {
                _progress.HiddenProgress();
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // The conditions short-circuit, so the parameter is read and the question asked only
            // when there is unsaved input. Answering No keeps the form open.
            if (_isEdited
                && Parameters.GetInstance().param.StaffMasterEditParameter.NotSaveCloseWarning
                && !MsgBox.YesNo(this, "保存されていない変更があります。閉じますか？"))
            {
                return;
            }

            ParentForm?.Close();
        }

        private async void AccountSettingsButton_Click(object sender, EventArgs e)
        {
            // ShowAccount enables this button only for a loaded staff member with an account,
            // which implies a saved record and a set id.
            using (var dialog = new StaffAccountSettingsDialog(
                _facilityId,
                CurrentStaffId.Value,
                _settings.CanAccountLoginIdChange,
                _settings.CanAccountSecretChange,
                _settings.CanAccountRoleChange,
                _settings.CanAccountLoginUnlock,
                _settings.EnableManyRole))
            {
                dialog.ShowDialog(this);
                if (!dialog.HasChanged)
                {
                    return;
                }
            }

            IsChanged = true;
            // The reload runs after the dialog is disposed and only when the dialog reports a
            // change.
            await ReloadAccountAsync();
        }

        /// <summary>
        /// アカウントの表示：ログインID、未登録の職員はアカウント登録、登録済みはアカウント管理
        /// </summary>
        private void ShowAccount()
        {
            // Comparing with true treats a null _staff, meaning an unsaved new record, as having
            // no account.
            var hasAccount = _staff?.Account == true;
            label3.Text = hasAccount ? _staff.LoginId : "未登録";
            ucCommandButton2.Enabled = hasAccount;
            // Registration needs a saved record without an account, the create permission and the
            // EnabledStaffAccountFuture setting. For an unsaved new record the label shows "未登録"
            // and both account buttons are disabled.
            RegisterAccountButton.Enabled = _staff != null && !hasAccount && _settings.CanAccountCreate && _settings.EnabledStaffAccountFuture;
        }

        /// <summary>
        /// 職員を読み直してアカウントの表示だけを更新する(入力中の項目はそのまま)
        /// </summary>
        private async Task ReloadAccountAsync()
        {
            // Only Account and LoginId are copied into _staff, and ShowStaff is not called, so
            // names, job and confirm settings being typed are kept. If the load fails, the account
            // display is left unchanged.
            var staff = await _repository.StaffMastersSettingsLoadAsync(_facilityId, CurrentStaffId.Value, CancellationToken.None);
            if (staff.IsSuccessfulStatusCode)
            {
                _staff.Account = staff.Result.Account;
                _staff.LoginId = staff.Result.LoginId;
                ShowAccount();
            }
        }

        /// <summary>
        /// ログインアカウント登録：ポリシーとロールを取得し、入力されたアカウントを登録する
        /// </summary>
        private async void RegisterAccountButton_Click(object sender, EventArgs e)
        {
            try
            {
                AccountPolicyRestOutDto policy;
                StaffMasterAccountRolesRestItem[] roles;
                try
                {
                    _progress.VisibleProgress();
                    // The policy and the roles must both be fetched before the input dialog opens;
                    // if either fails, a warning is shown and nothing is registered.
                    var policyResult = await _secretPolicyRepository.AccountPolicyAsync(_facilityId, CancellationToken.None);
                    var rolesResult = await _repository.StaffMasterAccountRolesAsync(_facilityId, CancellationToken.None);
                    if (!policyResult.IsSuccessfulStatusCode || !rolesResult.IsSuccessfulStatusCode)
                    {
                        MsgBox.Warn(this, "アカウントポリシーまたはロールを取得できませんでした。");
                        return;
                    }
                    policy = policyResult.Result;
                    roles = rolesResult.Result.Roles;
                }
                finally
                {
                    // Progress is hidden before the dialog opens, so it is not shown while the
                    // user types.
                    _progress.HiddenProgress();
                }

                using (var dialog = new StaffMasterInputAccountDialog(policy, roles, _settings.EnableManyRole))
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }

                    try
                    {
                        _progress.VisibleProgress();
                        var result = await _repository.StaffMastersAccountCreateAsync(_facilityId, CurrentStaffId.Value, new StaffMasterAccountCrateRestInDto
                        {
                            LoginId = dialog.LoginId,
                            Secret = dialog.Secret,
                            RoleIds = dialog.RoleIds,
                        }, CancellationToken.None);
                        // An unsuccessful status returns here, which skips IsChanged, the message
                        // and the reload.
                        if (!result.IsSuccessfulStatusCode)
                        {
                            return;
                        }
                    }
                    finally
                    {
                        _progress.HiddenProgress();
                    }
                }

                IsChanged = true;
                MsgBox.Info(this, "ログインアカウントを登録しました。");
                await ReloadAccountAsync();
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod());
                MsgBox.Error(this, ex.Message);
            }
        }

        /// <summary>
        /// 実績確認・承認設定：入力した権限とパスワードは登録・更新で保存する
        /// </summary>
        private void ConfirmApprovalSettingsButton_Click(object sender, EventArgs e)
        {
            // This matches the save button's enabling rule, so the dialog knows whether its values
            // could ever be saved.
            var canSave = _editMode == FormEditMode.New ? _settings.CanCreate : _settings.CanUpdate;
            using (var dialog = new StaffConfirmApprovalSettingsDialog(_settings, canSave, _isConfirm, _isApproval, _confirmSecret))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // These values are held only in fields until the next save. Closing without saving
                // drops them, and the warning applies if it is enabled.
                _isConfirm = dialog.IsConfirm;
                _isApproval = dialog.IsApproval;
                _confirmSecret = dialog.ConfirmSecret;
                _isEdited = true;
            }
        }

        /// <summary>
        /// 見出しの右端に職員編集画面設定(登録・更新後の動作)を開くボタンを置く
        /// </summary>
        private void AddSettingsButton()
        {
            var settingsButton = new ucCommandButton
            {
                Name = "SettingsButton",
                Text = "設定",
                BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray,
                BackgroundImageLayout = ImageLayout.Stretch,
                FlatStyle = FlatStyle.Flat,
                Font = new System.Drawing.Font("メイリオ", 10F),
                Size = new System.Drawing.Size(61, 32),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
            };
            settingsButton.FlatAppearance.BorderSize = 0;
            // The button sits 8 pixels from the header's right edge and is centred vertically. For
            // a 500×40 header it lands at x = 500 − 61 − 8 = 431 and y = (40 − 32) / 2 = 4. The
            // right anchor keeps it there when the header is resized.
            settingsButton.Location = new System.Drawing.Point(baseHeaderLabel.Width - settingsButton.Width - 8, (baseHeaderLabel.Height - settingsButton.Height) / 2);
            settingsButton.Click += (sender, e) =>
            {
                // Nothing is read back from this dialog here. SaveButton_Click and
                // CloseButton_Click fetch the parameters again on each click.
                using (var dialog = new StaffMasterEditSettingsDialog())
                {
                    dialog.ShowDialog(this);
                }
            };
            baseHeaderLabel.Controls.Add(settingsButton);
        }
    }
}
