/*
 * Loads one facility's dosing timings, and which timing each taking point is allocated to, from
 * the repository and shows them in two grids. It then sends create, update, remove and
 * allocation-save requests back. ReFleshAsync is the one place that rebuilds both grids, the
 * name-to-id map behind the allocation combo and the button permissions. It runs when the form is
 * first shown and again after every successful request made through ExecuteAsync. Allocation edits
 * live only in the in-memory list until saved, so each action that would reload, and the close
 * button, first asks before discarding them. IsChanged becomes true after any successful request.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Timing;
using Velnelin.Fukuyakkun.DataModels.Master;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView.TimingAllocations
{
    /// <summary>
    /// 服用タイミング管理画面
    /// 服用タイミング(時間帯)の登録・変更・削除と、服用時点への服用タイミングの割当を行う。
    /// </summary>
    public partial class TimingAllocationsForm : BaseClass, ITimingMenu
    {
        /// <summary>未割当を表す服用タイミングID</summary>
        private static readonly Guid NotAllocatedId = Guid.Empty;

        /// <summary>未割当を表す服用タイミング名</summary>
        private const string NotAllocatedName = "(未割当)";

        /// <summary>施設</summary>
        private readonly ShortFacility _facility;

        /// <summary>BFFリポジトリ</summary>
        private readonly ITimingRepository _repository;

        /// <summary>割当一覧</summary>
        private BindingList<AllocationBindModel> _allocations = new BindingList<AllocationBindModel>();

        /// <summary>割当の選択肢: 服用タイミング名ごとのID (名前は施設で一意)</summary>
        private System.Collections.Generic.Dictionary<string, Guid> _timingIds = new System.Collections.Generic.Dictionary<string, Guid>();

        /// <summary>登録・変更・削除・割当保存を行ったか</summary>
        public bool IsChanged { get; set; }

        /// <summary>コンストラクタ</summary>
        public TimingAllocationsForm(ShortFacility facility)
        {
            InitializeComponent();
            // A null facility throws before the repository is built, so the form never exists
            // without a facility id to send with its requests.
            _facility = facility ?? throw new ArgumentNullException(nameof(facility));
            // Every request of this form goes through this one repository, built with a behavior
            // that is bound to this form.
            _repository = new TimingRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        private void TimingAllocationsForm_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                DataGridViewHelper.SetDefault(timingGrid);
                DataGridViewHelper.SetDefault(allocationGrid);
                // The timing combo stays editable (its ReadOnly follows the permission); SetDefault
                // makes the whole grid read-only.
                allocationGrid.ReadOnly = false;
                facilityTextBox.Text = _facility.FacilityName;
                // All four action buttons start disabled; ReFleshAsync enables them later from the
                // server's permissions, so none can be clicked before data and permissions arrive.
                NewButton.Enabled = UpdateButton.Enabled = RemoveButton.Enabled = SaveButton.Enabled = false;
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        /// <summary>
        /// The first load runs once the form is visible, inside the progress lock; a failed status
        /// from ReFleshAsync closes the form, as does any exception.
        /// </summary>
        private async void TimingAllocationsForm_Shown(object sender, EventArgs e)
        {
            try
            {
                VisibleToProgressLock();
                if (!await ReFleshAsync())
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>服用タイミングと割当を取得して表示する</summary>
        private async Task<bool> ReFleshAsync()
        {
            // A failed status returns false without touching the grids, and the caller decides:
            // the Shown handler closes the form, while ExecuteAsync leaves the data already shown
            // in place.
            var result = await _repository.AllocationsAsync(_facility.FacilityId, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return false;
            }

            var dto = result.Result;
            // Missing Timings or Allocations are treated as empty lists, so a facility with no
            // data shows empty grids with only the not-allocated choice in the combo.
            var timings = (dto.Timings ?? Array.Empty<TimingMasterRestSharedItem>())
                .Select(x => new TimingBindModel { Id = x.Id, Name = x.Name, From = x.From, To = x.To })
                .ToArray();
            // Back to the first row first: Mono's grid throws when a new list ends above its current row.
            timingBindingSource.Position = 0;
            timingBindingSource.DataSource = timings;

            // The combo offers every timing by name plus the "not allocated" entry (Mono's combo
            // cell maps no value member to a display member, so the cell holds the name).
            _timingIds = new[] { new TimingBindModel { Id = NotAllocatedId, Name = NotAllocatedName } }
                .Concat(timings)
                .ToDictionary(x => x.Name, x => x.Id);
            // ToDictionary, just above, throws if two entries share a name, so timing names must
            // differ from each other and from the not-allocated label for the combo to load.
            allocationTimingColumn.DataSource = _timingIds.Keys.ToArray();

            // Each row keeps the id it had on load in OriginalTimingId and the shown choice in
            // TimingName. A change is detected by comparing _timingIds[TimingName] with
            // OriginalTimingId. For example, a row loaded with no timing has OriginalTimingId
            // Guid.Empty and TimingName "(未割当)", which maps back to Guid.Empty, so it counts as
            // unchanged.
            _allocations = new BindingList<AllocationBindModel>(
                (dto.Allocations ?? Array.Empty<TimingAllocationSettingsLoadRestOutDto.AllocationRestItem>())
                .Select(x => new AllocationBindModel
                {
                    TakingPointId = x.TakingPointId,
                    TakingPointName = x.TakingPointName,
                    From = x.From,
                    To = x.To,
                    // An allocation to a timing that is no longer listed is shown as not allocated.
                    TimingName = timings.FirstOrDefault(t => t.Id == x.TimingId)?.Name ?? NotAllocatedName,
                    OriginalTimingId = x.TimingId ?? NotAllocatedId,
                })
                .ToList());
            // A new BindingList replaces the old one on every refresh, so unsaved combo edits are
            // dropped here; this is why actions that refresh ask for discard confirmation first.
            allocationBindingSource.DataSource = _allocations;

            // A missing permission block is replaced by a new default item instead of being
            // dereferenced as null.
            var permission = dto.Permission ?? new TimingAllocationSettingsLoadRestOutDto.TimingAllocationSettingsPermissionRestItem();
            NewButton.Enabled = permission.MasterCreate;
            UpdateButton.Enabled = permission.TimingEdit;
            RemoveButton.Enabled = permission.TimingRemove;
            SaveButton.Enabled = permission.AllocationUpdate;
            // The timing combo is editable only with the allocation update permission, the same
            // flag that enables the Save button.
            allocationTimingColumn.ReadOnly = !permission.AllocationUpdate;

            // The input fields are refilled from the first timing row, or cleared when the list is
            // empty and Current is null.
            SetInput(timingBindingSource.Current as TimingBindModel);
            return true;
        }

        /// <summary>割当の未保存の変更があるか</summary>
        private bool HasAllocationChanges()
            => _allocations.Any(x => _timingIds[x.TimingName] != x.OriginalTimingId);

        /// <summary>割当の未保存の変更を破棄してよいか確認する</summary>
        private bool ConfirmDiscardAllocationChanges()
            => !HasAllocationChanges() || ShowYesNoDialogIsYes("保存されていない割当の変更は破棄されます。よろしいですか？");

        /// <summary>入力欄に服用タイミングを表示する</summary>
        private void SetInput(TimingBindModel m)
        {
            // A null model (no row selected) clears the name and sets both pickers to midnight
            // today; otherwise the model's From and To offsets are added to today's date.
            nameTextBox.Text = m?.Name ?? string.Empty;
            fromDateTimePicker.Value = DateTime.Today + (m?.From ?? TimeSpan.Zero);
            toDateTimePicker.Value = DateTime.Today + (m?.To ?? TimeSpan.Zero);
        }

        /// <summary>入力欄の時刻(分単位)</summary>
        private static TimeSpan ToTime(DateTimePicker p)
            => new TimeSpan(p.Value.Hour, p.Value.Minute, 0);

        /// <summary>
        /// Keeps the input fields following the selected timing row, so Update sends the edited
        /// values for that row's id.
        /// </summary>
        private void TimingBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            SetInput(timingBindingSource.Current as TimingBindModel);
        }

        /// <summary>入力チェック</summary>
        private bool ValidateInput()
        {
            // Only a blank or whitespace-only name is rejected here.
            if (string.IsNullOrWhiteSpace(nameTextBox.Text))
            {
                ShowWarningDialog("服用タイミング名を入力してください。");
                return false;
            }
            return true;
        }

        /// <summary>新規登録ボタンクリック</summary>
        private async void NewButton_Click(object sender, EventArgs e)
        {
            // Validation comes first, then the discard prompt, because a successful create reloads
            // and rebuilds the allocation list.
            if (!ValidateInput() || !ConfirmDiscardAllocationChanges())
            {
                return;
            }

            await ExecuteAsync(async () =>
            {
                // The name is trimmed and both times are cut to whole minutes by ToTime; for
                // example, a picker at 08:30:45 is sent as 08:30:00.
                var req = new TimingCreateRestInDto { Name = nameTextBox.Text.Trim(), From = ToTime(fromDateTimePicker), To = ToTime(toDateTimePicker) };
                var result = await _repository.TimingCreateAsync(_facility.FacilityId, req, CancellationToken.None);
                return result.IsSuccessfulStatusCode;
            });
        }

        /// <summary>更新ボタンクリック</summary>
        private async void UpdateButton_Click(object sender, EventArgs e)
        {
            // The update targets the id of the row that is current at click time and sends the
            // values now in the input fields.
            if (!(timingBindingSource.Current is TimingBindModel m))
            {
                ShowWarningDialog("更新する服用タイミングを選択してください。");
                return;
            }
            if (!ValidateInput() || !ConfirmDiscardAllocationChanges())
            {
                return;
            }

            await ExecuteAsync(async () =>
            {
                var req = new TimingUpdateRestInDto { Name = nameTextBox.Text.Trim(), From = ToTime(fromDateTimePicker), To = ToTime(toDateTimePicker) };
                var result = await _repository.TimingUpdateAsync(_facility.FacilityId, m.Id, req, CancellationToken.None);
                return result.IsSuccessfulStatusCode;
            });
        }

        /// <summary>削除ボタンクリック</summary>
        private async void RemoveButton_Click(object sender, EventArgs e)
        {
            if (!(timingBindingSource.Current is TimingBindModel m))
            {
                ShowWarningDialog("削除する服用タイミングを選択してください。");
                return;
            }
            // The removal is confirmed first, then any unsaved allocation edits; declining either
            // one cancels with no request.
            if (!ShowYesNoDialogIsYes("服用タイミング「" + m.Name + "」を削除しますか？") || !ConfirmDiscardAllocationChanges())
            {
                return;
            }

            await ExecuteAsync(async () =>
            {
                var result = await _repository.TimingRemoveAsync(_facility.FacilityId, m.Id, CancellationToken.None);
                return result.IsSuccessfulStatusCode;
            });
        }

        /// <summary>割当保存ボタンクリック</summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            // Commits a combo value that is still being edited.
            allocationGrid.EndEdit();
            // Pushes the committed cell value through the binding source into the
            // AllocationBindModel before the changed rows are read.
            allocationBindingSource.EndEdit();

            // Changed rows are those whose chosen timing maps to an id other than the loaded one;
            // a row set back to its original choice drops out again.
            var changed = _allocations.Where(x => _timingIds[x.TimingName] != x.OriginalTimingId).ToArray();
            // With nothing changed, no request is sent and IsChanged keeps its value.
            if (!changed.Any())
            {
                ShowInfoDialog("割当の変更はありません。");
                return;
            }

            // A point moved to another timing is sent as a new allocation; a point set back to
            // "not allocated" is sent as a removal of its former timing.
            var req = new TimingAllocationSettingsSaveRestInDto
            {
                Allocations = changed
                    .Where(x => _timingIds[x.TimingName] != NotAllocatedId)
                    .Select(x => new TimingAllocationSettingsSaveRestInDto.SaveAllocationRestItem { TakingPointId = x.TakingPointId, TimingId = _timingIds[x.TimingName] })
                    .ToArray(),
                Removes = changed
                    .Where(x => _timingIds[x.TimingName] == NotAllocatedId)
                    .Select(x => new TimingAllocationSettingsSaveRestInDto.SaveAllocationRestItem { TakingPointId = x.TakingPointId, TimingId = x.OriginalTimingId })
                    .ToArray(),
            };

            // Example for the request built above: point P loaded with timing A and set to "(未割当)"
            // goes into Removes as (P, A). Point Q loaded unallocated and set to B goes into
            // Allocations as (Q, B). Point R moved from A to B goes into Allocations as (R, B)
            // only.
            await ExecuteAsync(async () =>
            {
                var result = await _repository.AllocationsSaveAsync(_facility.FacilityId, req, CancellationToken.None);
                return result.IsSuccessfulStatusCode;
            });
        }

        /// <summary>更新処理を実行し、成功したら再表示する</summary>
        private async Task ExecuteAsync(Func<Task<bool>> action)
        {
            try
            {
                // The progress lock covers both the request and the reload that follows it.
                VisibleToProgressLock();

                // A failed status has already been shown by the status-code behavior.
                if (!await action())
                {
                    return;
                }

                // IsChanged is set before the reload and stays true even if that reload then
                // fails, because the server has already accepted the change.
                IsChanged = true;
                // The reload's result is not checked; on a failed status the grids keep the data
                // shown before.
                await ReFleshAsync();
            }
            catch (Exception ex)
            {
                // Exceptions from the request or from the reload end up here; they are logged and
                // shown, and the form stays open.
                LogError(ex, MethodBase.GetCurrentMethod(), "服用タイミングの更新に失敗しました。");
                ShowErrorDialog("服用タイミングの更新に失敗しました。");
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        private void AllocationGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The combo choice is committed at once, so the row reflects it without leaving the cell.
            if (allocationGrid.IsCurrentCellDirty)
            {
                allocationGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void AllocationGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Data errors raised by allocation cells are not rethrown, so an unexpected cell value
            // does not stop the form.
            e.ThrowException = false;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closing through this button asks first when allocations have unsaved changes;
            // declining keeps the form open.
            if (!ConfirmDiscardAllocationChanges())
            {
                return;
            }
            Close();
        }

        /// <summary>服用タイミング一覧の1行</summary>
        public class TimingBindModel
        {
            /// <summary>
            /// Id is sent as the target of update and remove, and it is the value stored in
            /// _timingIds under this Name.
            /// </summary>
            public Guid Id { get; set; }

            public string Name { get; set; }

            /// <summary>
            /// From and To are times of day; SetInput adds them to today's date to show them in the
            /// pickers.
            /// </summary>
            public TimeSpan From { get; set; }

            public TimeSpan To { get; set; }
        }

        /// <summary>割当一覧の1行</summary>
        public class AllocationBindModel
        {
            /// <summary>
            /// TakingPointId identifies the row in the save request, both in Allocations and in
            /// Removes.
            /// </summary>
            public Guid TakingPointId { get; set; }

            /// <summary>
            /// TakingPointName, From and To are only displayed; this form never sends them back.
            /// </summary>
            public string TakingPointName { get; set; }

            public TimeSpan From { get; set; }

            public TimeSpan To { get; set; }

            /// <summary>選択中の服用タイミング名(未割当は"(未割当)")</summary>
            public string TimingName { get; set; }

            /// <summary>読込時の服用タイミングID(未割当はGuid.Empty)</summary>
            public Guid OriginalTimingId { get; set; }
        }
    }
}
