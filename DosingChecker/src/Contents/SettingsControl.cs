/*
 * Shows and edits one facility's notification settings and its list of reasons through two REST
 * repositories. Each activation or facility change clears the screen, asks the server what the
 * account may do, and shows or hides both sections to match. The notify settings are loaded into
 * check boxes, two time spinners and a grid whose rows carry the loaded address item in their Tag.
 * On save, the grid is compared row by row against those Tags, and the deleted loaded rows are
 * added, so the server gets one list of per-address changes. Reason edits go to the server at
 * once, each followed by a reload of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Share;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Contents
{
    /// <summary>
    /// Facility settings: the notify settings of the current facility (the notify switches, the
    /// notify time and the mail addresses), with a test mail to the chosen address; and the reasons
    /// (理由) the results screen's reason allocation offers, where the account may set them.
    /// </summary>
    public class SettingsControl : BaseContentControl, IContentControl
    {
        /// <summary>
        /// Reads, saves and test-mails the notify settings; every call is keyed by
        /// ContentFacilityId.
        /// </summary>
        private readonly ISettingsRepository _repository;

        /// <summary>
        /// Loads, creates, removes and reorders the facility's reasons.
        /// </summary>
        private readonly IReasonMastersV2Repository _reasonRepository;

        /// <summary>The loaded settings; the switches this screen does not show are sent back as loaded.</summary>
        private NotifySettingsLoadRestOutDto _loaded;

        /// <summary>Loaded addresses deleted from the grid, sent as removals on save.</summary>
        private readonly List<NotifyMailAddressRestItem> _removedMailAddresses = new List<NotifyMailAddressRestItem>();

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Label titleLabel;
        private Panel notifyPanel;
        private CheckBox dosingLimitMailCheckBox;
        private CheckBox dosingLimitInNameCheckBox;
        private CheckBox dosingLimitPnsCheckBox;
        private CheckBox dosingLimitBoardCheckBox;
        private Label notifyTimeLabel;
        private NumericUpDown notifyHourUpDown;
        private NumericUpDown notifyMinuteUpDown;
        private CheckBox dosingResultMailCheckBox;
        private CheckBox dosingResultPnsCheckBox;
        private CheckBox dosingResultBoardCheckBox;
        private DataGridView mailGrid;
        private DataGridViewTextBoxColumn MailAddressColumn;
        private DataGridViewTextBoxColumn RemarksColumn;
        private DataGridViewCheckBoxColumn EnabledDosingLimitColumn;
        private DataGridViewCheckBoxColumn EnabledDosingResultColumn;
        private Panel footerPanel;
        private ucCommandButton MailAddButton;
        private ucCommandButton MailRemoveButton;
        private ucCommandButton TestMailButton;
        private ucCommandButton SaveButton;
        private Label reasonTitleLabel;
        private Panel reasonPanel;
        private ListBox reasonListBox;
        private TextBox reasonNameTextBox;
        private ucCommandButton ReasonAddButton;
        private ucCommandButton ReasonRemoveButton;
        private ucCommandButton ReasonUpButton;
        private ucCommandButton ReasonDownButton;

        public ScreenMode ScreenKind => ScreenMode.Settings;
        protected override string ThisName => "設定";

        /// <summary>
        /// InitializeComponent runs first so that mailGrid exists before ControlHelper configures
        /// it. Each repository gets its own behavior object built around this control.
        /// </summary>
        public SettingsControl(IContentProgress progress, ISharedFacilitySelector facilitySelector) : base(progress, facilitySelector)
        {
            InitializeComponent();
            ControlHelper.InitializeDefault(mailGrid);
            _repository = new SettingsRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _reasonRepository = new ReasonMastersV2Repository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// Clears the previous facility's state before storing the new id, so stale rows or _loaded
        /// can never be saved under the new facility. It then subscribes to facility changes and
        /// loads both sections.
        /// </summary>
        public override async Task<bool> ActiveAsync(Guid facilityId)
        {
            FacilityChangeCleanup(facilityId);
            ContentFacilityId = facilityId;
            AddFacilityChangeEvent(FacilityChangedAsync);
            await DisplayReFleshAsync();
            return true;
        }

        /// <summary>
        /// Undoes the subscription made in ActiveAsync, so a hidden screen no longer reloads on
        /// facility changes; hiding is never refused.
        /// </summary>
        public async Task<bool> AllowHidden()
        {
            RemoveFacilityChangeEvent(FacilityChangedAsync);
            return await Task.FromResult(true);
        }

        /// <summary>
        /// Same reset-then-load order as ActiveAsync. Errors are logged instead of thrown, and the
        /// processing state is always closed in finally.
        /// </summary>
        public async Task FacilityChangedAsync(object sender, FacilityEventArgs e)
        {
            FacilityChangeCleanup(e.Facility.FacilityId);
            ContentFacilityId = e.Facility.FacilityId;
            try
            {
                VisibleToProcessing();
                await DisplayReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.AreaFacilityChangeError);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        public bool AllowGlobalFacilitySelector => true;

        /// <summary>
        /// Setting _loaded to null makes SaveAsync a no-op until a later load succeeds. Clearing
        /// the removal list stops deletions from one facility being sent for another.
        /// </summary>
        public void FacilityChangeCleanup(Guid newFacilityId)
        {
            _loaded = null;
            _removedMailAddresses.Clear();
            mailGrid.Rows.Clear();
        }

        /// <summary>
        /// Initialize is given the footer panel; a failure there is logged and the control still
        /// loads.
        /// </summary>
        private void SettingsControl_Load(object sender, EventArgs e)
        {
            try
            {
                Initialize(footerPanel);
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Asks what the account may do here, then loads the notify settings when it may read them.
        /// Saving and the address buttons follow the save permission.
        /// </summary>
        private async Task DisplayReFleshAsync()
        {
            // If this permission call fails, the method returns before any visibility is changed,
            // so the controls keep whatever state they had.
            var initialize = await _repository.SettingsInitializeAsync(ContentFacilityId, CancellationToken.None);
            if (!initialize.IsSuccessfulStatusCode)
            {
                return;
            }
            notifyPanel.Visible = mailGrid.Visible = TestMailButton.Visible = initialize.Result.CanNotifyMailRead;
            // Save needs both flags, so a save permission without read permission still hides
            // saving.
            var canSave = initialize.Result.CanNotifyMailRead && initialize.Result.CanNotifyMailSave;
            SaveButton.Visible = MailAddButton.Visible = MailRemoveButton.Visible = canSave;
            mailGrid.ReadOnly = !canSave;
            // Reasons are refreshed before the read check below, so an account that cannot read
            // notify settings can still manage reasons.
            await ReFleshReasonsAsync(initialize.Result.CanReasonAny);
            if (!initialize.Result.CanNotifyMailRead)
            {
                return;
            }

            var result = await _repository.GetNotifySettingsAsync(ContentFacilityId, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }
            if (!result.Result.IsSuccess)
            {
                ShowWarningDialog(result.Result.UserMessage);
                return;
            }

            // The loaded DTO is kept whole, because SaveAsync copies its unshown switches and
            // area/facility codes back into the request.
            var s = _loaded = result.Result;
            _removedMailAddresses.Clear();
            dosingLimitMailCheckBox.Checked = s.EnabledNotifyDosingLimitMail;
            dosingLimitInNameCheckBox.Checked = s.ContainsDosingLimitInName;
            dosingLimitPnsCheckBox.Checked = s.EnabledNotifyDosingLimitPns;
            dosingLimitBoardCheckBox.Checked = s.EnabledNotifyDosingLimitBoard;
            // The time is kept as minutes of the day, e.g. 540 is 09:00.
            notifyHourUpDown.Value = Math.Min(23, Math.Max(0, s.NotifyDosingLimitTimeMinute / 60));
            // Both values are clamped because a NumericUpDown throws when Value is outside its
            // range. For example, 1500 gives hour 25, shown as 23, and minute 0. A negative -30
            // gives hour 0 and remainder -30, shown as minute 0.
            notifyMinuteUpDown.Value = Math.Min(59, Math.Max(0, s.NotifyDosingLimitTimeMinute % 60));
            dosingResultMailCheckBox.Checked = s.EnabledNotifyDosingResultMail;
            dosingResultPnsCheckBox.Checked = s.EnabledNotifyDosingResultPns;
            dosingResultBoardCheckBox.Checked = s.EnabledNotifyDosingResultBoard;

            mailGrid.Rows.Clear();
            foreach (var m in s.MailAddresses ?? Array.Empty<NotifyMailAddressRestItem>())
            {
                // The Tag marks the row as loaded and keeps the original values that SaveAsync
                // compares against to choose Update or NoChanged.
                var index = mailGrid.Rows.Add(m.MailAddress, m.Remarks, m.EnabledDosingLimit, m.EnabledDosingResult);
                mailGrid.Rows[index].Tag = m;
            }
        }

        /// <summary>理由設定: the facility's reasons in their order, shown where the account may set them.</summary>
        private async Task ReFleshReasonsAsync(bool canReasonAny)
        {
            reasonTitleLabel.Visible = reasonPanel.Visible = canReasonAny;
            // The list is emptied first, so it stays empty when the account lacks permission or
            // the load fails.
            reasonListBox.DataSource = null;
            if (!canReasonAny)
            {
                return;
            }
            var result = await _reasonRepository.LoadAsync(ContentFacilityId, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }
            // The list shows each item's Name, while the bound objects keep their Id for remove
            // and reorder calls.
            reasonListBox.DisplayMember = nameof(ReasonMastersV2LoadRestOutDto.ReasonMastersV2LoadRestItem.Name);
            reasonListBox.DataSource = result.Result.Items ?? Array.Empty<ReasonMastersV2LoadRestOutDto.ReasonMastersV2LoadRestItem>();
            // The server's flags decide which edit controls appear; the name box appears only
            // together with the add button.
            ReasonAddButton.Visible = reasonNameTextBox.Visible = result.Result.CanCreate;
            ReasonRemoveButton.Visible = result.Result.CanRemove;
            ReasonUpButton.Visible = ReasonDownButton.Visible = result.Result.CanChangeOrder;
        }

        /// <summary>
        /// One handler serves all four reason buttons. Being async void, it must catch everything
        /// itself, which is why errors are logged here rather than rethrown.
        /// </summary>
        private async void ReasonButton_Click(object sender, EventArgs e)
        {
            try
            {
                VisibleToProcessing();
                if (sender == ReasonAddButton)
                {
                    await AddReasonAsync(reasonNameTextBox.Text);
                }
                else if (sender == ReasonRemoveButton)
                {
                    await RemoveReasonAsync();
                }
                else
                {
                    // Any sender other than add or remove is taken as up or down; up moves one
                    // place toward the top (-1), down one place toward the bottom (+1).
                    await MoveReasonAsync(sender == ReasonUpButton ? -1 : 1);
                }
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

        /// <summary>理由追加: the name goes as typed; the server refuses an empty or repeated one.</summary>
        protected async Task AddReasonAsync(string name)
        {
            // The text is sent untrimmed; any validation message comes from the server side.
            var result = await _reasonRepository.CreateAsync(ContentFacilityId, new ReasonMastersV2CreateRestInDto { Name = name }, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }
            // The box is cleared only after a successful status, so a refused name stays in place
            // for correction.
            reasonNameTextBox.Clear();
            LogGuidance(ProcessingMessageResource.RegistCompleted);
            await ReFleshReasonsAsync(true);
        }

        /// <summary>理由削除 of the chosen reason; the plans that have it keep its name.</summary>
        protected async Task RemoveReasonAsync()
        {
            // Nothing happens when no reason is selected or the user cancels the confirmation.
            if (!(reasonListBox.SelectedItem is ReasonMastersV2LoadRestOutDto.ReasonMastersV2LoadRestItem reason)
                || !ShowOkCancelDialog($"理由「{reason.Name}」を削除しますか？"))
            {
                return;
            }
            var result = await _reasonRepository.RemoveAsync(ContentFacilityId, reason.Id, new ReasonMastersV2RemoveRestInDto(), CancellationToken.None);
            if (result.IsSuccessfulStatusCode)
            {
                await ReFleshReasonsAsync(true);
            }
        }

        /// <summary>Moves the chosen reason up (-1) or down (1) and stores the new order.</summary>
        protected async Task MoveReasonAsync(int offset)
        {
            // The ids are taken in displayed order, and the whole order is sent, not just the
            // moved pair.
            var ids = reasonListBox.Items.Cast<ReasonMastersV2LoadRestOutDto.ReasonMastersV2LoadRestItem>().Select(x => x.Id).ToList();
            var index = reasonListBox.SelectedIndex;
            // Moves past either end are ignored. For example, index 0 with offset -1 gives -1 and
            // returns without a server call.
            if (index < 0 || index + offset < 0 || index + offset >= ids.Count)
            {
                return;
            }
            // Reversing two adjacent entries swaps them. With [a,b,c], index 2 and offset -1,
            // Reverse(1,2) gives [a,c,b].
            ids.Reverse(Math.Min(index, index + offset), 2);
            var result = await _reasonRepository.ChangeOrderAsync(ContentFacilityId, new ReasonMastersV2ChangeOrderRestInDto { Ids = ids.ToArray() }, CancellationToken.None);
            if (result.IsSuccessfulStatusCode)
            {
                await ReFleshReasonsAsync(true);
                // The reload rebinds the list and loses the selection, so the moved reason is
                // selected again at its new position, letting repeated clicks keep moving it.
                reasonListBox.SelectedIndex = index + offset;
            }
        }

        /// <summary>
        /// A new row starts with the dosing-limit notice on and the dosing-result notice off.
        /// </summary>
        private void MailAddButton_Click(object sender, EventArgs e)
        {
            // A row without a Tag is a new address.
            var index = mailGrid.Rows.Add(string.Empty, string.Empty, true, false);
            // Puts the cursor on the empty address cell so typing can start at once.
            mailGrid.CurrentCell = mailGrid.Rows[index].Cells[0];
        }

        private void MailRemoveButton_Click(object sender, EventArgs e)
        {
            var row = mailGrid.CurrentRow;
            if (row == null)
            {
                return;
            }
            // Only loaded rows need a Remove sent on save; a new row that was never saved simply
            // disappears.
            if (row.Tag is NotifyMailAddressRestItem loaded)
            {
                _removedMailAddresses.Add(loaded);
            }
            mailGrid.Rows.Remove(row);
        }

        private async void TestMailButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The address comes from the first column of the current row; with no current row,
                // null is passed and SendTestMailAsync warns.
                await SendTestMailAsync(mailGrid.CurrentRow?.Cells[0].Value as string);
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.RegistButtonClickError);
            }
            finally
            {
                // This runs even when SendTestMailAsync returns before calling
                // VisibleToProcessing, e.g. when no address is chosen or the user cancels.
                InvisibleToProcessing();
            }
        }

        /// <summary>テストメール送信 to the address of the chosen row.</summary>
        protected async Task SendTestMailAsync(string mailAddress)
        {
            // Catches an empty new row or one holding only spaces before any dialog or server
            // call.
            if (string.IsNullOrWhiteSpace(mailAddress))
            {
                ShowWarningDialog("送信先のメールアドレスを選択してください.");
                return;
            }
            if (!ShowOkCancelDialog($"[{mailAddress.Trim()}]へテストメールを送信しますか？"))
            {
                return;
            }

            VisibleToProcessing();
            // The address is trimmed the same way as in the confirmation text, so the user
            // confirms exactly the address that is sent.
            var result = await _repository.NotifyTestMailAsync(ContentFacilityId, new NotifyTestMailRestInDto { MailAddress = mailAddress.Trim() }, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }
            if (!result.Result.IsSuccess)
            {
                ShowWarningDialog(result.Result.UserMessage);
                return;
            }
            ShowInfoDialog("テストメールを送信しました.");
        }

        private async void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                await SaveAsync();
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

        /// <summary>
        /// 通知設定保存。Each grid row goes as Add (new), Update (changed) or NoChanged, and each
        /// deleted loaded row as Remove; the settings are loaded again afterwards.
        /// </summary>
        protected async Task SaveAsync()
        {
            // Without a loaded snapshot there are no codes or hidden switches to send back, so
            // nothing is saved.
            if (_loaded == null)
            {
                return;
            }
            // Commits a cell still being edited; otherwise its typed value would be missing from
            // the rows read below.
            mailGrid.EndEdit();

            var mailAddresses = new List<NotifyMailAddressRestItem>();
            foreach (DataGridViewRow row in mailGrid.Rows)
            {
                // A null Tag means the row was added on this screen and is sent with RowNo 0 as an
                // Add.
                var loaded = row.Tag as NotifyMailAddressRestItem;
                var item = new NotifyMailAddressRestItem
                {
                    RowNo = loaded?.RowNo ?? 0,
                    FacilityId = ContentFacilityId,
                    AreaCode = _loaded.AreaCode,
                    FacilityCode = _loaded.FacilityCode,
                    MailAddress = ((row.Cells[0].Value as string) ?? string.Empty).Trim(),
                    Remarks = row.Cells[1].Value as string,
                    EnabledDosingLimit = row.Cells[2].Value is bool limit && limit,
                    EnabledDosingResult = row.Cells[3].Value is bool result && result,
                };
                // A loaded row is an Update when any of the four edited values differs; a null
                // remark and an empty remark count as equal. Otherwise the row is sent as
                // NoChanged.
                item.Crud = loaded == null ? NotifyMailSaveCrudType.Add
                    : loaded.MailAddress != item.MailAddress || (loaded.Remarks ?? string.Empty) != (item.Remarks ?? string.Empty)
                        || loaded.EnabledDosingLimit != item.EnabledDosingLimit || loaded.EnabledDosingResult != item.EnabledDosingResult
                        ? NotifyMailSaveCrudType.Update
                        : NotifyMailSaveCrudType.NoChanged;
                mailAddresses.Add(item);
            }
            // Removals go after the grid rows and carry the loaded identifying values, not
            // anything from the grid.
            mailAddresses.AddRange(_removedMailAddresses.Select(x => new NotifyMailAddressRestItem
            {
                Crud = NotifyMailSaveCrudType.Remove,
                RowNo = x.RowNo,
                FacilityId = x.FacilityId,
                AreaCode = x.AreaCode,
                FacilityCode = x.FacilityCode,
                MailAddress = x.MailAddress,
                Remarks = x.Remarks,
            }));

            // Removals are exempt. An address of only spaces becomes empty after trimming and
            // blocks the save.
            if (mailAddresses.Any(x => x.Crud != NotifyMailSaveCrudType.Remove && string.IsNullOrEmpty(x.MailAddress)))
            {
                ShowWarningDialog("メールアドレスが未入力の行があります.");
                return;
            }
            if (!ShowOkCancelDialog("通知設定を保存しますか？"))
            {
                return;
            }

            // Processing starts only after both checks and the confirmation; SaveButton_Click ends
            // it in finally on every path.
            VisibleToProcessing();
            // The time goes back as minutes of the day, e.g. 17:30 gives 17 * 60 + 30 = 1050. The
            // switches this screen does not show are copied from _loaded.
            var req = new NotifySettingsSaveRestInDto
            {
                FacilityId = ContentFacilityId,
                EnabledNotifyDosingLimitMail = dosingLimitMailCheckBox.Checked,
                ContainsDosingLimitInName = dosingLimitInNameCheckBox.Checked,
                NotifyDosingLimitTimeMinute = (int)notifyHourUpDown.Value * 60 + (int)notifyMinuteUpDown.Value,
                EnabledNotifyDosingLimitPns = dosingLimitPnsCheckBox.Checked,
                EnabledNotifyDosingLimitBoard = dosingLimitBoardCheckBox.Checked,
                EnabledNotifyDosingLimitBoardConfirm = _loaded.EnabledNotifyDosingLimitBoardConfirm,
                EnabledNotifyDosingLimitBoardAutoConfirm = _loaded.EnabledNotifyDosingLimitBoardAutoConfirm,
                EnabledNotifyDosingResultMail = dosingResultMailCheckBox.Checked,
                DosingResultConditions = _loaded.DosingResultConditions,
                DosingResultErrorConditions = _loaded.DosingResultErrorConditions,
                NotifyDosingResultInResidentName = _loaded.NotifyDosingResultInResidentName,
                NotifyDosingResultInStaffName = _loaded.NotifyDosingResultInStaffName,
                EnabledNotifyDosingResultPns = dosingResultPnsCheckBox.Checked,
                EnabledNotifyDosingResultBoard = dosingResultBoardCheckBox.Checked,
                EnabledNotifyDosingResultBoardConfirm = _loaded.EnabledNotifyDosingResultBoardConfirm,
                EnabledNotifyDosingResultBoardAutoConfirm = _loaded.EnabledNotifyDosingResultBoardAutoConfirm,
                MailAddresses = mailAddresses.ToArray(),
            };
            var saved = await _repository.SaveNotifySettingsAsync(ContentFacilityId, req, CancellationToken.None);
            if (!saved.IsSuccessfulStatusCode)
            {
                return;
            }
            // A refused save keeps the edits on screen so the user can correct them.
            if (!saved.Result.IsSuccess)
            {
                ShowWarningDialog(saved.Result.UserMessage);
                return;
            }

            LogGuidance(ProcessingMessageResource.RegistCompleted);
            // The reload replaces the Tags and clears the removal list, so the next save compares
            // against the newly saved state.
            await DisplayReFleshAsync();
        }

        /// <summary>
        /// Releases the components container when it exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a notify check box at a fixed spot in the notify panel, all using the same font.
        /// </summary>
        private static CheckBox CreateCheckBox(string name, string text, int x, int y)
        {
            return new CheckBox { AutoSize = true, Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(x, y), Name = name, Text = text };
        }

        /// <summary>
        /// Gray buttons get black text and every other color white. Buttons are anchored top-right
        /// by default, so callers re-anchor the ones meant to stay at the left.
        /// </summary>
        private static ucCommandButton CreateButton(string name, string text, ucCommandButton.BackgroundColorType color, int x)
        {
            return new ucCommandButton
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                BackgroundCustomImage = color,
                BackgroundImageLayout = ImageLayout.Stretch,
                CustomIcon = ucCommandButton.IconType.None,
                FlatStyle = FlatStyle.Flat,
                Font = new System.Drawing.Font("メイリオ", 10F),
                ForeColor = color == ucCommandButton.BackgroundColorType.Gray ? System.Drawing.Color.Black : System.Drawing.Color.White,
                Location = new System.Drawing.Point(x, 6),
                Name = name,
                Size = new System.Drawing.Size(120, 42),
                Text = text,
                UseVisualStyleBackColor = true,
            };
        }

        /// <summary>
        /// Builds a one-column layout with six rows: title, notify panel, address grid, footer
        /// buttons, reason title and reason panel. Only the grid row is a percentage, so it absorbs
        /// any extra height. The grid blocks its own row add and delete, so rows change only
        /// through the add and remove buttons. All four reason buttons share ReasonButton_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.titleLabel = new Label();
            this.notifyPanel = new Panel();
            this.dosingLimitMailCheckBox = CreateCheckBox("dosingLimitMailCheckBox", "残薬減少時にメールで通知する", 10, 10);
            this.dosingLimitInNameCheckBox = CreateCheckBox("dosingLimitInNameCheckBox", "通知に入居者名を含める", 30, 38);
            this.dosingLimitPnsCheckBox = CreateCheckBox("dosingLimitPnsCheckBox", "残薬減少時にプッシュ通知する", 10, 66);
            this.dosingLimitBoardCheckBox = CreateCheckBox("dosingLimitBoardCheckBox", "残薬減少時に申し送りへ通知する", 10, 94);
            this.notifyTimeLabel = new Label { AutoSize = true, Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(10, 126), Name = "notifyTimeLabel", Text = "通知時刻　　　時　　　分" };
            this.notifyHourUpDown = new NumericUpDown { Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(80, 122), Maximum = 23, Name = "notifyHourUpDown", Size = new System.Drawing.Size(50, 28) };
            this.notifyMinuteUpDown = new NumericUpDown { Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(150, 122), Maximum = 59, Name = "notifyMinuteUpDown", Size = new System.Drawing.Size(50, 28) };
            this.dosingResultMailCheckBox = CreateCheckBox("dosingResultMailCheckBox", "服薬結果をメールで通知する", 420, 10);
            this.dosingResultPnsCheckBox = CreateCheckBox("dosingResultPnsCheckBox", "服薬結果をプッシュ通知する", 420, 38);
            this.dosingResultBoardCheckBox = CreateCheckBox("dosingResultBoardCheckBox", "服薬結果を申し送りへ通知する", 420, 66);
            this.mailGrid = new DataGridView();
            this.MailAddressColumn = new DataGridViewTextBoxColumn { HeaderText = "メールアドレス", Name = "MailAddressColumn", Width = 300 };
            this.RemarksColumn = new DataGridViewTextBoxColumn { HeaderText = "備考", Name = "RemarksColumn", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            this.EnabledDosingLimitColumn = new DataGridViewCheckBoxColumn { HeaderText = "残薬通知", Name = "EnabledDosingLimitColumn", Width = 90 };
            this.EnabledDosingResultColumn = new DataGridViewCheckBoxColumn { HeaderText = "服薬結果通知", Name = "EnabledDosingResultColumn", Width = 110 };
            this.footerPanel = new Panel();
            this.MailAddButton = CreateButton("MailAddButton", "宛先追加", ucCommandButton.BackgroundColorType.Green, 10);
            this.MailRemoveButton = CreateButton("MailRemoveButton", "宛先削除", ucCommandButton.BackgroundColorType.Red, 136);
            this.TestMailButton = CreateButton("TestMailButton", "テスト送信", ucCommandButton.BackgroundColorType.Gray, 262);
            this.SaveButton = CreateButton("SaveButton", "更新", ucCommandButton.BackgroundColorType.Blue, 1216);
            this.MailAddButton.Anchor = this.MailRemoveButton.Anchor = this.TestMailButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.reasonTitleLabel = new Label();
            this.reasonPanel = new Panel();
            this.reasonListBox = new ListBox { Font = new System.Drawing.Font("メイリオ", 10F), IntegralHeight = false, Location = new System.Drawing.Point(10, 6), Name = "reasonListBox", Size = new System.Drawing.Size(400, 150) };
            this.reasonNameTextBox = new TextBox { Font = new System.Drawing.Font("メイリオ", 10F), Location = new System.Drawing.Point(430, 14), Name = "reasonNameTextBox", Size = new System.Drawing.Size(250, 28) };
            this.ReasonAddButton = CreateButton("ReasonAddButton", "理由追加", ucCommandButton.BackgroundColorType.Green, 690);
            this.ReasonRemoveButton = CreateButton("ReasonRemoveButton", "理由削除", ucCommandButton.BackgroundColorType.Red, 430);
            this.ReasonUpButton = CreateButton("ReasonUpButton", "上へ", ucCommandButton.BackgroundColorType.Gray, 556);
            this.ReasonDownButton = CreateButton("ReasonDownButton", "下へ", ucCommandButton.BackgroundColorType.Gray, 682);
            this.ReasonRemoveButton.Top = this.ReasonUpButton.Top = this.ReasonDownButton.Top = 60;
            this.tableLayoutPanel.SuspendLayout();
            this.notifyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mailGrid)).BeginInit();
            this.footerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.titleLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.notifyPanel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.mailGrid, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.footerPanel, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.reasonTitleLabel, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.reasonPanel, 0, 5);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Size = new System.Drawing.Size(1366, 769);
            this.tableLayoutPanel.Padding = new Padding(10);
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 170F));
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
            this.titleLabel.Text = "通知設定";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reasonTitleLabel
            // 
            this.reasonTitleLabel.BackColor = System.Drawing.Color.Green;
            this.reasonTitleLabel.Dock = DockStyle.Fill;
            this.reasonTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold);
            this.reasonTitleLabel.ForeColor = System.Drawing.Color.White;
            this.reasonTitleLabel.Margin = new Padding(0);
            this.reasonTitleLabel.Name = "reasonTitleLabel";
            this.reasonTitleLabel.Padding = new Padding(10, 0, 0, 0);
            this.reasonTitleLabel.Text = "理由設定";
            this.reasonTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reasonPanel
            // 
            foreach (var button in new[] { this.ReasonAddButton, this.ReasonRemoveButton, this.ReasonUpButton, this.ReasonDownButton })
            {
                button.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                button.Click += new EventHandler(this.ReasonButton_Click);
            }
            this.reasonPanel.Controls.AddRange(new Control[] { this.reasonListBox, this.reasonNameTextBox, this.ReasonAddButton, this.ReasonRemoveButton, this.ReasonUpButton, this.ReasonDownButton });
            this.reasonPanel.Dock = DockStyle.Fill;
            this.reasonPanel.Name = "reasonPanel";
            // 
            // notifyPanel
            // 
            this.notifyPanel.Controls.AddRange(new Control[]
            {
                this.dosingLimitMailCheckBox, this.dosingLimitInNameCheckBox, this.dosingLimitPnsCheckBox, this.dosingLimitBoardCheckBox,
                this.notifyHourUpDown, this.notifyMinuteUpDown, this.notifyTimeLabel,
                this.dosingResultMailCheckBox, this.dosingResultPnsCheckBox, this.dosingResultBoardCheckBox,
            });
            this.notifyPanel.Dock = DockStyle.Fill;
            this.notifyPanel.Name = "notifyPanel";
            // 
            // mailGrid
            // 
            this.mailGrid.AllowUserToAddRows = false;
            this.mailGrid.AllowUserToDeleteRows = false;
            this.mailGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mailGrid.Columns.AddRange(new DataGridViewColumn[] { this.MailAddressColumn, this.RemarksColumn, this.EnabledDosingLimitColumn, this.EnabledDosingResultColumn });
            this.mailGrid.Dock = DockStyle.Fill;
            this.mailGrid.MultiSelect = false;
            this.mailGrid.Name = "mailGrid";
            this.mailGrid.RowHeadersVisible = false;
            this.mailGrid.RowTemplate.Height = 30;
            // 
            // footerPanel
            // 
            this.footerPanel.Controls.AddRange(new Control[] { this.MailAddButton, this.MailRemoveButton, this.TestMailButton, this.SaveButton });
            this.footerPanel.Dock = DockStyle.Fill;
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new System.Drawing.Size(1346, 56);
            this.MailAddButton.Click += new EventHandler(this.MailAddButton_Click);
            this.MailRemoveButton.Click += new EventHandler(this.MailRemoveButton_Click);
            this.TestMailButton.Click += new EventHandler(this.TestMailButton_Click);
            this.SaveButton.Click += new EventHandler(this.SaveButton_Click);
            // 
            // SettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "SettingsControl";
            this.Size = new System.Drawing.Size(1366, 769);
            this.Load += new EventHandler(this.SettingsControl_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.notifyPanel.ResumeLayout(false);
            this.notifyPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mailGrid)).EndInit();
            this.footerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
