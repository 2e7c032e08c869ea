/*
 * Shows and edits one facility's plans for a single day as a grid, with residents as rows and
 * taking points as columns. DisplayReFleshAsync fetches that day's residents, taking points and
 * plans. It keeps the answer in _loaded and the day in _loadedDate, then rebuilds the check
 * columns and rows from them. SaveAsync compares each tick with the plans in _loaded to build
 * create and remove items, posts them, and reloads the saved day. Activating the screen or
 * changing facility first clears the grid and then loads; hiding the screen stops it listening for
 * facility changes.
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
using WebService.Rest.Dto.Shared;
using WebService.Rest.Repository;

namespace DosingChecker.Contents
{
    /// <summary>
    /// Daily plan of the current facility: one row per resident, one check column per taking
    /// point, ticked where the chosen day has a plan. Saving sends the ticks added and removed.
    /// </summary>
    public class DailyDosingResults : BaseContentControl, IContentControl
    {
        /// <summary>
        /// The two text columns, room and resident name, come first. Every column from this index
        /// on is a taking-point check column, and both the rebuild and the save loop depend on
        /// that.
        /// </summary>
        private const int FixedColumnCount = 2;

        private readonly IPlanRepository _repository;

        /// <summary>The day and the load the grid shows; saving compares against them.</summary>
        private DateTime _loadedDate;
        /// <summary>
        /// Null until a load succeeds, and null again after FacilityChangeCleanup; SaveAsync does
        /// nothing while it is null.
        /// </summary>
        private PlanByDailyInitializeRev2RestOutDto _loaded;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Panel headerPanel;
        private Label dateLabel;
        private DateTimePicker planDatePicker;
        private ucCommandButton ReFleshButton;
        private DataGridView planGrid;
        private DataGridViewTextBoxColumn RoomColumn;
        private DataGridViewTextBoxColumn ResidentNameColumn;
        private Panel footerPanel;
        private ucCommandButton SaveButton;

        public ScreenMode ScreenKind => ScreenMode.DailyPlan;
        protected override string ThisName => "服薬予定日別";

        public DailyDosingResults(IContentProgress progress, ISharedFacilitySelector facilitySelector) : base(progress, facilitySelector)
        {
            InitializeComponent();
            ControlHelper.InitializeDefault(planGrid);
            _repository = new PlanRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            // Starts on today, so the first ActiveAsync loads today's plans.
            planDatePicker.Value = DateTime.Today;
            // Stays hidden until a successful load reports CanPlanSave.
            SaveButton.Visible = false;
        }

        /// <summary>
        /// Unlike FacilityChangedAsync, this shows no processing indicator and leaves load errors
        /// to its caller.
        /// </summary>
        public override async Task<bool> ActiveAsync(Guid facilityId)
        {
            FacilityChangeCleanup(facilityId);
            ContentFacilityId = facilityId;
            AddFacilityChangeEvent(FacilityChangedAsync);
            await DisplayReFleshAsync();
            return true;
        }

        public async Task<bool> AllowHidden()
        {
            // Undoes the AddFacilityChangeEvent in ActiveAsync, so facility changes made while
            // this screen is hidden don't reload it.
            RemoveFacilityChangeEvent(FacilityChangedAsync);
            return await Task.FromResult(true);
        }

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
                // A reload error is logged with the facility-change message, and the indicator is
                // hidden in finally whatever happens.
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.AreaFacilityChangeError);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        public bool AllowGlobalFacilitySelector => true;

        /// <summary>The plans of another facility must not stay on screen while the new ones load.</summary>
        public void FacilityChangeCleanup(Guid newFacilityId)
        {
            // Clearing _loaded as well as the rows makes SaveAsync return early, so the old
            // facility's ticks can't be sent under the new ContentFacilityId.
            _loaded = null;
            planGrid.Rows.Clear();
            SaveButton.Visible = false;
        }

        private void DailyDosingResults_Load(object sender, EventArgs e)
        {
            try
            {
                Initialize(headerPanel, footerPanel);
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Loads the residents, taking points and plans of the facility for the picked day and
        /// rebuilds the grid: the check columns follow the visible taking points in their order.
        /// </summary>
        private async Task DisplayReFleshAsync()
        {
            // Only the date part is kept, so a picker value that carries a time still asks for
            // that whole day.
            var date = planDatePicker.Value.Date;
            var result = await _repository.PlanByDailyInitializeRev2Async(ContentFacilityId, null, date, CancellationToken.None);
            // A non-2xx answer returns without touching _loaded, _loadedDate or the grid.
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }
            // A refusal shows the server's UserMessage and likewise keeps the previous state.
            if (!result.Result.IsSuccess)
            {
                ShowWarningDialog(result.Result.UserMessage);
                return;
            }

            _loaded = result.Result;
            // Stored together with _loaded, so a later save targets the day on screen even if the
            // picker has been moved since.
            _loadedDate = date;

            planGrid.Rows.Clear();
            // Drops the previous load's check columns while keeping the fixed ones; with 2 fixed
            // and 5 old check columns, index 2 is removed five times.
            while (planGrid.Columns.Count > FixedColumnCount)
            {
                planGrid.Columns.RemoveAt(FixedColumnCount);
            }
            // Each column carries its taking point in Tag for SaveAsync to read back; ReadOnly
            // follows CanEditPlanGrid for every column of this load.
            foreach (var timing in VisibleTimings())
            {
                var column = new DataGridViewCheckBoxColumn
                {
                    HeaderText = timing.TakeTimingName,
                    Name = "Timing" + timing.RowNo,
                    Tag = timing,
                    Width = 90,
                    ReadOnly = !_loaded.CanEditPlanGrid,
                };
                // The bar colour marks the column; a colour that is not opaque is left out, since a
                // grid cell can't be drawn see-through.
                var barColor = System.Drawing.Color.FromArgb(timing.BarColor);
                // Color.FromArgb(int) takes alpha from the top byte: 0xFF336699 gives A 255 and is
                // applied, while 0x00336699 gives A 0 and the column keeps its default.
                if (barColor.A == 255)
                {
                    column.DefaultCellStyle.BackColor = barColor;
                }
                planGrid.Columns.Add(column);
            }

            // A null resident list gives an empty grid instead of an exception.
            foreach (var resident in _loaded.Residents ?? Array.Empty<ResidentRestItem>())
            {
                var values = new List<object> { resident.Room, resident.Name };
                // Adds one bool per visible timing, in the same order as the columns just added,
                // so each cell lines up with its column; a cell is ticked when the day has a plan
                // for that resident and timing.
                values.AddRange(VisibleTimings().Select(t => (object)(FindPlan(resident, t) != null)));
                var index = planGrid.Rows.Add(values.ToArray());
                // SaveAsync takes the resident ids from this Tag.
                planGrid.Rows[index].Tag = resident;
            }

            SaveButton.Visible = _loaded.CanPlanSave;
        }

        /// <summary>
        /// Re-filters and re-sorts on each call and reads _loaded, so it only works after a load;
        /// OrderBy is stable, so equal SortOrder values keep the server's order.
        /// </summary>
        private IEnumerable<PlanTakeTimingRestItem> VisibleTimings()
        {
            return (_loaded.TakeTimings ?? Array.Empty<PlanTakeTimingRestItem>()).Where(x => x.IsVisible).OrderBy(x => x.SortOrder);
        }

        /// <summary>
        /// Searches every plan for the resident and timing row numbers; the first match wins, and
        /// null means no plan that day.
        /// </summary>
        private PlanByDailyInitializeRev2RestOutDto.PlanByDailyPlanRestItem FindPlan(ResidentRestItem resident, PlanTakeTimingRestItem timing)
        {
            return (_loaded.Plans ?? Array.Empty<PlanByDailyInitializeRev2RestOutDto.PlanByDailyPlanRestItem>())
                .FirstOrDefault(p => p.ResidentRowNo == resident.ResidentRowNo && p.TakeTimingRowNo == timing.RowNo);
        }

        /// <summary>
        /// An async void event handler has no caller to pass exceptions to, so they are caught and
        /// logged here.
        /// </summary>
        private async void ReFleshButton_Click(object sender, EventArgs e)
        {
            try
            {
                VisibleToProcessing();
                await DisplayReFleshAsync();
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

        /// <summary>
        /// SaveAsync turns the processing indicator on only when it sends the request; this handler
        /// turns it off after any outcome, early returns included.
        /// </summary>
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
        /// 予定保存。A tick with no plan behind it becomes a create item, a plan whose tick was
        /// cleared a remove item; all for the day that was loaded, not the one now picked.
        /// </summary>
        protected async Task SaveAsync()
        {
            if (_loaded == null)
            {
                return;
            }
            // Commits a check box still being edited, so its new state is in the cell value before
            // the loop reads it.
            planGrid.EndEdit();

            var creates = new List<PlanByDailySaveRev2RestInDto.PlanSaveByDailyCreateRev2RestItem>();
            var removes = new List<PlanByDailySaveRev2RestInDto.PlanSaveByDailyRemoveRev2RestItem>();
            foreach (DataGridViewRow row in planGrid.Rows)
            {
                var resident = (ResidentRestItem)row.Tag;
                for (var i = FixedColumnCount; i < planGrid.Columns.Count; i++)
                {
                    var timing = (PlanTakeTimingRestItem)planGrid.Columns[i].Tag;
                    // A cell whose value isn't a bool, such as null, counts as unticked.
                    var isChecked = row.Cells[i].Value is bool b && b;
                    var plan = FindPlan(resident, timing);
                    // A resident with a breakfast plan, now ticked at lunch and unticked at
                    // breakfast, gives one create and one remove; cells that still match the
                    // loaded plans send nothing.
                    if (isChecked && plan == null)
                    {
                        creates.Add(new PlanByDailySaveRev2RestInDto.PlanSaveByDailyCreateRev2RestItem
                        {
                            ResidentId = resident.ResidentId,
                            PharmacyId = timing.PharmacyId,
                            TakingPointId = timing.TakeTimingId,
                        });
                    }
                    else if (!isChecked && plan != null)
                    {
                        removes.Add(new PlanByDailySaveRev2RestInDto.PlanSaveByDailyRemoveRev2RestItem { DosingId = plan.DosingId });
                    }
                }
            }

            // An unchanged grid never reaches the server.
            if (!creates.Any() && !removes.Any())
            {
                ShowWarningDialog("変更内容がありませんでした。");
                return;
            }
            if (!ShowOkCancelDialog($"{_loadedDate:yyyy/MM/dd} の予定を保存しますか？"))
            {
                return;
            }

            VisibleToProcessing();
            // The day sent is _loadedDate, and the facility is the one the current _loaded belongs
            // to, because a facility change clears _loaded first.
            var result = await _repository.PlanByDailySaveAsync(
                ContentFacilityId,
                new PlanByDailySaveRev2RestInDto { PlanDate = _loadedDate, CreateItems = creates.ToArray(), RemoveItems = removes.ToArray() },
                CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }
            // A refused save keeps the edits on screen so the user can correct them.
            if (!result.Result.IsSuccess)
            {
                ShowWarningDialog(result.Result.UserMessage);
                return;
            }

            LogGuidance(ProcessingMessageResource.RegistCompleted);
            // Moves the picker back to the saved day before reloading, so the grid shows that day
            // as saved rather than whatever day is now picked.
            planDatePicker.Value = _loadedDate;
            await DisplayReFleshAsync();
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
        /// Lays out three table rows: a 56-pixel header with the date picker and 表示 button, the
        /// grid filling the middle with only the two fixed text columns, and a 56-pixel footer with
        /// the save button.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.headerPanel = new Panel();
            this.dateLabel = new Label();
            this.planDatePicker = new DateTimePicker();
            this.ReFleshButton = new ucCommandButton();
            this.planGrid = new DataGridView();
            this.RoomColumn = new DataGridViewTextBoxColumn();
            this.ResidentNameColumn = new DataGridViewTextBoxColumn();
            this.footerPanel = new Panel();
            this.SaveButton = new ucCommandButton();
            this.tableLayoutPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.planGrid)).BeginInit();
            this.footerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.headerPanel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.planGrid, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.footerPanel, 0, 2);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Size = new System.Drawing.Size(1366, 769);
            this.tableLayoutPanel.Padding = new Padding(10);
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.ReFleshButton);
            this.headerPanel.Controls.Add(this.planDatePicker);
            this.headerPanel.Controls.Add(this.dateLabel);
            this.headerPanel.Dock = DockStyle.Fill;
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.TabIndex = 0;
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Font = new System.Drawing.Font("メイリオ", 11F);
            this.dateLabel.Location = new System.Drawing.Point(6, 14);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Text = "予定日";
            // 
            // planDatePicker
            // 
            this.planDatePicker.Font = new System.Drawing.Font("メイリオ", 11F);
            this.planDatePicker.Format = DateTimePickerFormat.Short;
            this.planDatePicker.Location = new System.Drawing.Point(70, 10);
            this.planDatePicker.Name = "planDatePicker";
            this.planDatePicker.Size = new System.Drawing.Size(160, 30);
            this.planDatePicker.TabIndex = 1;
            // 
            // ReFleshButton
            // 
            this.ReFleshButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.ReFleshButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.ReFleshButton.CustomIcon = ucCommandButton.IconType.None;
            this.ReFleshButton.FlatAppearance.BorderSize = 0;
            this.ReFleshButton.FlatStyle = FlatStyle.Flat;
            this.ReFleshButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ReFleshButton.ForeColor = System.Drawing.Color.Black;
            this.ReFleshButton.Location = new System.Drawing.Point(240, 6);
            this.ReFleshButton.Name = "ReFleshButton";
            this.ReFleshButton.Size = new System.Drawing.Size(100, 40);
            this.ReFleshButton.TabIndex = 2;
            this.ReFleshButton.Text = "表示";
            this.ReFleshButton.UseVisualStyleBackColor = true;
            this.ReFleshButton.Click += new EventHandler(this.ReFleshButton_Click);
            // 
            // planGrid
            // 
            this.planGrid.AllowUserToAddRows = false;
            this.planGrid.AllowUserToDeleteRows = false;
            this.planGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.planGrid.Columns.AddRange(new DataGridViewColumn[] { this.RoomColumn, this.ResidentNameColumn });
            this.planGrid.Dock = DockStyle.Fill;
            this.planGrid.Name = "planGrid";
            this.planGrid.RowHeadersVisible = false;
            this.planGrid.RowTemplate.Height = 30;
            this.planGrid.TabIndex = 3;
            // 
            // RoomColumn
            // 
            this.RoomColumn.HeaderText = "部屋";
            this.RoomColumn.Name = "RoomColumn";
            this.RoomColumn.ReadOnly = true;
            this.RoomColumn.Width = 80;
            // 
            // ResidentNameColumn
            // 
            this.ResidentNameColumn.HeaderText = "入居者名";
            this.ResidentNameColumn.Name = "ResidentNameColumn";
            this.ResidentNameColumn.ReadOnly = true;
            this.ResidentNameColumn.Width = 200;
            // 
            // footerPanel
            // 
            this.footerPanel.Controls.Add(this.SaveButton);
            this.footerPanel.Dock = DockStyle.Fill;
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new System.Drawing.Size(1346, 56);
            this.footerPanel.TabIndex = 4;
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.SaveButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.SaveButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.SaveButton.CustomIcon = ucCommandButton.IconType.None;
            this.SaveButton.FlatAppearance.BorderSize = 0;
            this.SaveButton.FlatStyle = FlatStyle.Flat;
            this.SaveButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.SaveButton.ForeColor = System.Drawing.Color.White;
            this.SaveButton.Location = new System.Drawing.Point(1236, 6);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(100, 42);
            this.SaveButton.TabIndex = 5;
            this.SaveButton.Text = "更新";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new EventHandler(this.SaveButton_Click);
            // 
            // DailyDosingResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "DailyDosingResults";
            this.Size = new System.Drawing.Size(1366, 769);
            this.Load += new EventHandler(this.DailyDosingResults_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.planGrid)).EndInit();
            this.footerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
