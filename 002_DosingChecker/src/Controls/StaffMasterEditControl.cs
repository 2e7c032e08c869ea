using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Share;
using DosingChecker.SubView.Account;
using Velnelin.Common.Tools;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Controls
{
    /// <summary>
    /// 職員マスタ編集
    /// 職員の氏名・職種を登録、変更、削除する
    /// </summary>
    public partial class StaffMasterEditControl
    {
        private IStaffMasterRestRepository _repository;

        private ISettingsRepository _secretPolicyRepository;

        private IContentProgress _progress;

        private FormEditMode _editMode;

        private Guid _facilityId;

        /// <summary>画面の権限と職種の一覧</summary>
        private StaffMasterSettingsInitializeRestOutDto _settings;

        /// <summary>読み込んだ職員 (新規登録では null)</summary>
        private StaffMasterSettingsLoadRestOutDto _staff;

        /// <summary>選択中の職種</summary>
        private long? _jobRowNo;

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
            CurrentStaffId = staffId;

            SaveButton.Click += SaveButton_Click;
            RemoveButton.Click += RemoveButton_Click;
            CloseButton.Click += CloseButton_Click;
            SelectJobButton.Click += SelectJobButton_Click;
            editNameCheckBox.CheckedChanged += EditNameCheckBox_CheckedChanged;
            ucCommandButton2.Click += AccountSettingsButton_Click;
            foreach (var textBox in new[] { lastNameTextBox, firstNameTextBox, lastNamePhoneticTextBox, firstNamePhoneticTextBox })
            {
                textBox.TextChanged += (sender, e) => _isEdited = true;
            }

            facilityNameValueLabel.Text = facilityName;

            try
            {
                _progress.VisibleProgress();

                var settings = await _repository.StaffMastersSettingsInitializeAsync(_facilityId, CancellationToken.None);
                if (!settings.IsSuccessfulStatusCode)
                {
                    ParentForm?.Close();
                    return;
                }
                _settings = settings.Result;

                if (_editMode == FormEditMode.Modify)
                {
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

            rowNoValueLabel.Text = isNew ? "(新規)" : _staff.RowNo.ToString();
            lastNameTextBox.Text = _staff?.LastName ?? string.Empty;
            firstNameTextBox.Text = _staff?.FirstName ?? string.Empty;
            lastNamePhoneticTextBox.Text = _staff?.LastNamePhonetic ?? string.Empty;
            firstNamePhoneticTextBox.Text = _staff?.FirstNamePhonetic ?? string.Empty;
            _jobRowNo = _staff?.JobRowNo;
            jobNameValueLabel.Text = _staff?.JobName ?? string.Empty;
            label3.Text = _staff?.Account == true ? _staff.LoginId : "未登録";

            // 新規登録では氏名を入力できる。変更では編集有効化で入力できる
            editNameCheckBox.Visible = !isNew && _settings.CanNameFieldUpdate;
            SetNameReadOnly(!isNew);
            SelectJobButton.Enabled = isNew ? _settings.CanCreate : _settings.CanJobFieldUpdate;
            SaveButton.Text = isNew ? "登録" : "更新";
            SaveButton.Enabled = isNew ? _settings.CanCreate : _settings.CanUpdate;
            RemoveButton.Visible = !isNew && _settings.CanRemove;
            ucCommandButton2.Enabled = !isNew && _staff.Account == true;
            RegisterAccountButton.Enabled = false;
            ucCommandButton1.Enabled = false;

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
            if (string.IsNullOrWhiteSpace(lastNameTextBox.Text) || string.IsNullOrWhiteSpace(firstNameTextBox.Text))
            {
                MsgBox.Warn(this, "姓と名を入力してください。");
                return;
            }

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
                    }, CancellationToken.None);
                    if (!result.IsSuccessfulStatusCode)
                    {
                        return;
                    }
                    isSuccess = result.Result.IsSuccess;
                    message = result.Result.Message;
                    if (isSuccess)
                    {
                        CurrentStaffId = result.Result.StaffId;
                    }
                }
                else
                {
                    var result = await _repository.StaffMastersSettingsUpdateAsync(_facilityId, CurrentStaffId.Value, new StaffMasterSettingsUpdateRestInDto
                    {
                        LastName = lastNameTextBox.Text.Trim(),
                        FirstName = firstNameTextBox.Text.Trim(),
                        LastNamePhonetic = lastNamePhoneticTextBox.Text.Trim(),
                        FirstNamePhonetic = firstNamePhoneticTextBox.Text.Trim(),
                        JobRowNo = _jobRowNo,
                        ConfirmSecret = _staff.ConfirmSecret,
                        IsConfirm = _staff.IsConfirm,
                        IsApproval = _staff.IsApproval,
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
                    _editMode = FormEditMode.Modify;
                    var staff = await _repository.StaffMastersSettingsLoadAsync(_facilityId, CurrentStaffId.Value, CancellationToken.None);
                    if (staff.IsSuccessfulStatusCode)
                    {
                        _staff = staff.Result;
                        ShowStaff();
                    }
                }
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

        private async void RemoveButton_Click(object sender, EventArgs e)
        {
            if (!MsgBox.YesNo(this, "職員を削除しますか？"))
            {
                return;
            }

            try
            {
                _progress.VisibleProgress();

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
            var staff = await _repository.StaffMastersSettingsLoadAsync(_facilityId, CurrentStaffId.Value, CancellationToken.None);
            if (staff.IsSuccessfulStatusCode)
            {
                _staff = staff.Result;
                label3.Text = _staff.Account == true ? _staff.LoginId : "未登録";
            }
        }
    }
}
