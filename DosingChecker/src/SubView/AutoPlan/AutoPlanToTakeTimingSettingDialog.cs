/*
 * Shows and edits one automatic batch-registration setting for a single resident and take timing,
 * using a repository created in the constructor. Load fills the read-only name boxes and disables
 * both buttons. Shown then fetches the stored condition under a progress lock and hands it to
 * SetView, which either shows the stored values read-only or prepares defaults for a new entry.
 * SaveButton_Click validates the inputs and creates a setting, while RemoveButton_Click deletes
 * the stored one identified by _settingsId. Either success sets IsChanged and DialogResult to OK,
 * so the caller can tell whether anything changed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView.AutoPlan
{
    /// <summary>
    /// 実施予定の自動一括登録設定画面(入居者・服用時点ごと)
    /// </summary>
    public partial class AutoPlanToTakeTimingSettingDialog : BaseClass
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>入居者ID</summary>
        private readonly Guid _residentId;

        /// <summary>服用時点ID</summary>
        private readonly Guid _takeTimingId;

        /// <summary>
        /// Display name for takeTimingTextBox; the constructor turns null into an empty string.
        /// </summary>
        private readonly string _takeTimingName;

        private readonly string _pharmacyName;

        private readonly string _residentName;

        /// <summary>BFFリポジトリ</summary>
        private readonly IPlanAutoBatchRepository _repository;

        /// <summary>登録済み設定のID(未登録はnull)</summary>
        private Guid? _settingsId;

        /// <summary>登録・削除を行ったか</summary>
        public bool IsChanged { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="illegalHttpStatusCodeBehavior">異常ステータスの通知方法(nullはこの画面にメッセージ表示)</param>
        public AutoPlanToTakeTimingSettingDialog(
            IIllegalHttpStatusCodeBehavior illegalHttpStatusCodeBehavior,
            Guid residentId,
            Guid takeTimingId,
            string takeTimingName,
            string pharmacyName,
            string residentName,
            Guid facilityId)
        {
            // Creates the designer controls first, because the Load and Shown handlers and SetView
            // all write to them.
            InitializeComponent();

            _residentId = residentId;
            _takeTimingId = takeTimingId;
            // Null names become empty strings, so the text boxes filled in Load never receive
            // null.
            _takeTimingName = takeTimingName ?? string.Empty;
            _pharmacyName = pharmacyName ?? string.Empty;
            _residentName = residentName ?? string.Empty;
            _facilityId = facilityId;
            // When no behavior is passed, a message-box behavior bound to this dialog is handed to
            // the repository for abnormal HTTP statuses.
            _repository = new PlanAutoBatchRepository(illegalHttpStatusCodeBehavior ?? new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        private void AutoPlanToTakeTimingSettingDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Init comes from the base class and runs before the fields are filled. Any
                // exception here closes the dialog before Shown does any work.
                Init();

                residentTextBox.Text = _residentName;
                takeTimingTextBox.Text = _takeTimingName;
                pharmacyTextBox.Text = _pharmacyName;

                // Nothing can be saved or removed until the stored condition has been loaded.
                SaveButton.Enabled = RemoveButton.Enabled = false;
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        /// <summary>
        /// Runs after the form is visible, so the progress lock can be seen while the condition
        /// loads. Because the handler is async void, every failure must be caught inside it.
        /// </summary>
        private async void AutoPlanToTakeTimingSettingDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                VisibleToProgressLock();

                // CancellationToken.None means closing the dialog cannot cancel this request.
                var result = await _repository.GetConditionAsync(_facilityId, _residentId, _takeTimingId, CancellationToken.None);
                // Three gates run in order: the HTTP status, then the server's success flag, then
                // read permission. Each failing gate closes the dialog. A bad status shows no
                // message from this method.
                if (!result.IsSuccessfulStatusCode)
                {
                    Close();
                    return;
                }
                if (!result.Result.IsSuccess)
                {
                    ShowErrorDialog(result.Result.UserMessage);
                    Close();
                    return;
                }
                // Even a successful response is refused when the user may not read settings, so
                // nothing is displayed without read permission.
                if (!result.Result.CanRead)
                {
                    ShowWarningDialog("自動一括登録設定を参照する権限がありません。");
                    Close();
                    return;
                }

                SetView(result.Result);
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
            finally
            {
                // Runs on every path, including the early returns after Close, so the progress
                // lock is released each time.
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>取得した設定を画面に反映する</summary>
        private void SetView(PlanAutoBatchConditionGetRestOutDto dto)
        {
            // RemoveButton_Click reads this ID later; null means no setting is stored.
            _settingsId = dto.SettingsId;
            PlanAutoBatchCondition condition = dto.Condition;

            // Both must be present to show stored values. An ID with a null condition falls
            // through to the defaults but still counts as existing below, so the input panel stays
            // disabled.
            if (_settingsId.HasValue && condition != null)
            {
                isRunningCheckBox.Checked = condition.IsRunning;
                fromDateTimePicker.Value = condition.FromDate.Date;
                // With no end date the picker still needs a value, so it borrows FromDate and is
                // then unchecked. SaveButton_Click reads an unchecked picker as an open end.
                toDateTimePicker.Value = (condition.ToDate ?? condition.FromDate).Date;
                toDateTimePicker.Checked = condition.ToDate.HasValue;
                // NumericUpDown.Value throws outside Minimum..Maximum, so the stored quantity is
                // clamped. For example, with a Maximum of 10, a stored 15 shows as 10.
                quantityNumericUpDown.Value = Math.Max(quantityNumericUpDown.Minimum, Math.Min(quantityNumericUpDown.Maximum, condition.Quantity));
                // Without an interval condition, the control keeps its designer state.
                if (condition.IntervalCondition != null)
                {
                    planIntervalConditionControl.ConditionKind = condition.IntervalCondition.IntervalCondition;
                    planIntervalConditionControl.IntervalDay = condition.IntervalCondition.IntervalDayCondition;
                    planIntervalConditionControl.DayOfWeeks = condition.IntervalCondition.DayOfWeeksCondition;
                    planIntervalConditionControl.Days = condition.IntervalCondition.DateCondition;
                }
                memoTextBox.Text = dto.Memo ?? string.Empty;
            }
            else
            {
                // Defaults for a new setting are running, starting today, no end date and every
                // day. Quantity and memo keep their designer values.
                isRunningCheckBox.Checked = true;
                fromDateTimePicker.Value = DateTime.Today;
                toDateTimePicker.Value = DateTime.Today;
                toDateTimePicker.Checked = false;
                planIntervalConditionControl.ConditionKind = PlanIntervalConditionKind.EveryDay;
            }

            // A stored condition can only be removed (the server offers no update), and a new
            // one can only be created.
            bool exists = _settingsId.HasValue;
            inputPanel.Enabled = !exists;
            SaveButton.Visible = !exists;
            // Visibility follows existence alone, but enabling also needs the matching create or
            // remove permission from the same response.
            SaveButton.Enabled = !exists && dto.CanCreate;
            RemoveButton.Visible = exists;
            RemoveButton.Enabled = exists && dto.CanRemove;
        }

        /// <summary>登録ボタンクリック</summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Times are dropped so both ends compare as whole days. A one-day period, where
                // from equals to, passes the check below.
                DateTime from = fromDateTimePicker.Value.Date;
                DateTime? to = toDateTimePicker.Checked ? toDateTimePicker.Value.Date : (DateTime?)null;
                if (to.HasValue && to.Value < from)
                {
                    ShowWarningDialog("対象期間(至)は対象期間(自)以降の日付を指定してください。");
                    return;
                }

                PlanIntervalConditionKind kind = planIntervalConditionControl.ConditionKind;
                int? intervalDay = planIntervalConditionControl.IntervalDay;
                DayOfWeek[] dayOfWeeks = planIntervalConditionControl.DayOfWeeks;
                int[] days = planIntervalConditionControl.Days;
                // Each interval kind requires its own value. The default branch covers a kind that
                // is none of the four.
                switch (kind)
                {
                    case PlanIntervalConditionKind.EveryDay:
                        break;
                    case PlanIntervalConditionKind.IntervalDay:
                        if (!intervalDay.HasValue)
                        {
                            ShowWarningDialog("間隔日数を選択してください。");
                            return;
                        }
                        break;
                    case PlanIntervalConditionKind.DayOfWeek:
                        if (!dayOfWeeks.Any())
                        {
                            ShowWarningDialog("曜日を選択してください。");
                            return;
                        }
                        break;
                    case PlanIntervalConditionKind.Date:
                        if (!days.Any())
                        {
                            ShowWarningDialog("日付を選択してください。");
                            return;
                        }
                        break;
                    default:
                        ShowWarningDialog("服用間隔種別を選択してください。");
                        return;
                }

                // Only the values of the chosen kind are sent.
                var req = new PlanAutoBatchSettingsCreateRestInDto
                {
                    ResidentId = _residentId,
                    TakeTimingId = _takeTimingId,
                    Memo = memoTextBox.Text.Trim(),
                    Condition = new PlanAutoBatchCondition
                    {
                        IsRunning = isRunningCheckBox.Checked,
                        FromDate = from,
                        ToDate = to,
                        Quantity = (int)quantityNumericUpDown.Value,
                        IntervalCondition = new PlanIntervalConditionRestDto
                        {
                            IntervalCondition = kind,
                            IntervalDayCondition = kind == PlanIntervalConditionKind.IntervalDay ? intervalDay : null,
                            DayOfWeeksCondition = kind == PlanIntervalConditionKind.DayOfWeek ? dayOfWeeks : Array.Empty<DayOfWeek>(),
                            DateCondition = kind == PlanIntervalConditionKind.Date ? days : Array.Empty<int>(),
                        },
                    },
                };

                // The lock starts only after validation, so the warnings above appear while the
                // form is still usable.
                VisibleToProgressLock();

                var result = await _repository.CreateConditionAsync(_facilityId, req, CancellationToken.None);
                // On a failed HTTP status the dialog stays open with its input intact, and this
                // method shows no message.
                if (!result.IsSuccessfulStatusCode)
                {
                    return;
                }
                if (!result.Result.IsSuccess)
                {
                    ShowErrorDialog(result.Result.UserMessage);
                    return;
                }

                // IsChanged is set before DialogResult, and assigning DialogResult closes a dialog
                // shown with ShowDialog.
                IsChanged = true;
                ShowInfoDialog("自動一括登録設定を登録しました。");
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "自動一括登録設定の登録に失敗しました。");
                ShowErrorDialog("自動一括登録設定の登録に失敗しました。");
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>削除ボタンクリック</summary>
        private async void RemoveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Guards against a click with no stored setting; SetView hides the button in that
                // case.
                if (!_settingsId.HasValue)
                {
                    return;
                }
                if (!ShowYesNoDialogIsYes("自動一括登録設定を削除しますか？"))
                {
                    return;
                }
                // This question is asked only after the first Yes. Answering No here still removes
                // the setting, passing isPlanRemove as false.
                bool isPlanRemove = ShowYesNoDialogIsYes("この設定で登録された予定も削除しますか？");

                VisibleToProgressLock();

                // The ID remembered by SetView selects the setting. The second answer travels with
                // it as isPlanRemove.
                var result = await _repository.RemoveConditionAsync(_facilityId, _settingsId.Value, isPlanRemove, CancellationToken.None);
                if (!result.IsSuccessfulStatusCode)
                {
                    return;
                }
                if (!result.Result.IsSuccess)
                {
                    ShowErrorDialog(result.Result.UserMessage);
                    return;
                }

                IsChanged = true;
                ShowInfoDialog("自動一括登録設定を削除しました。");
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "自動一括登録設定の削除に失敗しました。");
                ShowErrorDialog("自動一括登録設定の削除に失敗しました。");
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// Closing here leaves IsChanged as it is, and it is true only after a successful save or
        /// removal.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
