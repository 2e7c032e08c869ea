/*
 * Lets the user change the taking-point code that one packing machine has for the configured
 * taking point, and also the alias when the config allows several codes. The constructor stores
 * the previous values, and the load handler copies them into the boxes. Typed and pasted input is
 * held to the code format. Saving validates the input, sends the previous and new values to the
 * pharmacy master service, and closes. After the dialog closes, callers read IsChanged to learn
 * whether the server accepted a change.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 服用時点コード紐づき変更画面
    /// </summary>
    public partial class TakingPointAllocationV2CodeModifiedDialog : BaseClass
    {
        /// <summary>
        /// Supplies the pharmacy, facility and taking-point identifiers sent on save, and the
        /// pharmacy name and code added to the title.
        /// </summary>
        private readonly TakingPointAllocationConfig _config;

        /// <summary>分包機ID</summary>
        private readonly Guid _machineId;

        /// <summary>分包機コード</summary>
        private readonly string _machineCode;

        /// <summary>変更前の服用時点コード</summary>
        private readonly string _beforeCode;

        /// <summary>変更前の服用時点別名</summary>
        private readonly string _beforeAliasName;

        private readonly IPharmacyMasterRepository _repository;

        /// <summary>変更を保存したか</summary>
        public bool IsChanged { get; private set; }

        /// <summary>コンストラクタ</summary>
        public TakingPointAllocationV2CodeModifiedDialog(
            TakingPointAllocationConfig config,
            Guid machineId,
            string machineCode,
            string code,
            string aliasName)
        {
            _config = config ?? throw new ArgumentNullException(nameof(config));
            _machineId = machineId;
            // Null arguments become empty strings, so the no-change comparison on save needs no
            // null checks.
            _machineCode = machineCode ?? string.Empty;
            _beforeCode = code ?? string.Empty;
            _beforeAliasName = aliasName ?? string.Empty;
            _repository = new PharmacyMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            InitializeComponent();
            // The alias is only used when a taking point may hold several codes.
            aliasNameLabel.Visible = aliasNameTextBox.Visible = _config.ManyCodeSupportFuture;
        }

        private void TakingPointAllocationV2CodeModifiedDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                Text = Text + "  " + _config.PharmacyName + "[" + _config.PharmacyCode + "]";
                IsChanged = false;

                machineCodeTextBox.Text = _machineCode;
                beforeCodeTextBox.Text = _beforeCode;
                // The box accepts no more characters than a code has.
                codeTextBox.MaxLength = TakingPointCodeHelper.CodeLength;
                codeTextBox.Text = _beforeCode;
                aliasNameTextBox.Text = _beforeAliasName;
            }
            catch (Exception ex)
            {
                // Unlike a save error, an initialization failure is only logged, and the dialog
                // closes without a message.
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                Close();
            }
        }

        private void CodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TakingPointCodeHelper.KeyPressFilter(e);
        }

        private void CodeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Pasted text that is not a code is cleared instead of showing a message.
            var tb = (TextBox)sender;
            // An empty box is allowed so the user can clear it and retype; clearing below
            // re-enters this handler but returns at this check.
            if (string.IsNullOrEmpty(tb.Text) || TakingPointCodeHelper.IsCodeMatch(tb.Text))
            {
                return;
            }
            tb.Text = string.Empty;
        }

        /// <summary>保存ボタンクリック</summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(codeTextBox.Text))
                {
                    ShowWarningDialog("服用時点コードを指定してください.");
                    return;
                }
                if (!TakingPointCodeHelper.IsCodeMatch(codeTextBox.Text))
                {
                    ShowWarningDialog("服用時点コードは0000～9999の範囲で指定してください.");
                    return;
                }

                // The comparison and the request both use the helper's normalized code rather than
                // the raw text.
                string inputCode = TakingPointCodeHelper.PadLeftOrEmpty(codeTextBox.Text);
                // Only the new alias is trimmed; the previous alias is compared as it was passed
                // in.
                string aliasName = aliasNameTextBox.Text.Trim();
                // Saving the same code and alias sends no request.
                if (string.Equals(inputCode, _beforeCode) && string.Equals(aliasName, _beforeAliasName))
                {
                    ShowWarningDialog("変更されていません.");
                    return;
                }

                VisibleToProgressLock();

                var inDto = new TakingPointCodeSettingsModifiedRestInDto
                {
                    PharmacyId = _config.PharmacyId,
                    MachineId = _machineId,
                    TakingPointId = _config.TakingPointId,
                    BeforeCode = _beforeCode,
                    Code = inputCode,
                    AliasName = aliasName,
                };
                var restResult = await _repository.TakingPointCodeSettingsModifiedAsync(_config.FacilityId, inDto, CancellationToken.None);
                // The repository behavior has already shown the failing HTTP status, and the
                // dialog stays open.
                if (!restResult.IsSuccessfulStatusCode)
                {
                    return;
                }
                if (!restResult.Result.IsSuccess)
                {
                    ShowErrorDialog(restResult.Result.UserMessage);
                    return;
                }

                // The flag is set before closing so the caller sees the change.
                IsChanged = true;
                Close();
            }
            catch (Exception ex)
            {
                // Exceptions during save are shown with their own message, and the dialog stays
                // open.
                ShowErrorDialog(ex.Message);
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closing here leaves IsChanged false.
            Close();
        }
    }
}
