/*
 * Lets a user replace a staff member's login ID. The constructor builds the two REST repositories
 * and shows the current ID. On load the form fetches the facility's account policy, builds an
 * IdSecretCharacterRuleValidator from its IdPolicy part and shows that validator's description.
 * DoButton_Click compares the trimmed new ID with the current one, checks it against the
 * validator, sends it through the staff repository and sets DialogResult to OK only when the call
 * succeeds. The validator is assigned only during load, so the click handler relies on load having
 * finished.
 */
using Common;
using DosingChecker.Config;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView.Account
{
    /// <summary>
    /// スタッフアカウント情報変更（ログインID）
    /// </summary>
    public partial class StaffAccountChangeLoginIdDialog : BaseClass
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
        /// <param name="beforeLoginId">スタッフログイン変更前ID</param>
        public StaffAccountChangeLoginIdDialog(Guid facilityId, Guid staffId, string beforeLoginId)
        {
            // Each repository gets its own behavior object bound to this form, and both are built
            // before any request is made.
            _staffRepo = new StaffMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _settingsRepo = new SettingsRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

            _facilityId = facilityId;
            _staffId = staffId;

            // The label assignment below needs the controls that InitializeComponent creates, so
            // it must come after this call.
            InitializeComponent();

            this.beforeValueLabel.Text = beforeLoginId;
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void StaffAccountChangeSecretInputDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Init receives two callbacks: the first detaches DoButton_Click, the second
                // detaches it and then attaches it again. Removing a handler that is not attached
                // does nothing, so the second callback leaves exactly one subscription however
                // often it runs.
                Init(
                    () => 
                    {
                        this.DoButton.Click -= new System.EventHandler(this.DoButton_Click);
                    },
                    () => 
                    {
                        this.DoButton.Click -= new System.EventHandler(this.DoButton_Click);
                        this.DoButton.Click += new System.EventHandler(this.DoButton_Click);
                    });

                this.afterTextBox.Clear();

                // Paired with InvisibleToProgressUnlock in finally, which runs on every exit
                // below, including the early return and the catch.
                base.VisibleToProgressLock();

                // アカウントポリシー取得
                BffRestResult<AccountPolicyRestOutDto> policyResult = await _settingsRepo.AccountPolicyAsync(_facilityId, System.Threading.CancellationToken.None);
                // On an unsuccessful status the form closes without building the validator, and
                // this method shows no message on that path.
                if (!policyResult.IsSuccessfulStatusCode)
                {
                    this.Close();
                    return;
                }

                // Only the IdPolicy part of the result is used; its minimum and maximum length and
                // the four character-class flags are passed in that order.
                _policyValidator = new IdSecretCharacterRuleValidator(
                    policyResult.Result.IdPolicy.LengthMin,
                    policyResult.Result.IdPolicy.LengthMax,
                    policyResult.Result.IdPolicy.ContainsLower,
                    policyResult.Result.IdPolicy.ContainsUpper,
                    policyResult.Result.IdPolicy.ContainsNumber,
                    policyResult.Result.IdPolicy.ContainsSpecialChar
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
            // Only leading and trailing whitespace is removed, so "  abc " becomes "abc".
            string _after = this.afterTextBox.Text.Trim();
            // The current ID is lowercased before the comparison but the input is not. With a
            // current ID of "ABC", input "abc" gives the warning, while input "ABC" passes on to
            // validation.
            if (this.beforeValueLabel.Text.ToLower() == _after)
            {
                this.ShowWarningDialog("ログインIDが変更されていません。");
                return;
            }

            if (!this._policyValidator.IsValid(_after))
            {
                this.ShowWarningDialog(_policyValidator.Message);    
                return;
            }

            try
            {
                base.VisibleToProgressLock();

                BffRestResult<StaffMasterAccountChangeLoginIdRestOutDto> _result =
                    await this._staffRepo.StaffMasterAccountChangeLoginIdAsync(
                        _facilityId,
                        _staffId,
                        new StaffMasterAccountChangeLoginIdRestInDto()
                        {
                            AfterLoginId = _after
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
                // An exception from the request shows its own message rather than the
                // initialize-error text.
                this.ShowErrorDialog(ex.Message);
                return;
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }

            // Reached only after a successful call. The info dialog comes first, then DialogResult
            // is set to OK, which closes the form when it was opened with ShowDialog.
            this.ShowInfoDialog("ログインIDの変更が完了しました。");

            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
