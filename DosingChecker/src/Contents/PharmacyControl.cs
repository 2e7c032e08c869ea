/*
 * Lists a tenant's pharmacies, shows the chosen pharmacy's code and name, its packaging machines
 * and its facility allocations, and sends changes to each of these through one repository.
 * DisplayReFleshAsync fills the pharmacy grid and picks a row. It then calls SelectPharmacyAsync,
 * which loads that pharmacy's settings, then its machines, then its allocations. The grids' Tag
 * values carry the loaded ids and items that the selection handlers and saves read. Button
 * handlers go through RunAsync; each save shows the processing indicator after its confirmation,
 * and after a success it reloads only the part it changed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Share;
using Velnelin.Fukuyakkun.DataModels.WebMethodDto;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Contents
{
    /// <summary>
    /// Pharmacy master: the list of pharmacies, the code and name of the chosen one, its
    /// packaging machines and the facilities it serves. Pharmacies are not a facility's, so the
    /// facility selector is hidden.
    /// </summary>
    public class PharmacyControl : BaseContentControl, IContentControl
    {
        /// <summary>
        /// Created in the constructor. Every server call of this screen goes through it, and
        /// callers here return without further action when IsSuccessfulStatusCode is false.
        /// </summary>
        private readonly IPharmacyMasterRepository _repository;

        /// <summary>The pharmacy and machine whose values the edit fields hold; null when none.</summary>
        private Guid? _currentPharmacyId;
        /// <summary>
        /// Set only by MachineGrid_SelectionChanged and cleared by SetMachineRows, so after any
        /// machine reload no machine is chosen until a row is picked.
        /// </summary>
        private Guid? _currentMachineId;

        /// <summary>The pharmacy last asked for: Mono's repeated SelectionChanged of its row starts no second load, and a load it overtakes stops.</summary>
        private Guid? _selectedPharmacyId;

        /// <summary>Set while the grids are refilled, so their selection events load nothing.</summary>
        private bool _binding;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Label titleLabel;
        private DataGridView pharmacyGrid;
        private DataGridViewTextBoxColumn PharmacyCodeColumn;
        private DataGridViewTextBoxColumn PharmacyNameColumn;
        private DataGridViewTextBoxColumn UpdateAtColumn;
        private TableLayoutPanel detailPanel;
        private Panel pharmacyPanel;
        private Label pharmacyCodeLabel;
        private TextBox pharmacyCodeTextBox;
        private Label pharmacyNameLabel;
        private TextBox pharmacyNameTextBox;
        private ucCommandButton PharmacyCreateButton;
        private ucCommandButton PharmacySaveButton;
        private ucCommandButton PharmacyRemoveButton;
        private DataGridView machineGrid;
        private DataGridViewTextBoxColumn MachineCodeColumn;
        private DataGridViewTextBoxColumn RemarksColumn;
        private DataGridViewCheckBoxColumn LockColumn;
        private Panel machinePanel;
        private Label machineCodeLabel;
        private TextBox machineCodeTextBox;
        private Label remarksLabel;
        private TextBox remarksTextBox;
        private ucCommandButton MachineCreateButton;
        private ucCommandButton MachineSaveButton;
        private ucCommandButton MachineRemoveButton;
        private TableLayoutPanel facilityPanel;
        private DataGridView facilityGrid;
        private DataGridViewTextBoxColumn FacilityNameColumn;
        private DataGridViewCheckBoxColumn IsAllocationColumn;
        private DataGridViewCheckBoxColumn ResidentFilterColumn;
        private ucCommandButton FacilityAllocationSaveButton;

        public ScreenMode ScreenKind => ScreenMode.PharmacyMaster;
        protected override string ThisName => "薬局設定";

        /// <summary>
        /// The grids get their default setup after InitializeComponent, because their columns must
        /// already exist.
        /// </summary>
        public PharmacyControl(IContentProgress progress, ISharedFacilitySelector facilitySelector) : base(progress, facilitySelector)
        {
            InitializeComponent();
            ControlHelper.InitializeDefault(pharmacyGrid);
            ControlHelper.InitializeDefault(machineGrid);
            ControlHelper.InitializeDefault(facilityGrid);
            _repository = new PharmacyMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// Reloads the list while keeping the pharmacy shown before; when that is null or no longer
        /// listed, the first row is shown instead.
        /// </summary>
        public override async Task<bool> ActiveAsync(Guid facilityId)
        {
            ContentFacilityId = facilityId;
            await DisplayReFleshAsync(_currentPharmacyId);
            return true;
        }

        public async Task<bool> AllowHidden()
        {
            // Completes at once; leaving this screen is never held back.
            return await Task.FromResult(true);
        }

        /// <summary>The pharmacies are the tenant's, so a facility change loads nothing.</summary>
        public async Task FacilityChangedAsync(object sender, FacilityEventArgs e)
        {
            // Only the id is stored; nothing on this screen depends on it.
            ContentFacilityId = e.Facility.FacilityId;
            await Task.FromResult(true);
        }

        public bool AllowGlobalFacilitySelector => false;

        /// <summary>
        /// Holds nothing facility-bound, so there is nothing to release.
        /// </summary>
        public void FacilityChangeCleanup(Guid newFacilityId)
        {
        }

        /// <summary>No facility change concerns this screen.</summary>
        public override bool IsChangeFacility(Guid newFacilityId) => false;

        private void PharmacyControl_Load(object sender, EventArgs e)
        {
            // A setup failure is logged rather than thrown, so the control still loads.
            try
            {
                Initialize(pharmacyPanel, machinePanel);
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Lists the pharmacies and shows the one asked for, or the first when it is no longer
        /// listed.
        /// </summary>
        private async Task DisplayReFleshAsync(Guid? selectPharmacyId)
        {
            var result = await _repository.GetPharmacyMasterListAsync(CancellationToken.None);
            // A failed list load leaves the grid and fields as they were.
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }

            // A null list becomes empty, so the grid empties and no pharmacy is selected, which
            // clears the fields.
            var pharmacies = result.Result.Pharmacies?.ToArray() ?? Array.Empty<PharmacyMasterGetListResponseDto.PharmacyRestDtoItem>();
            // Button visibility follows the server's permission flags for this list.
            PharmacyCreateButton.Visible = result.Result.CanRegister;
            PharmacySaveButton.Visible = PharmacyRemoveButton.Visible = result.Result.CanEditOrRemove;

            // Clearing and adding rows raises SelectionChanged; the flag makes
            // PharmacyGrid_SelectionChanged ignore those events.
            _binding = true;
            try
            {
                pharmacyGrid.Rows.Clear();
                foreach (var p in pharmacies)
                {
                    // UpdateAt is shown in local time as year/month/day hour:minute. The row Tag
                    // holds the Guid that the selection handler and the row lookup below read.
                    var index = pharmacyGrid.Rows.Add(p.PharmacyCode, p.PharmacyName, p.UpdateAt.ToLocalTime().ToString("yyyy/MM/dd HH:mm"));
                    pharmacyGrid.Rows[index].Tag = p.PharmacyId;
                }
            }
            finally
            {
                _binding = false;
            }

            // E.g. asking for B in A,B,C gives B; asking for a removed B in A,C gives A; null
            // never matches, so it also gives A; an empty list gives null.
            var select = pharmacies.Any(x => x.PharmacyId == selectPharmacyId) ? selectPharmacyId : pharmacies.FirstOrDefault()?.PharmacyId;
            _binding = true;
            try
            {
                // The row of the pharmacy shown is the current one, so the list and the fields agree.
                var row = pharmacyGrid.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => (Guid)x.Tag == select);
                // When no row matches (empty list), no row is current.
                pharmacyGrid.CurrentCell = row?.Cells[0];
            }
            finally
            {
                _binding = false;
            }
            // Called directly because the row change above raised no load. It also records the id,
            // so a later SelectionChanged for this row is ignored.
            await SelectPharmacyAsync(select);
        }

        /// <summary>Shows the code and name of a pharmacy, its packaging machines and facilities; null clears them.</summary>
        protected async Task SelectPharmacyAsync(Guid? pharmacyId)
        {
            // Cleared before the await, so a save clicked during the load finds no pharmacy and
            // warns instead of acting on the previous one.
            _currentPharmacyId = null;
            // Recorded before the await so the check after it can tell whether a newer request has
            // replaced this one.
            _selectedPharmacyId = pharmacyId;
            pharmacyCodeTextBox.Text = pharmacyNameTextBox.Text = string.Empty;
            // Passing null empties the grids and hides the machine and allocation buttons until
            // the new data arrives.
            SetMachineRows(null);
            SetFacilityRows(null);
            if (pharmacyId == null)
            {
                return;
            }

            // A load that a later click has overtaken stops where it is; the later one shows its pharmacy.
            var settings = await _repository.GetPharmacySettingsAsync(pharmacyId.Value, CancellationToken.None);
            // A failed status leaves the fields empty.
            if (!settings.IsSuccessfulStatusCode || _selectedPharmacyId != pharmacyId)
            {
                return;
            }
            // The server can answer yet refuse; its message is shown and the fields stay cleared.
            if (!settings.Result.IsSuccess)
            {
                ShowWarningDialog(settings.Result.UserMessage);
                return;
            }
            // Taken from the server answer, which the later loads and saves use.
            _currentPharmacyId = settings.Result.PharmacyId;
            pharmacyCodeTextBox.Text = settings.Result.PharmacyCode;
            pharmacyNameTextBox.Text = settings.Result.PharmacyName;

            await ReFleshMachinesAsync();
            // A click during the machine load may have started another selection; allocations load
            // only while this pharmacy is still current.
            if (_currentPharmacyId == pharmacyId)
            {
                await ReFleshFacilityAllocationsAsync();
            }
        }

        private async Task ReFleshMachinesAsync()
        {
            // Needs _currentPharmacyId set; it is called only after SelectPharmacyAsync has set
            // it, or after a machine save that checked it.
            var machines = await _repository.ReFleshPackingMachineSettingsAsync(_currentPharmacyId.Value, CancellationToken.None);
            if (!machines.IsSuccessfulStatusCode)
            {
                return;
            }
            SetMachineRows(machines.Result);
        }

        /// <summary>
        /// Null clears the machine grid and fields and hides the buttons; a result fills the grid
        /// with its items.
        /// </summary>
        private void SetMachineRows(PackingMachineSettingsReFleshRestOutDto machines)
        {
            _currentMachineId = null;
            machineCodeTextBox.Text = remarksTextBox.Text = string.Empty;
            // A single CanSave flag governs all three machine buttons; with no result they are
            // hidden.
            MachineCreateButton.Visible = MachineSaveButton.Visible = MachineRemoveButton.Visible = machines?.CanSave ?? false;

            _binding = true;
            try
            {
                machineGrid.Rows.Clear();
                foreach (var m in machines?.Machines ?? Array.Empty<PackingMachineSettingsReFleshRestOutDto.PackingMachineSettingsReFleshItem>())
                {
                    var index = machineGrid.Rows.Add(m.MachineCode, m.Remarks, m.Lock);
                    // The whole item is kept so choosing a row fills the fields without another
                    // server call.
                    machineGrid.Rows[index].Tag = m;
                }
                // No machine is chosen until the user picks one, so picking the first row fills the fields.
                machineGrid.CurrentCell = null;
            }
            finally
            {
                _binding = false;
            }
        }

        /// <summary>
        /// Skips events raised while refilling, rows without a Guid tag, and the pharmacy already
        /// requested. Exceptions are caught here because an async void handler cannot pass them on.
        /// </summary>
        private async void PharmacyGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (_binding || !(pharmacyGrid.CurrentRow?.Tag is Guid pharmacyId) || pharmacyId == _selectedPharmacyId)
            {
                return;
            }

            try
            {
                // Shown for the whole load; the finally block hides it again even on error.
                VisibleToProcessing();
                await SelectPharmacyAsync(pharmacyId);
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.FormInitializeError);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        private void MachineGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (_binding || !(machineGrid.CurrentRow?.Tag is PackingMachineSettingsReFleshRestOutDto.PackingMachineSettingsReFleshItem m))
            {
                return;
            }
            // The fields show the values as they were loaded, not the server's current ones.
            _currentMachineId = m.MachineId;
            machineCodeTextBox.Text = m.MachineCode;
            remarksTextBox.Text = m.Remarks;
        }

        #region 薬局
        /// <summary>
        /// All three actions go through RunAsync, which logs any exception and hides the processing
        /// indicator.
        /// </summary>
        private async void PharmacyCreateButton_Click(object sender, EventArgs e) => await RunAsync(() => SavePharmacyAsync(SaveKind.Create));

        private async void PharmacySaveButton_Click(object sender, EventArgs e) => await RunAsync(() => SavePharmacyAsync(SaveKind.Update));

        private async void PharmacyRemoveButton_Click(object sender, EventArgs e) => await RunAsync(() => SavePharmacyAsync(SaveKind.Remove));

        /// <summary>
        /// 薬局保存。Create registers the fields as a new pharmacy, Update stores them on the chosen
        /// one, Remove removes the chosen one; the list is loaded again afterwards.
        /// </summary>
        protected async Task SavePharmacyAsync(SaveKind saveKind)
        {
            // Update and Remove act on the chosen pharmacy; Create needs none.
            if (saveKind != SaveKind.Create && _currentPharmacyId == null)
            {
                ShowWarningDialog("薬局が選択されていません.");
                return;
            }
            // The removal prompt names the pharmacy from the name field.
            var message = saveKind == SaveKind.Create ? "薬局を新規登録しますか？"
                : saveKind == SaveKind.Update ? "薬局情報を更新しますか？"
                : $"薬局[{pharmacyNameTextBox.Text}]を削除しますか？";
            if (!ShowOkCancelDialog(message))
            {
                return;
            }

            // Shown only after confirmation; RunAsync hides it on every path.
            VisibleToProcessing();
            var pharmacyId = saveKind == SaveKind.Create ? Guid.Empty : _currentPharmacyId.Value;
            // Create sends Guid.Empty as the route id and null as the body id. Code and name are
            // sent trimmed.
            var result = await _repository.SavePharmacySettingsAsync(
                pharmacyId,
                new PharmacySettingsSaveRestInDto
                {
                    SaveKind = saveKind,
                    PharmacyId = saveKind == SaveKind.Create ? (Guid?)null : pharmacyId,
                    PharmacyCode = pharmacyCodeTextBox.Text.Trim(),
                    PharmacyName = pharmacyNameTextBox.Text.Trim(),
                },
                CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }
            // On refusal the typed values stay in the fields so they can be corrected.
            if (!result.Result.IsSuccess)
            {
                ShowWarningDialog(result.Result.UserMessage);
                return;
            }

            LogGuidance(ProcessingMessageResource.RegistCompleted);
            // After Remove, null makes the first pharmacy show; otherwise the id the server
            // returned is shown, so a new pharmacy becomes the selected row.
            await DisplayReFleshAsync(saveKind == SaveKind.Remove ? null : result.Result.PharmacyId);
        }
        #endregion

        #region 分包機
        private async void MachineCreateButton_Click(object sender, EventArgs e) => await RunAsync(CreateMachineAsync);

        private async void MachineSaveButton_Click(object sender, EventArgs e) => await RunAsync(UpdateMachineAsync);

        private async void MachineRemoveButton_Click(object sender, EventArgs e) => await RunAsync(RemoveMachineAsync);

        /// <summary>分包機追加: the code and remarks fields as a new machine of the chosen pharmacy.</summary>
        protected async Task CreateMachineAsync()
        {
            // Without a chosen pharmacy it returns with no message. A cancelled prompt also just
            // returns.
            if (_currentPharmacyId == null || !ShowOkCancelDialog("分包機を追加しますか？"))
            {
                return;
            }

            VisibleToProcessing();
            // The code is trimmed but the remarks are sent as typed.
            var result = await _repository.PackagingMachineCreateAsync(
                _currentPharmacyId.Value,
                new PackagingMachineCreateRestInDto { MachineCode = machineCodeTextBox.Text.Trim(), Remarks = remarksTextBox.Text },
                CancellationToken.None);
            await AfterMachineSaveAsync(result.IsSuccessfulStatusCode, result.Result);
        }

        /// <summary>分包機更新: the fields stored on the chosen machine.</summary>
        protected async Task UpdateMachineAsync()
        {
            // Both the pharmacy and a picked machine row are needed.
            if (_currentPharmacyId == null || _currentMachineId == null)
            {
                ShowWarningDialog("分包機が選択されていません.");
                return;
            }
            if (!ShowOkCancelDialog("分包機情報を更新しますか？"))
            {
                return;
            }

            VisibleToProcessing();
            var result = await _repository.PackagingMachineUpdateAsync(
                _currentPharmacyId.Value,
                new PackagingMachineUpdateRestInDto { MachineId = _currentMachineId.Value, MachineCode = machineCodeTextBox.Text.Trim(), Remarks = remarksTextBox.Text },
                CancellationToken.None);
            await AfterMachineSaveAsync(result.IsSuccessfulStatusCode, result.Result);
        }

        /// <summary>分包機削除: the chosen machine; the server refuses one in use.</summary>
        protected async Task RemoveMachineAsync()
        {
            if (_currentPharmacyId == null || _currentMachineId == null)
            {
                ShowWarningDialog("分包機が選択されていません.");
                return;
            }
            // The prompt names the machine from the code field.
            if (!ShowOkCancelDialog($"分包機[{machineCodeTextBox.Text}]を削除しますか？"))
            {
                return;
            }

            VisibleToProcessing();
            var result = await _repository.PackagingMachineRemoveAsync(
                _currentPharmacyId.Value,
                new PackagingMachineRemoveRestInDto { MachineId = _currentMachineId.Value },
                CancellationToken.None);
            await AfterMachineSaveAsync(result.IsSuccessfulStatusCode, result.Result);
        }

        /// <summary>A refused change is shown and the fields are kept; an accepted one reloads the machines.</summary>
        private async Task AfterMachineSaveAsync(bool isSuccessfulStatusCode, SuccessFlagBaseRestOutDto result)
        {
            // A failed status leaves the grid and fields unchanged.
            if (!isSuccessfulStatusCode)
            {
                return;
            }
            if (!result.IsSuccess)
            {
                ShowWarningDialog(result.UserMessage);
                return;
            }

            LogGuidance(ProcessingMessageResource.RegistCompleted);
            // The reload clears the chosen machine and its fields through SetMachineRows.
            await ReFleshMachinesAsync();
        }
        #endregion

        #region 施設割当
        private async Task ReFleshFacilityAllocationsAsync()
        {
            // Needs _currentPharmacyId set, as SelectPharmacyAsync ensures before calling it.
            var allocations = await _repository.PharmacyAllocationFacilitySettingsLoadAsync(_currentPharmacyId.Value, CancellationToken.None);
            if (!allocations.IsSuccessfulStatusCode)
            {
                return;
            }
            SetFacilityRows(allocations.Result);
        }

        /// <summary>The facilities with whether the pharmacy serves each and sees only the residents approved for it.</summary>
        private void SetFacilityRows(PharmacyAllowFacilitySettingsLoadRestOutDto allocations)
        {
            // CanSave controls both the save button and whether the two tick columns can be
            // edited; with no result they are hidden and read-only.
            FacilityAllocationSaveButton.Visible = allocations?.CanSave ?? false;
            IsAllocationColumn.ReadOnly = ResidentFilterColumn.ReadOnly = !FacilityAllocationSaveButton.Visible;
            // No guard flag here: facilityGrid has no SelectionChanged handler.
            facilityGrid.Rows.Clear();
            foreach (var a in allocations?.Allocations ?? Array.Empty<PharmacyAllowFacilitySettingsLoadRestOutDto.PharmacyAllowFacilitySettingsLoadRestItem>())
            {
                var index = facilityGrid.Rows.Add(a.FacilityName, a.IsAllocation, a.ResidentFilter);
                // The loaded item is the baseline the save compares the ticks against.
                facilityGrid.Rows[index].Tag = a;
            }
        }

        private async void FacilityAllocationSaveButton_Click(object sender, EventArgs e) => await RunAsync(SaveFacilityAllocationsAsync);

        /// <summary>施設割当保存: each facility whose ticks changed; a refused one is shown and the rest are not sent.</summary>
        protected async Task SaveFacilityAllocationsAsync()
        {
            // Commits a tick still being edited, so its value is read below.
            facilityGrid.EndEdit();
            // E.g. a row loaded with IsAllocation false and now ticked is kept; a row whose two
            // ticks both match the loaded item is skipped.
            var changes = facilityGrid.Rows.Cast<DataGridViewRow>()
                .Select(r => new { Loaded = (PharmacyAllowFacilitySettingsLoadRestOutDto.PharmacyAllowFacilitySettingsLoadRestItem)r.Tag, IsAllocation = (bool)r.Cells[IsAllocationColumn.Index].Value, ResidentFilter = (bool)r.Cells[ResidentFilterColumn.Index].Value })
                .Where(x => x.IsAllocation != x.Loaded.IsAllocation || x.ResidentFilter != x.Loaded.ResidentFilter)
                .ToArray();
            // With no pharmacy the same 'not changed' warning is shown.
            if (_currentPharmacyId == null || !changes.Any())
            {
                ShowWarningDialog("施設割当が変更されていません.");
                return;
            }
            if (!ShowOkCancelDialog($"薬局[{pharmacyNameTextBox.Text}]の施設割当を保存しますか？"))
            {
                return;
            }
            VisibleToProcessing();
            // One request per changed facility, in grid order. Requests sent before a refusal stay
            // saved, which is why the refusal branch reloads the grid to show the server's state.
            foreach (var change in changes)
            {
                var result = await _repository.PharmacyAllocationFacilitySettingsSaveAsync(
                    change.Loaded.FacilityId,
                    _currentPharmacyId.Value,
                    new PharmacyAllowFacilitySettingsSaveRestInDto { IsAllocation = change.IsAllocation, ResidentFilter = change.ResidentFilter },
                    CancellationToken.None);
                // A failed status stops here without reloading, so the grid keeps the user's
                // ticks.
                if (!result.IsSuccessfulStatusCode)
                {
                    return;
                }
                if (!result.Result.IsSuccess)
                {
                    ShowWarningDialog(result.Result.UserMessage);
                    await ReFleshFacilityAllocationsAsync();
                    return;
                }
            }
            // Reloading sets the new values as the baseline, so saving again with no further
            // change warns.
            LogGuidance(ProcessingMessageResource.RegistCompleted);
            await ReFleshFacilityAllocationsAsync();
        }
        #endregion

        /// <summary>
        /// Catches and logs every exception of a button action. The finally block hides the
        /// processing indicator even when the action returned before showing it.
        /// </summary>
        private async Task RunAsync(Func<Task> action)
        {
            try
            {
                await action();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.RegistButtonClickError);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gray buttons get black text and all others white; every button is 100 by 40.
        /// </summary>
        private static ucCommandButton CreateButton(string name, string text, ucCommandButton.BackgroundColorType color, int x, int y)
        {
            return new ucCommandButton
            {
                BackgroundCustomImage = color,
                BackgroundImageLayout = ImageLayout.Stretch,
                CustomIcon = ucCommandButton.IconType.None,
                FlatStyle = FlatStyle.Flat,
                Font = new System.Drawing.Font("メイリオ", 10F),
                ForeColor = color == ucCommandButton.BackgroundColorType.Gray ? System.Drawing.Color.Black : System.Drawing.Color.White,
                Location = new System.Drawing.Point(x, y),
                Name = name,
                Size = new System.Drawing.Size(100, 40),
                Text = text,
                UseVisualStyleBackColor = true,
            };
        }

        /// <summary>
        /// Shared label style: auto-sized, 10 point, placed at the given point.
        /// </summary>
        private static Label CreateLabel(string name, string text, int x, int y)
        {
            return new Label { AutoSize = true, Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(x, y), Name = name, Text = text };
        }

        /// <summary>
        /// Layout: two columns (45% and 55%) and three rows (a 41-pixel title, then 55% and 45%).
        /// The pharmacy grid sits at column 0, row 1; the facility panel sits at column 0, row 2;
        /// the detail panel fills column 1 across both lower rows. The pharmacy and machine grids
        /// are read-only. In the facility grid only the name column is fixed; its tick columns'
        /// editability is set by SetFacilityRows. All event handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.titleLabel = new Label();
            this.pharmacyGrid = new DataGridView();
            this.PharmacyCodeColumn = new DataGridViewTextBoxColumn { HeaderText = "薬局コード", Name = "PharmacyCodeColumn", Width = 100 };
            this.PharmacyNameColumn = new DataGridViewTextBoxColumn { HeaderText = "薬局名", Name = "PharmacyNameColumn", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            this.UpdateAtColumn = new DataGridViewTextBoxColumn { HeaderText = "更新日時", Name = "UpdateAtColumn", Width = 140 };
            this.detailPanel = new TableLayoutPanel();
            this.pharmacyPanel = new Panel();
            this.pharmacyCodeLabel = CreateLabel("pharmacyCodeLabel", "薬局コード", 6, 12);
            this.pharmacyCodeTextBox = new TextBox { Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(100, 8), MaxLength = 20, Name = "pharmacyCodeTextBox", Size = new System.Drawing.Size(160, 28) };
            this.pharmacyNameLabel = CreateLabel("pharmacyNameLabel", "薬局名", 6, 48);
            this.pharmacyNameTextBox = new TextBox { Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(100, 44), MaxLength = 100, Name = "pharmacyNameTextBox", Size = new System.Drawing.Size(400, 28) };
            this.PharmacyCreateButton = CreateButton("PharmacyCreateButton", "新規登録", ucCommandButton.BackgroundColorType.Green, 100, 80);
            this.PharmacySaveButton = CreateButton("PharmacySaveButton", "更新", ucCommandButton.BackgroundColorType.Blue, 206, 80);
            this.PharmacyRemoveButton = CreateButton("PharmacyRemoveButton", "削除", ucCommandButton.BackgroundColorType.Red, 312, 80);
            this.machineGrid = new DataGridView();
            this.MachineCodeColumn = new DataGridViewTextBoxColumn { HeaderText = "分包機コード", Name = "MachineCodeColumn", Width = 120 };
            this.RemarksColumn = new DataGridViewTextBoxColumn { HeaderText = "備考", Name = "RemarksColumn", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            this.LockColumn = new DataGridViewCheckBoxColumn { HeaderText = "使用中", Name = "LockColumn", Width = 70 };
            this.machinePanel = new Panel();
            this.machineCodeLabel = CreateLabel("machineCodeLabel", "分包機コード", 6, 12);
            this.machineCodeTextBox = new TextBox { Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(100, 8), MaxLength = 20, Name = "machineCodeTextBox", Size = new System.Drawing.Size(160, 28) };
            this.remarksLabel = CreateLabel("remarksLabel", "備考", 6, 48);
            this.remarksTextBox = new TextBox { Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(100, 44), MaxLength = 100, Name = "remarksTextBox", Size = new System.Drawing.Size(400, 28) };
            this.MachineCreateButton = CreateButton("MachineCreateButton", "追加", ucCommandButton.BackgroundColorType.Green, 100, 80);
            this.MachineSaveButton = CreateButton("MachineSaveButton", "更新", ucCommandButton.BackgroundColorType.Blue, 206, 80);
            this.MachineRemoveButton = CreateButton("MachineRemoveButton", "削除", ucCommandButton.BackgroundColorType.Red, 312, 80);
            this.facilityPanel = new TableLayoutPanel();
            this.facilityGrid = new DataGridView();
            this.FacilityNameColumn = new DataGridViewTextBoxColumn { HeaderText = "割当施設", Name = "FacilityNameColumn", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            this.IsAllocationColumn = new DataGridViewCheckBoxColumn { HeaderText = "割当", Name = "IsAllocationColumn", Width = 60 };
            this.ResidentFilterColumn = new DataGridViewCheckBoxColumn { HeaderText = "入居者絞込", Name = "ResidentFilterColumn", Width = 100 };
            this.FacilityAllocationSaveButton = CreateButton("FacilityAllocationSaveButton", "割当保存", ucCommandButton.BackgroundColorType.Blue, 0, 0);
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pharmacyGrid)).BeginInit();
            this.detailPanel.SuspendLayout();
            this.pharmacyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.machineGrid)).BeginInit();
            this.machinePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            this.tableLayoutPanel.Controls.Add(this.titleLabel, 0, 0);
            this.tableLayoutPanel.SetColumnSpan(this.titleLabel, 2);
            this.tableLayoutPanel.Controls.Add(this.pharmacyGrid, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.detailPanel, 1, 1);
            this.tableLayoutPanel.SetRowSpan(this.detailPanel, 2);
            this.tableLayoutPanel.Controls.Add(this.facilityPanel, 0, 2);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Size = new System.Drawing.Size(1366, 769);
            this.tableLayoutPanel.Padding = new Padding(10);
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 55F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 45F));
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Green;
            this.titleLabel.Dock = DockStyle.Fill;
            this.titleLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold);
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Margin = new Padding(0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new Padding(10, 0, 0, 0);
            this.titleLabel.Text = "薬局マスタ";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pharmacyGrid
            // 
            this.pharmacyGrid.AllowUserToAddRows = false;
            this.pharmacyGrid.AllowUserToDeleteRows = false;
            this.pharmacyGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pharmacyGrid.Columns.AddRange(new DataGridViewColumn[] { this.PharmacyCodeColumn, this.PharmacyNameColumn, this.UpdateAtColumn });
            this.pharmacyGrid.Dock = DockStyle.Fill;
            this.pharmacyGrid.MultiSelect = false;
            this.pharmacyGrid.Name = "pharmacyGrid";
            this.pharmacyGrid.ReadOnly = true;
            this.pharmacyGrid.RowHeadersVisible = false;
            this.pharmacyGrid.RowTemplate.Height = 30;
            this.pharmacyGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.pharmacyGrid.SelectionChanged += new EventHandler(this.PharmacyGrid_SelectionChanged);
            // 
            // detailPanel
            // 
            this.detailPanel.ColumnCount = 1;
            this.detailPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.detailPanel.Controls.Add(this.pharmacyPanel, 0, 0);
            this.detailPanel.Controls.Add(this.machineGrid, 0, 1);
            this.detailPanel.Controls.Add(this.machinePanel, 0, 2);
            this.detailPanel.Dock = DockStyle.Fill;
            this.detailPanel.Name = "detailPanel";
            this.detailPanel.RowCount = 3;
            this.detailPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 170F));
            this.detailPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.detailPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 170F));
            // 
            // pharmacyPanel
            // 
            this.pharmacyPanel.Controls.AddRange(new Control[] { this.pharmacyCodeLabel, this.pharmacyCodeTextBox, this.pharmacyNameLabel, this.pharmacyNameTextBox, this.PharmacyCreateButton, this.PharmacySaveButton, this.PharmacyRemoveButton });
            this.pharmacyPanel.Dock = DockStyle.Fill;
            this.pharmacyPanel.Name = "pharmacyPanel";
            this.PharmacyCreateButton.Click += new EventHandler(this.PharmacyCreateButton_Click);
            this.PharmacySaveButton.Click += new EventHandler(this.PharmacySaveButton_Click);
            this.PharmacyRemoveButton.Click += new EventHandler(this.PharmacyRemoveButton_Click);
            // 
            // machineGrid
            // 
            this.machineGrid.AllowUserToAddRows = false;
            this.machineGrid.AllowUserToDeleteRows = false;
            this.machineGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.machineGrid.Columns.AddRange(new DataGridViewColumn[] { this.MachineCodeColumn, this.RemarksColumn, this.LockColumn });
            this.machineGrid.Dock = DockStyle.Fill;
            this.machineGrid.MultiSelect = false;
            this.machineGrid.Name = "machineGrid";
            this.machineGrid.ReadOnly = true;
            this.machineGrid.RowHeadersVisible = false;
            this.machineGrid.RowTemplate.Height = 30;
            this.machineGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.machineGrid.SelectionChanged += new EventHandler(this.MachineGrid_SelectionChanged);
            // 
            // machinePanel
            // 
            this.machinePanel.Controls.AddRange(new Control[] { this.machineCodeLabel, this.machineCodeTextBox, this.remarksLabel, this.remarksTextBox, this.MachineCreateButton, this.MachineSaveButton, this.MachineRemoveButton });
            this.machinePanel.Dock = DockStyle.Fill;
            this.machinePanel.Name = "machinePanel";
            this.MachineCreateButton.Click += new EventHandler(this.MachineCreateButton_Click);
            this.MachineSaveButton.Click += new EventHandler(this.MachineSaveButton_Click);
            this.MachineRemoveButton.Click += new EventHandler(this.MachineRemoveButton_Click);
            // 
            // facilityPanel
            // 
            this.facilityPanel.ColumnCount = 1;
            this.facilityPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.facilityPanel.Controls.Add(this.facilityGrid, 0, 0);
            this.facilityPanel.Controls.Add(this.FacilityAllocationSaveButton, 0, 1);
            this.facilityPanel.Dock = DockStyle.Fill;
            this.facilityPanel.Name = "facilityPanel";
            this.facilityPanel.RowCount = 2;
            this.facilityPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.facilityPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.FacilityAllocationSaveButton.Anchor = AnchorStyles.Right;
            this.FacilityAllocationSaveButton.Click += new EventHandler(this.FacilityAllocationSaveButton_Click);
            // 
            // facilityGrid
            // 
            this.facilityGrid.AllowUserToAddRows = false;
            this.facilityGrid.AllowUserToDeleteRows = false;
            this.facilityGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.facilityGrid.Columns.AddRange(new DataGridViewColumn[] { this.FacilityNameColumn, this.IsAllocationColumn, this.ResidentFilterColumn });
            this.facilityGrid.Dock = DockStyle.Fill;
            this.facilityGrid.MultiSelect = false;
            this.facilityGrid.Name = "facilityGrid";
            this.facilityGrid.RowHeadersVisible = false;
            this.facilityGrid.RowTemplate.Height = 30;
            // 
            // PharmacyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "PharmacyControl";
            this.Size = new System.Drawing.Size(1366, 769);
            this.Load += new EventHandler(this.PharmacyControl_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pharmacyGrid)).EndInit();
            this.detailPanel.ResumeLayout(false);
            this.pharmacyPanel.ResumeLayout(false);
            this.pharmacyPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.machineGrid)).EndInit();
            this.machinePanel.ResumeLayout(false);
            this.machinePanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
