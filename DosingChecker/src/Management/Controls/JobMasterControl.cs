/*
 * Manages job master rows against the server. LoadAsync reads the list, SelectAsync reads the
 * current row's details into _selected, and SetButtons sets what each button allows from the flags
 * in both replies. Create, rename and remove each reload the list afterwards, choosing which row
 * to select again. The Up and Down buttons only reorder the local _jobs list, and nothing reaches
 * the server until SaveSortOrderAsync sends the order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using JobItem = WebService.Rest.Dto.JobMastersLoadRestOutDto.JobMastersLoadRestItem;

namespace DosingChecker.Management.Controls
{
    /// <summary>
    /// 職種マスタ: the jobs (removed ones when asked), add, rename, remove, and their order. The job
    /// selected is read again for the name box and for what may be done with it.
    /// </summary>
    public class JobMasterControl : ManagementPageControl
    {
        private readonly IManagementRepository _repository;
        private readonly CheckBox _removedCheckBox;
        private readonly DataGridView _grid;
        private readonly TextBox _nameTextBox;
        private readonly ucCommandButton _createButton;
        private readonly ucCommandButton _updateButton;
        private readonly ucCommandButton _removeButton;
        private readonly ucCommandButton[] _orderButtons;
        /// <summary>
        /// The create and ordering flags come from this list reply; it is null before the first
        /// load.
        /// </summary>
        private JobMastersLoadRestOutDto _response;
        private List<JobItem> _jobs = new List<JobItem>();
        /// <summary>
        /// Details of the selected job, with its rename and remove flags. It is null while none is
        /// loaded, which disables both buttons.
        /// </summary>
        private JobMasterLoadRestOutDto _selected;

        /// <summary>The job last asked for, so Mono's repeated SelectionChanged of its row reads it once.</summary>
        private JobItem _selectedJob;

        public override ManagementKind Kind => ManagementKind.JobMaster;

        public JobMasterControl()
        {
            _repository = new ManagementRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _removedCheckBox = new CheckBox { Name = "removedCheckBox", Text = "削除済みも表示", AutoSize = true, Font = new Font("MS UI Gothic", 12F), Margin = new Padding(10, 10, 10, 0) };
            // The list request takes this checkbox's state, so toggling it calls ReFlesh.
            _removedCheckBox.CheckedChanged += async (sender, e) => await ReFlesh();
            TopBar.Controls.Add(_removedCheckBox);
            _grid = AddGrid(Body, "jobGrid", DockStyle.Fill, "JobName", "職種名", "UseCount", "使用人数", "UpdateAt", "更新日時", "DeleteFlag", "?削除");
            // Every selection change goes through RunAsync with the read-failed message;
            // SelectAsync skips a row that was already read.
            _grid.SelectionChanged += async (sender, e) => await RunAsync(SelectAsync, ErrorMessageResource.GetFailed);

            _orderButtons = new[]
            {
                AddButton(CommandBar, "SortOrderSaveButton", "並び順保存", ucCommandButton.BackgroundColorType.Orange, SaveSortOrderAsync, ErrorMessageResource.OrderUpdateFailed),
                AddButton(CommandBar, "DownButton", "▼", ucCommandButton.BackgroundColorType.Gray, () => Move(1), ErrorMessageResource.OrderUpdateFailed),
                AddButton(CommandBar, "UpButton", "▲", ucCommandButton.BackgroundColorType.Gray, () => Move(-1), ErrorMessageResource.OrderUpdateFailed),
            };
            _removeButton = AddButton(CommandBar, "RemoveButton", "削除", ucCommandButton.BackgroundColorType.Red, RemoveAsync, ErrorMessageResource.RemoveFailed);
            _updateButton = AddButton(CommandBar, "UpdateButton", "名称変更", ucCommandButton.BackgroundColorType.Blue, UpdateAsync, ErrorMessageResource.UpdateFailed);
            _createButton = AddButton(CommandBar, "CreateButton", "追加", ucCommandButton.BackgroundColorType.Green, CreateAsync, ErrorMessageResource.CreateFailed);
            _nameTextBox = AddTextBox(CommandBar, "jobNameTextBox", 260);
            AddLabel(CommandBar, "職種名");
            Initialize();
            // With _response still null, the create and order buttons start hidden and the rest
            // start disabled.
            SetButtons();
        }

        protected override Task LoadAsync() => LoadAsync(null);

        /// <summary>Reads the jobs, the one of the row number (else the first) selected.</summary>
        private async Task LoadAsync(long? rowNo)
        {
            var result = await _repository.LoadJobMastersAsync(_removedCheckBox.Checked, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode) return;
            _response = result.Result;
            _jobs = _response.JobMasters.ToList();
            // Cleared before rebinding, so rename and remove stay disabled until the new
            // selection's details arrive.
            _selected = null;
            _grid.DataSource = _jobs;
            // rowNo is the row to select again after create or rename; null is passed after a
            // remove or a plain reload.
            SelectRow<JobItem>(_grid, x => x.JobMasterRowNo == rowNo);
            SetButtons();
        }

        /// <summary>Reads the job of the current row; a reply for a row no longer current is dropped.</summary>
        private async Task SelectAsync()
        {
            var job = Current<JobItem>(_grid);
            if (job == null || job == _selectedJob) return;
            _selectedJob = job;
            // Clearing _selected first disables rename and remove while the request is pending.
            _selected = null;
            SetButtons();
            var result = await _repository.LoadJobMasterAsync(job.JobMasterRowNo, CancellationToken.None);
            if (!Succeeded(result) || Current<JobItem>(_grid) != job) return;
            _selected = result.Result;
            _nameTextBox.Text = _selected.JobMaster.JobName;
            SetButtons();
        }

        private void SetButtons()
        {
            // A null reply and a false flag both count as not allowed, through the == true checks.
            _createButton.Visible = _response?.CanCreate == true;
            _updateButton.Enabled = _selected?.CanUpdate == true;
            _removeButton.Enabled = _selected?.CanRemove == true;
            foreach (var button in _orderButtons)
            {
                // The read-order flag sets visibility and the update-order flag sets enablement,
                // so the buttons can be visible but greyed out.
                button.Visible = _response?.CanOrderRead == true;
                button.Enabled = _response?.CanOrderUpdate == true;
            }
        }

        private async Task CreateAsync()
        {
            var result = await _repository.CreateJobMasterAsync(new JobMasterCreateRestInDto { JobName = _nameTextBox.Text }, CancellationToken.None);
            // After the reload, the new job's row number from the reply is selected.
            if (Succeeded(result)) await LoadAsync(result.Result.JobMasterRowNo);
        }

        private async Task UpdateAsync()
        {
            if (_selected == null) return;
            var req = new JobMasterUpdateRestInDto { JobMasterRowNo = _selected.JobMaster.JobMasterRowNo, JobName = _nameTextBox.Text };
            // The same row stays selected after the reload.
            if (Succeeded(await _repository.UpdateJobMasterAsync(req, CancellationToken.None))) await LoadAsync(req.JobMasterRowNo);
        }

        private async Task RemoveAsync()
        {
            // Nothing is sent when no job is loaded or the confirmation reports cancel.
            if (_selected == null || ShowOkCancelDialogIsCancel($"職種「{_selected.JobMaster.JobName}」を削除しますか？")) return;
            // After a removal the list reloads with no row number to keep.
            if (Succeeded(await _repository.RemoveJobMasterAsync(_selected.JobMaster.JobMasterRowNo, CancellationToken.None))) await LoadAsync();
        }

        /// <summary>Moves the current job up (-1) or down (1) in the list; 並び順保存 stores the order.</summary>
        private Task Move(int step)
        {
            var job = Current<JobItem>(_grid);
            var index = _jobs.IndexOf(job);
            // A missing current row, or a move past either end, does nothing: at index 0 a step of
            // -1 gives -1, and at the last index a step of 1 gives Count.
            if (job != null && index + step >= 0 && index + step < _jobs.Count)
            {
                _jobs.RemoveAt(index);
                _jobs.Insert(index + step, job);
                // Clearing DataSource first makes the grid rebuild its rows from the reordered
                // list.
                _grid.DataSource = null;
                _grid.DataSource = _jobs;
                // Moving the current cell keeps the moved job selected. The SelectionChanged this
                // raises finds the same job in _selectedJob and reads nothing.
                _grid.CurrentCell = _grid.Rows[index + step].Cells[0];
            }
            // The move is synchronous; a completed task fits the button's async callback.
            return Task.CompletedTask;
        }

        /// <summary>Stores the list's order of the jobs in use; removed ones keep theirs.</summary>
        private async Task SaveSortOrderAsync()
        {
            // Example: with jobs A, B (removed) and C in that order, only the row numbers of A and
            // C are sent.
            var rowNoes = _jobs.Where(x => !x.DeleteFlag).Select(x => x.JobMasterRowNo).ToArray();
            if (Succeeded(await _repository.UpdateJobMasterSortOrderAsync(rowNoes, CancellationToken.None))) await LoadAsync();
        }
    }
}
