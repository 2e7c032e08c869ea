/*
 * Shows one code assignment read-only and, when the user confirms, asks the repository to
 * deallocate it, then closes. The constructor stores the config, machine ID, machine code and
 * code. Load copies them into the text boxes and appends the pharmacy name and code to the title.
 * RemoveButton_Click builds the request from the config and the stored values. It sets IsChanged
 * only after both the HTTP status and the result report success, so the caller reads IsChanged
 * after the dialog closes to decide whether to reload.
 */
using System;
using System.Reflection;
using System.Threading;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 服用時点コード紐づき削除(割当解除)画面
    /// </summary>
    public partial class TakingPointAllocationV2CodeRemoveDialog : BaseClass
    {
        private readonly TakingPointAllocationConfig _config;

        /// <summary>分包機ID</summary>
        private readonly Guid _machineId;

        /// <summary>分包機コード</summary>
        private readonly string _machineCode;

        /// <summary>割当解除する服用時点コード</summary>
        private readonly string _code;

        private readonly IPharmacyMasterRepository _repository;

        /// <summary>割当を解除したか</summary>
        public bool IsChanged { get; private set; }

        /// <summary>コンストラクタ</summary>
        public TakingPointAllocationV2CodeRemoveDialog(
            TakingPointAllocationConfig config,
            Guid machineId,
            string machineCode,
            string code)
        {
            // A null config fails here, so Load and the remove handler can use it without checks.
            _config = config ?? throw new ArgumentNullException(nameof(config));
            _machineId = machineId;
            // A null machine code or code becomes an empty string, so the text boxes and the
            // request's Code never receive null.
            _machineCode = machineCode ?? string.Empty;
            _code = code ?? string.Empty;
            _repository = new PharmacyMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            InitializeComponent();
        }

        private void TakingPointAllocationV2CodeRemoveDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                Text = Text + "  " + _config.PharmacyName + "[" + _config.PharmacyCode + "]";
                // IsChanged is cleared on every load, so a failed Load still leaves the caller
                // seeing no change.
                IsChanged = false;

                takingPointTextBox.Text = _config.TakingPointName;
                machineCodeTextBox.Text = _machineCode;
                codeTextBox.Text = _code;
            }
            catch (Exception ex)
            {
                // Any exception while loading is logged and the dialog closes at once, before the
                // user can press Remove.
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                Close();
            }
        }

        /// <summary>削除ボタンクリック</summary>
        private async void RemoveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The lock is released in the finally block, so it is undone on every path,
                // including both early returns.
                VisibleToProgressLock();

                var inDto = new TakingPointCodeSettingsDeallocateRestInDto
                {
                    PharmacyId = _config.PharmacyId,
                    MachineId = _machineId,
                    TakingPointId = _config.TakingPointId,
                    Code = _code,
                };
                var restResult = await _repository.TakingPointCodeSettingsDeallocateAsync(_config.FacilityId, inDto, CancellationToken.None);
                // A failed HTTP status returns here without a message of its own, and the dialog
                // stays open.
                if (!restResult.IsSuccessfulStatusCode)
                {
                    return;
                }
                // The HTTP call succeeded but the result reports failure, so its UserMessage is
                // shown and IsChanged stays false.
                if (!restResult.Result.IsSuccess)
                {
                    ShowErrorDialog(restResult.Result.UserMessage);
                    return;
                }

                // IsChanged is set before Close so the caller sees it once the dialog returns.
                IsChanged = true;
                Close();
            }
            catch (Exception ex)
            {
                // An exception shows its message and leaves the dialog open, so the user can retry
                // or cancel.
                ShowErrorDialog(ex.Message);
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
