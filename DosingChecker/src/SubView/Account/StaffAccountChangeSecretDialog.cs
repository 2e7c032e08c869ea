/*
 * Lets a user set a new password for a staff account whose login ID is shown read-only.
 * Construction builds the repositories, shows the login ID and empties both input boxes. Load
 * fetches the facility's account policy and builds a validator from its SecretPolicy part, whose
 * description fills the policy label. DoButton_Click requires a non-empty trimmed password that
 * matches the re-entry and passes the validator, then sends it through the staff repository. A
 * toggle switches the password character of both boxes together.
 */
using Common;
using DosingChecker.Config;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using WebService.Rest.Repository;
using WebService.Rest.Dto;

namespace DosingChecker.SubView.Account
{
    /// <summary>
    /// スタッフアカウント情報変更（パスワード入力）
    /// </summary>
    public partial class StaffAccountChangeSecretDialog : BaseClass
    {
        #region フィールド
        /// <summary>
        /// 施設情報のID
        /// </summary>
        private readonly Guid _facilityId;

        /// <summary>
        /// スタッフ情報のID
        /// </summary>
        private readonly Guid _staffId;

        /// <summary>
        /// Restリポジトリ：スタッフ情報
        /// </summary>
        private readonly IStaffMasterRestRepository _staffRepo;

        /// <summary>
        /// Restリポジトリ：設定
        /// </summary>
        private readonly ISettingsRepository _settingsRepo;

        /// <summary>
        /// 入力値バリデータ
        /// </summary>
        private IdSecretCharacterRuleValidator _policyValidator = null;
        #endregion

        #region コンストラクタ
        /// <param name="facilityId">施設情報のID</param>
        /// <param name="staffId">スタッフ情報のID</param>
        /// <param name="loginId">スタッフログイン変更前ID</param>
        public StaffAccountChangeSecretDialog(Guid facilityId, Guid staffId, string loginId)
        {
            // Each repository gets its own behavior object bound to this form, and both are built
            // before any request is made.
            _staffRepo = new StaffMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _settingsRepo = new SettingsRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

            _facilityId = facilityId;
            _staffId = staffId;

            InitializeComponent();

            // This and the two Clear calls need the controls created by InitializeComponent, so
            // they must come after it.
            this.loginIdValueLabel.Text = loginId;

            this.afterTextBox.Clear();
            this.confirmTextBox.Clear();
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void StaffAccountChangeLoginIdInputDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Unlike the login ID dialog, Init is called with no callbacks here.
                Init();

                // The boxes are cleared again at load, so the form opens with empty inputs even if
                // text was set between construction and showing.
                this.afterTextBox.Clear();
                this.confirmTextBox.Clear();

                // Paired with InvisibleToProgressUnlock in finally, which runs on every exit,
                // including the early return after a failed policy fetch.
                base.VisibleToProgressLock();

                // アカウントポリシー取得
                BffRestResult<AccountPolicyRestOutDto> policyResult = await _settingsRepo.AccountPolicyAsync(_facilityId, System.Threading.CancellationToken.None);
                // On an unsuccessful status the form closes before the validator exists, and this
                // method shows no message on that path.
                if (!policyResult.IsSuccessfulStatusCode)
                {
                    this.Close();
                    return;
                }

                // The SecretPolicy part supplies the limits, not IdPolicy: the minimum and maximum
                // length and the four character-class flags, in that order.
                _policyValidator = new IdSecretCharacterRuleValidator(
                    policyResult.Result.SecretPolicy.LengthMin,
                    policyResult.Result.SecretPolicy.LengthMax,
                    policyResult.Result.SecretPolicy.ContainsLower,
                    policyResult.Result.SecretPolicy.ContainsUpper,
                    policyResult.Result.SecretPolicy.ContainsNumber,
                    policyResult.Result.SecretPolicy.ContainsSpecialChar
                    );
                this.policyLabel.Text = _policyValidator.Description();
            }
            catch (Exception ex)
            {
                // Any exception during load is logged with this method's info, reported with the
                // generic initialize-error text, and then closes the form.
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());
                base.ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                this.Close();
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// 実行ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void DoButton_Click(object sender, EventArgs e)
        {
            // Both inputs are trimmed before every check and before sending, so " pass1 " is
            // validated and sent as "pass1".
            string _after = this.afterTextBox.Text.Trim();
            string _confirm = this.confirmTextBox.Text.Trim();

            // The empty check runs first, so an empty password gives this warning rather than the
            // mismatch or policy message.
            if (string.IsNullOrEmpty(_after))
            {
                this.ShowWarningDialog("パスワードが入力されていません。");
                return;
            }
            // The comparison is ordinal and case-sensitive: "Abc1" and "abc1" count as a mismatch.
            if (_after != _confirm)
            {
                this.ShowWarningDialog("パスワードが再入力の内容と一致しません。");
                return;
            }

            // Reached only with a non-empty password that matches the re-entry; the validator's
            // Message explains which rule failed.
            if (!this._policyValidator.IsValid(_after))
            {
                this.ShowWarningDialog(_policyValidator.Message);    
                return;
            }

            try
            {
                base.VisibleToProgressLock();

                BffRestResult<StaffMasterAccountChangeSecretRestOutDto> _result =
                    await this._staffRepo.StaffMasterAccountChangeSecretAsync(
                        _facilityId,
                        _staffId,
                        new StaffMasterAccountChangeSecretRestInDto()
                        {
                            AfterSecret = _after
                        }, System.Threading.CancellationToken.None);
                // On an unsuccessful status the handler returns without setting DialogResult, so
                // the dialog stays open for another try.
                if (!_result.IsSuccessfulStatusCode)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // An exception from the request shows its own message, and the finally still
                // unlocks the progress state.
                this.ShowErrorDialog(ex.Message);
                return;
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }

            // Reached only after a successful call. DialogResult OK is set after the info dialog,
            // which closes the form when it was opened with ShowDialog.
            this.ShowInfoDialog("パスワードの変更が完了しました。");

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 生秘密情報チェックボックス変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RawSecretCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both boxes receive the same Checked value, so the password and its re-entry always
            // show in the same mode.
            ControlHelper.SetPasswordChar(this.afterTextBox, ((CheckBox)sender).Checked);
            ControlHelper.SetPasswordChar(this.confirmTextBox, ((CheckBox)sender).Checked);
        }
        #endregion
    }
}
