/*
 * Edits one resident's hospital stay: an admission date and an optional discharge date. Load fills
 * the pickers from the SettingsParameter and shows the remove button only in Edit mode. Save
 * validates the dates and sends an admission request (New) or a modification request (Edit)
 * through the plan repository. Remove asks for confirmation and then sends a removal request. A
 * successful call sets IsChanged and closes with DialogResult.OK; a failed status code or an
 * exception leaves the dialog open.
 */
using Common;
using DosingChecker.Config;
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>入院期間設定画面</summary>
    public partial class HospitalizationSettingsDialog : BaseClass
    {
        /// <summary>編集モード</summary>
        public enum EditMode
        {
            /// <summary>新規(入院)</summary>
            New,

            /// <summary>編集(既存の入院期間)</summary>
            Edit
        }

        /// <summary>入院期間の初期値</summary>
        public class SettingsParameter
        {
            /// <summary>入院日</summary>
            public DateTime From { get; set; }

            /// <summary>退院日(未定はnull)</summary>
            public DateTime? To { get; set; }
        }

        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>入居者ID</summary>
        private readonly Guid _residentId;

        /// <summary>入居者名</summary>
        private readonly string _residentName;

        /// <summary>編集モード</summary>
        private readonly EditMode _mode;

        /// <summary>初期値</summary>
        private readonly SettingsParameter _parameter;

        /// <summary>BFFリポジトリ</summary>
        private readonly IPlanRepository _repository;

        /// <summary>保存または削除したか</summary>
        public bool IsChanged { get; private set; }

        /// <summary>コンストラクタ</summary>
        public HospitalizationSettingsDialog(Guid facilityId, Guid residentId, string residentName, EditMode mode, SettingsParameter settingsParameter)
        {
            _facilityId = facilityId;
            _residentId = residentId;
            _residentName = residentName ?? string.Empty;
            _mode = mode;
            // A null parameter is rejected here, before the controls are built, because Load reads
            // From and To without checks.
            _parameter = settingsParameter ?? throw new ArgumentNullException(nameof(settingsParameter));
            InitializeComponent();

            _repository = new PlanRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>Loadイベント</summary>
        private void HospitalizationSettingsDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Base initialisation runs first. Any failure here or while filling the controls
                // is logged, and the dialog closes rather than showing half-filled fields.
                base.Init();

                residentNameLabel.Text = _residentName + " 様";
                // Only the date part is kept, so times in the parameter are dropped. When To is
                // null, the end picker still needs some date to show, so it is given the admission
                // date.
                fromDateTimePicker.Value = _parameter.From.Date;
                // An unchecked end date means the stay has no end yet.
                toDateTimePicker.Value = (_parameter.To ?? _parameter.From).Date;
                toDateTimePicker.Checked = _parameter.To.HasValue;

                // Only an existing stay can be removed.
                RemoveButton.Visible = _mode == EditMode.Edit;
            }
            catch (Exception ex)
            {
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());
                Close();
            }
        }

        /// <summary>保存ボタンをクリック</summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            DateTime from = fromDateTimePicker.Value.Date;
            // An unchecked end picker yields null whatever date it displays, and both dates are
            // truncated to midnight before they are compared.
            DateTime? to = toDateTimePicker.Checked ? toDateTimePicker.Value.Date : (DateTime?)null;

            // Equal dates pass, so admission and discharge on the same day is accepted. A
            // discharge one day before admission is rejected before any request is sent.
            if (to.HasValue && to.Value < from)
            {
                ShowWarningDialog("退院日は入院日以降の日付を指定してください。");
                return;
            }

            try
            {
                // The progress lock is released in finally, which also runs on the early return
                // after a failed status code.
                base.VisibleToProgressLock();

                bool isSuccessfulStatusCode;
                // New calls the admission endpoint and Edit calls the modification endpoint. Both
                // carry the same In/Out pair, with Out null for an open-ended stay.
                if (_mode == EditMode.New)
                {
                    var dto = new HospitalizationSettingsAdmissionRestInDto { In = from, Out = to };
                    var bffResult = await _repository.HospitalizationSettingsAdmissionAsync(_facilityId, _residentId, dto, CancellationToken.None);
                    isSuccessfulStatusCode = bffResult.IsSuccessfulStatusCode;
                }
                else
                {
                    var dto = new HospitalizationSettingsModifiedRestInDto { In = from, Out = to };
                    var bffResult = await _repository.HospitalizationSettingsModifiedAsync(_facilityId, _residentId, dto, CancellationToken.None);
                    isSuccessfulStatusCode = bffResult.IsSuccessfulStatusCode;
                }

                // A failed status keeps the dialog open; the message is shown by the behavior.
                if (!isSuccessfulStatusCode)
                {
                    return;
                }

                // IsChanged is set before DialogResult, because assigning DialogResult to a modal
                // form closes it; the flag is therefore already true when the dialog goes away.
                IsChanged = true;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Exceptions from the request are shown with their message, and the dialog stays
                // open so the user can try again.
                ShowErrorDialog(ex.Message);
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>削除ボタンをクリック</summary>
        private async void RemoveButton_Click(object sender, EventArgs e)
        {
            // Declining the confirmation sends nothing and leaves IsChanged false.
            if (!ShowYesNoDialogIsYes("「" + _residentName + " 様」の入院期間を削除しますか？"))
            {
                return;
            }

            try
            {
                base.VisibleToProgressLock();

                // The request body is an empty DTO; only the facility and resident IDs are passed.
                var bffResult = await _repository.HospitalizationSettingsRemoveAsync(
                    _facilityId,
                    _residentId,
                    new HospitalizationSettingsRemoveRestInDto(), CancellationToken.None);
                // This follows the same flow as saving: a failed status keeps the dialog open and
                // IsChanged false.
                if (!bffResult.IsSuccessfulStatusCode)
                {
                    return;
                }

                IsChanged = true;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                ShowErrorDialog(ex.Message);
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>閉じるボタンをクリック</summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closing here without saving or removing leaves IsChanged false.
            Close();
        }
    }
}
