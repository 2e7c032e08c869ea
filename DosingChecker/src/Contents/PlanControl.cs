/*
 * Drives the per-resident dosing plan screen: activation, a facility change or a group filter
 * change all end in ReFlashDisplayAsync, which loads permissions, take timings and residents
 * through _repository. It then enables buttons, rebuilds the plan grid's take-timing rows and,
 * only while the potion tab is selected, the potion grid. The loaded permissions, the group filter
 * and the last chosen date range are shared fields that later calls read. Trailing
 * PlanByResidentColumn date columns are dropped on reload and rebuilt only when the chosen date
 * range differs from the dates they carry. Before the screen is hidden, unsaved plan or memo cells
 * can trigger a Yes/No prompt and a save.
 */
using DosingChecker.Config;
using DosingChecker.Share;
using DosingChecker.SubView;
using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.DataModels;
using Velnelin.Fukuyakkun.V1.Shared;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Common;
using Common.Models;

namespace DosingChecker.Contents
{
    public partial class PlanControl : BaseContentControl, IContentControl
    {
        /// <summary>
        /// PotionGridNumberClear looks up each potion row's number cell by this name, so a column
        /// in dataGridView_Potions must carry exactly this Name or the lookup fails.
        /// </summary>
        private const string NumberColumnName = "NUMBER_COLUMN";
        public ScreenMode ScreenKind => ScreenMode.PlanByResident;
        protected override string ThisName => "服薬予定";

        /// <summary>
        /// Starts false so the plan grid is not editable before the first load; ReFlashDisplayAsync
        /// overwrites it from CanEditPlanGrid, falling back to false when the result is missing.
        /// </summary>
        private bool _gridEditPermission = false;
        private readonly WebService.Rest.Repository.IPlanRepository _repository;
        private readonly Font _cellRegularFont = new Font("MS UI Gothic", 12);
        private readonly List<int> _selectColumnList = new List<int>();
        private readonly List<int> _selectRowList = new List<int>();

        /// <summary>
        /// Day-only bounds written by UpdateLatestSelectDate; PlanColumnReFleshIfChanged builds the
        /// date columns from them, and IsDateRangeChanged compares them with the dates of the
        /// columns already shown.
        /// </summary>
        private DateTime _lastSelectDataFrom;
        private DateTime _lastSelectDataTo;
        /// <summary>
        /// Null means no group filter; the value goes to the initialize call and to the group
        /// dialog as the preselected group.
        /// </summary>
        private long? _groupFilterRowNo;
        private volatile bool _ctrlPress = false;
        private BlockResist _blockRegisterDialog;
        /// <summary>
        /// Replaced on every reload and given a default instance when the result is missing, so it
        /// is not null after construction.
        /// </summary>
        private WebService.Rest.Dto.PlanByResidentInitializeRestOutDto.PlanStatusSubViewPermission _planStatusPermission;

        private IContainer components;
        private Panel panel_All;
        private TableLayoutPanel contentTableLayoutPanel;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private ucCommandButton button_Update;
        private ucCommandButton button_WeekQrPrint;
        private ucCommandButton button_Memo;
        private ucCommandButton button_QrPrint;
        private TableLayoutPanel tableLayoutPanel7;
        private Panel panel5;
        private ucCommandButton residentMoveButton;
        private Label label_Group;
        private Label residentMoveLabel;
        private TextBox residentMoveTextBox;
        private DataGridView dataGridView_Resident;
        private ucLineTitle ucLineTitle4;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel panel4;
        private Panel panel9;
        private Panel panel10;
        private ucCommandButton button_DisplayReflash;
        private ucCommandButton button_RegistHistory;
        private ucCommandButton button_BlockRegist;
        private ucCommandButton jahisLiteRegisteredButton;
        private Label label2;
        private DateTimePicker dateTimePicker_End;
        private DateTimePicker dateTimePicker_Start;
        private Label label8;
        private DataGridView dataGridView_Plan;
        private FlowLayoutPanel flowLayoutPanel2;
        private RadioButton dosingTimeKindFilterPlanOnlyRadioButton;
        private RadioButton dosingTimeKindFilterAllRadioButton;
        private Label label3;
        private DataGridView dataGridView_Potions;
        private BindingSource residentBindingSource;
        private ucCommandButton GroupSelectButton;
        private TextBox GroupFilterTextBox;
        private ucCommandButton ProofitButton;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel2;
        private TabControl tabControl1;
        private TabPage timeSetTabPage;
        private TabPage potionTabPage;
        private Panel panel7;
        private Button jahisLiteHistoryButton;
        private TableLayoutPanel leftResidentTableLayout;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private ucCommandButton HospitalizationButton;
        private DataGridViewTextBoxColumn rowNoDataGridViewTextBoxColumn;
        private DataGridViewImageColumn Hospitalization;
        private DataGridViewTextBoxColumn localIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn roomDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fullNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lastNamePhoneticDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn firstNamePhoneticDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewButtonColumn PlanAutoBatchClumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn medicineStatusColumnOfPotion;
        private DataGridViewTextBoxColumn NUMBER_COLUMN;
        private DataGridViewTextBoxColumn PotionEmptyColumn;

        public PlanControl(IContentProgress progress, ISharedFacilitySelector facilitySelector) : base(progress, facilitySelector)
        {
            InitializeComponent();

            ControlHelper.InitializeDefault(dataGridView_Resident);

            // Every data call on this screen goes through this repository, which is handed a
            // behavior bound to this control for unexpected HTTP status codes.
            _repository = new WebService.Rest.Repository.PlanRepository(
                new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

            dataGridView_Potions.ImeMode = ImeMode.Disable;

            // Gives the status permission a value before the first load has run.
            _planStatusPermission = new WebService.Rest.Dto.PlanByResidentInitializeRestOutDto.PlanStatusSubViewPermission();

            flowLayoutPanel1.BackColor = OemProfile.BackBaseColor;
            panel10.BackColor = panel5.BackColor = OemProfile.BackThickColor;
        }
        
        /// <summary>
        /// 画面を開く際に行う処理
        /// </summary>
        /// <returns>正常に終了したならtrue、失敗ならfalse</returns>
        public override async Task<bool> ActiveAsync(Guid facilityId)
        {
            // Returns the success flag of the base ShowContentAsync for the given facility.
            return await ShowContentAsync(facilityId);
        }

        /// <summary>
        /// The &amp;&amp; short-circuits: if the confirmed save returns false, HideContentAsync is
        /// never called and the screen stays visible.
        /// </summary>
        public async Task<bool> AllowHidden()
        {
            // 未反映があれば更新して画面遷移
            return await DataUpdateIfConfirmedAsync(residentBindingSource.Current as ResidentBindModel, true) && await HideContentAsync();
        }

        /// <summary>
        /// Clears the old facility's grids and filters before switching ContentFacilityId, so the
        /// reload below starts empty and queries the new facility.
        /// </summary>
        public async Task FacilityChangedAsync(object sender, FacilityEventArgs e)
        {
            // リソースを解放
            FacilityChangeCleanup(e.Facility.FacilityId);

            ContentFacilityId = e.Facility.FacilityId;

            // Errors are logged rather than rethrown; the finally block still hides the processing
            // indicator and re-syncs both grids' scroll bars after a failure.
            try
            {
                VisibleToProcessing();
                ClearGroupFilter();
                ReFleshJahisMenuControl(false, false);
                await ReFlashDisplayAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.AreaFacilityChangeError);
            }
            finally
            {
                InvisibleToProcessing();
                Dgv.ReFleshScrollBar(dataGridView_Plan, dataGridView_Potions);
            }
        }

        public bool AllowGlobalFacilitySelector => true;

        /// <summary>
        /// The new facility id is not used; the cleanup is the same for any target facility.
        /// </summary>
        public void FacilityChangeCleanup(Guid newFacilityId)
        {
            ContentCleanup();
        }

        /// <summary>
        /// Date columns are removed before the rows are cleared, and nulling the binding source's
        /// DataSource empties the resident list.
        /// </summary>
        private void ContentCleanup()
        {
            ClearGroupFilter();
            ReFleshJahisMenuControl(false, false);
            ClearResidentSearchTextBox();
            RemovePlanDateColumns(dataGridView_Plan);
            dataGridView_Plan.Rows.Clear();
            dataGridView_Potions.Rows.Clear();
            residentBindingSource.DataSource = null;
        }

        /// <summary>
        /// Taking .Date drops the time of day, so the comparison with the columns' PlanDate values
        /// in IsDateRangeChanged works on whole days; call this before PlanColumnReFleshIfChanged
        /// for a new range to take effect.
        /// </summary>
        public void UpdateLatestSelectDate()
        {
            _lastSelectDataFrom = dateTimePicker_Start.Value.Date;
            _lastSelectDataTo = dateTimePicker_End.Value.Date;
        }

        /// <summary>
        /// Reads CurrentFacility on each access rather than caching the id.
        /// </summary>
        private Guid CurrentFacilityId => CurrentFacility.FacilityId;

        /// <summary>
        /// Any exception during setup is passed to LogInitializeError instead of escaping the Load
        /// event.
        /// </summary>
        private void PlanControl_Load(object sender, EventArgs e)
        {
            try
            {
                Initialize(panel10, panel5);

                // 残薬チェック予約専用・QR履歴画面をアクティブになったら、この画面に戻ってきた時にqrCodeReceiveDialogを作り直すためイベント削除を行う
                EventDelegate.FormActivedEvent += (mode) =>
                {
                    // Leaving for any screen other than PlanByResident removes the QR receive event, so it
                    // is built again on return.
                    if (mode != ScreenMode.PlanByResident) RemoveQrCodeReceiveEvent();
                };

                // 住人一覧操作の初期化
                ClearGroupFilter();

                // 住人一覧フォームのパラメータ設定
                dataGridView_Resident.EnableHeadersVisualStyles = false;
                // A fixed height with auto-sizing off keeps the rows from resizing when the data
                // changes.
                dataGridView_Resident.RowTemplate.Height = 26;
                dataGridView_Resident.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                dataGridView_Resident.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None; // データグリッドビュー自体のプロパティ だけだと画面表示時に列の幅が変わるので、列ごとに対し処理を入れる。
                foreach (var col in dataGridView_Resident.Columns)
                {
                    ((DataGridViewColumn)col).AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }
                
                // 入院列は表示
                {
                    // Column 1 is the hospitalization column; ReFlashDisplayAsync later sets its
                    // visibility from EnabledHospitalization.
                    dataGridView_Resident.Columns[1].Visible = true;
                }

                // フルネーム列
                dataGridView_Resident.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                // プラン/時間タブのパラメータ設定
                dataGridView_Plan.RowTemplate.Height = 26;
                // Column 2 of the plan grid is the auto-batch column whose cells
                // SetAutoBatchSettings and ClearAutoBatchSettings write; it stays hidden until a
                // reload reports CanAutoBatch.
                dataGridView_Plan.EnableHeadersVisualStyles = false;
                dataGridView_Plan.Columns[2].Visible = false;

                // 頓服/退避タブのパラメータ設定
                dataGridView_Potions.RowTemplate.Height = 26;

                // Hidden at load; ReFlashDisplayAsync changes only its Enabled state.
                HospitalizationButton.Visible = false;

                // 日付リニューアル
                dateTimePicker_Start.Value = DateTime.Today;                
                // Subtracting one makes the range inclusive: with PlanDayRange 7 and today the
                // 1st, the end date is the 7th, seven days in all.
                try
                {
                    dateTimePicker_End.Value = DateTime.Today.AddDays(Param.param.PlanDayRange - 1);
                }
                catch
                {
                    // Any exception while reading the setting, computing the date or assigning it
                    // to the picker falls back to a range ending 30 days from today.
                    dateTimePicker_End.Value = DateTime.Today.AddDays(30);
                }

                //一括登録ボタン
                button_BlockRegist.Visible = true;

                // 服用時点の絞込みの初期値
                if (Param.param.planWindowExistsPlanOnly)
                {
                    // The initial filter choice follows the planWindowExistsPlanOnly setting.
                    dosingTimeKindFilterPlanOnlyRadioButton.Checked = true;
                }
                else
                {
                    dosingTimeKindFilterAllRadioButton.Checked = true;
                }

                Log.Write(ThisName + " 初期化処理完了");
            }
            catch (Exception ex) { LogInitializeError(ex, MethodBase.GetCurrentMethod()); }
        }

        /// <summary>
        /// A null name is shown as an empty text box, so clearing the filter also blanks the label.
        /// </summary>
        private void SetGroupFilter(long? groupFilterRowNo, string groupName)
        {
            _groupFilterRowNo = groupFilterRowNo;
            GroupFilterTextBox.Text = groupName ?? String.Empty;
        }

        private void ClearGroupFilter()
        {
            SetGroupFilter(null, null);
        }

        private long? GetCurrentGroupFilter() => _groupFilterRowNo;

        // グループ絞込み選択ボタンクリック時
        private async void GroupSelectButton_Click(object sender, EventArgs e)
        {
            // Declared outside the using block so the values survive after the dialog is disposed
            // and before the reload starts.
            long? groupFilterRowNo;
            string groupName;

            // The current filter is passed so the dialog can open with that group preselected.
            using (var dialog = new GroupMasterSelectCommonDialog(CurrentFacility.FacilityId, GetCurrentGroupFilter()))
            {
                // キャンセルされた
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // 選択に変更がない
                if (dialog.SelectGroupId == _groupFilterRowNo)
                {
                    // Comparing nullable values means picking no group while no filter is set also
                    // counts as unchanged, and no reload happens.
                    return;
                }

                // 確定した
                groupFilterRowNo = dialog.SelectGroupId;
                groupName = dialog.SelectGroupName;
            }

            // The filter is set inside the try so a failed reload is logged with the group-change
            // error, but the new filter stays in place.
            try
            {
                VisibleToProcessing();
                SetGroupFilter(groupFilterRowNo, groupName);
                await ReFlashDisplayAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.GroupChangeError);
            }
            finally
            {
                InvisibleToProcessing();
                Dgv.ReFleshScrollBar(dataGridView_Plan, dataGridView_Potions);
            }
        }

        /// <summary>
        /// JAHISメニューの表示・非表示状態を反映する
        /// </summary>
        /// <param name="canLiteRegister">JAHIS QR一覧表示</param>
        /// <param name="canLiteHistory">JAHIS QR履歴</param>
        private void ReFleshJahisMenuControl(bool? canLiteRegister, bool? canLiteHistory)
        {
            // A null flag counts as hidden, so a missing initialize result leaves both JAHIS
            // buttons invisible.
            jahisLiteRegisteredButton.Visible = canLiteRegister ?? false;
            jahisLiteHistoryButton.Visible = canLiteHistory ?? false;
        }

        /// <summary>
        /// Removes from the end only while the last column is a PlanByResidentColumn, so date
        /// columns must stay at the end; the first fixed column stops the loop.
        /// </summary>
        private void RemovePlanDateColumns(DataGridView g)
        {
            while (g.Columns[g.ColumnCount - 1] is PlanByResidentColumn) g.Columns.RemoveAt(g.ColumnCount - 1);
        }

        /// <summary>
        /// 処方列一覧を返却する
        /// </summary>
        /// <returns>処方列（読取り専用）</returns>
        private PlanByResidentColumn[] CurrentPlanColumns() => dataGridView_Plan.Columns.OfType<PlanByResidentColumn>().ToArray();

        private bool HasIgnoreNotPlanOption()
        {
            // Single throws unless exactly one approved facility matches the current one. A true
            // DosingCheckIgnoreNotPlan makes DataUpdateIfConfirmedAsync skip the save prompt.
            return LoginInfo.GetInstance().LoginArea.ApprovedFacilities.Single((x) => CurrentFacility.EqualsCode(x.AreaCode, x.FacilityCode)).DosingCheckIgnoreNotPlan;
        }

        /// <summary>
        /// 再表示
        /// </summary>
        private async Task ReFlashDisplayAsync()
        {
            // Exceptions from the load are not caught here; callers log them, and the finally
            // block still resizes the columns.
            try
            {
                ClearResidentSearchTextBox();
                dataGridView_Plan.ReadOnly = true;
                dataGridView_Potions.ReadOnly = false;

                // Passes the current group filter; a null filter is passed through as is.
                var loadResult = await _repository.PlanByResidentInitializeAsync(CurrentFacilityId, GetCurrentGroupFilter(), System.Threading.CancellationToken.None);

                // Every permission below falls back to false when Result is null, so a failed load
                // leaves the actions disabled.
                _gridEditPermission = loadResult.Result?.CanEditPlanGrid ?? false;
                _planStatusPermission = loadResult.Result?.PlanStatusSubView ?? new WebService.Rest.Dto.PlanByResidentInitializeRestOutDto.PlanStatusSubViewPermission();

                button_Update.Enabled = loadResult.Result?.CanPlanSave ?? false;
                button_Memo.Enabled = loadResult.Result?.CanWriteMemo ?? false;
                button_BlockRegist.Enabled = loadResult.Result?.CanBlockPlan ?? false;
                button_WeekQrPrint.Enabled = loadResult.Result?.CanWeekQrPrint ?? false;
                button_QrPrint.Enabled = loadResult.Result?.CanQrPrint ?? false;
                ProofitButton.Enabled = loadResult.Result?.CanProofit ?? false;
                button_RegistHistory.Enabled = loadResult.Result?.CanShowPlanHistorySubView ?? false;

                dataGridView_Resident.Columns[1].Visible = loadResult.Result?.EnabledHospitalization ?? false;
                HospitalizationButton.Enabled = loadResult.Result?.CanHospitalizationButton ?? false;

                ReFleshJahisMenuControl(loadResult.Result?.CanJahisLiteRegistered, loadResult.Result?.CanJahisLiteHistory);

                // After showing or hiding the auto-batch column, each row is reset to the 設定 text
                // with a null Tag.
                dataGridView_Plan.Columns[2].Visible = loadResult.Result?.CanAutoBatch ?? false;
                ClearAutoBatchSettings();

                // With no date columns left, IsDateRangeChanged returns true, so the next
                // PlanColumnReFleshIfChanged rebuilds them whatever the chosen range.
                RemovePlanDateColumns(dataGridView_Plan);

                // Rows are built from the loaded take timings under the TimeSet kind; a null list
                // is passed through unchanged.
                AddHighPriorityTakeTimingRows(
                    dataGridView_Plan,
                    DosingTimeSettingKind.TimeSet,
                    loadResult.Result?.TakeTimings);

                // 頓服一覧の取得に失敗しても後続は正常動作させる
                try
                {
                    // This fetch runs only when the potion tab is selected; its failure is caught
                    // just below so the resident list still loads.
                    await ReFleshPotionGridAsync();
                }
                catch (Exception)
                {
                    // 頓服一覧を丸ごと空として返す
                    dataGridView_Potions.Rows.Clear();
                    LogWarning("頓服一覧の取得・表示に失敗しましたが続行します。");
                }

                {
                    // Null lists become empty arrays so the resident reload always gets two
                    // arrays.
                    ReloadResidentList(loadResult.Result?.Residents ?? Array.Empty<WebService.Rest.Dto.Shared.ResidentRestItem>(), loadResult.Result?.HospitalizationResidents ?? Array.Empty<WebService.Rest.Dto.PlanByResidentInitializeRestOutDto.Hospitalization>());
                }
            }
            finally
            {
                //個人別選択画面の幅合わせ
                dataGridView_Resident.AutoResizeColumn(2, DataGridViewAutoSizeColumnMode.AllCells);
                // Resizes the two resident text columns to their content after each load, even
                // after a failure.
                dataGridView_Resident.AutoResizeColumn(3, DataGridViewAutoSizeColumnMode.AllCells);
                //処方一覧の幅合わせ
                dataGridView_Plan.AutoResizeColumn(0, DataGridViewAutoSizeColumnMode.AllCells);
                dataGridView_Plan.AutoResizeColumn(1, DataGridViewAutoSizeColumnMode.AllCells);
            }
        }

        /// <summary>
        /// 個人別タブ・プラン列の表示を再表示する
        /// </summary>
        private async Task ReFleshPlanGridAsync(ResidentBindModel resident, DateTime from, DateTime to, bool requiredAutoBatch)
        {
            // When the build reports a pending state, the whole screen is reloaded; otherwise only
            // the plan grid is rebuilt.
            bool pendFlg = await ReFleshPlanFormBuildAsync(_repository, resident, from, to, requiredAutoBatch);
            if (pendFlg)
            {
                await ReFlashDisplayAsync();
            }
        }

        /// <summary>
        /// 個人別タブ・頓服列の表示を再表示する
        /// </summary>
        private async Task ReFleshPotionGridAsync()
        {
            // Rows are cleared before the tab check, so the potion grid stays empty while another
            // tab is selected.
            var grid = dataGridView_Potions;
            grid.Rows.Clear();

            if (tabControl1.SelectedTab != potionTabPage)
            {
                return;
            }

            // Only potions set by interval that have a high-priority dosing kind get rows, in the
            // order the service returns them.
            var potions = await _repository.PlanByResidentPotionsAsync(CurrentFacilityId, System.Threading.CancellationToken.None);

            foreach (var potion in potions.Result.Potions.Where(x => x.TimeSettingKind == DosingTimeSettingKind.IntervalSet).Where(x => x.HasHighPriorityDosingKind))
            {
                CreateGridRowAndAddLast(grid, potion);
            }

            //number clear
            PotionGridNumberClear();
        }

        /// <summary>
        /// 「プラン」ページの「自動取込」列に、自動取込の設定状況を設定する。
        /// </summary>
        /// <param name="settingsKind">自動取込設定の取得結果</param>
        /// <param name="settings">自動取込設定</param>
        private void SetAutoBatchSettings(WebService.Rest.Dto.PlanByResidentRestResponseDto.PlanAutoBatchSettingsKind settingsKind, WebService.Rest.Dto.PlanByResidentRestResponseDto.PlanAutoBatchSettingsRestItem[] settings)
        {
            // Writes one text with a gray background into the auto-batch cell Tag of every row.
            void SetAll(string text)
            {
                dataGridView_Plan.DoActionAllRows((row) => row.Cells[2].Tag = new AutoBatchSettings { Text = text, BackColor = Color.LightGray });
            }

            // Success maps each row by its take timing: a live setting with Day 14 shows 14日分 in
            // green, an ended one 完了済, none shows -. Failed marks every row 取得失敗, Ignore changes
            // nothing, and any other kind shows 不明.
            switch (settingsKind)
            {
                case WebService.Rest.Dto.PlanByResidentRestResponseDto.PlanAutoBatchSettingsKind.Success:
                    // ToDictionary throws if two settings share a TakeTimingId.
                    var settingsByTakeTiming = settings.ToDictionary((x) => x.TakeTimingId);
                    dataGridView_Plan.DoActionAllRows((row) =>
                    {
                        // Each row's Tag must hold a PlanTakeTimingRestItem; any other tag type
                        // throws InvalidCastException.
                        var takeTiming = (WebService.Rest.Dto.Shared.PlanTakeTimingRestItem)row.Tag;
                        string text;
                        var backColor = Color.LightGray;
                        if (settingsByTakeTiming.TryGetValue(takeTiming.TakeTimingId, out var setting))
                        {
                            if (setting.IsAliveFuture)
                            {
                                text = $"{setting.Day}日分";
                                backColor = Color.Chartreuse;
                            }
                            else
                            {
                                text = "完了済";
                            }
                        }
                        else
                        {
                            text = "-";
                        }
                        row.Cells[2].Tag = new AutoBatchSettings { Text = text, BackColor = backColor };
                    });
                    return;
                case WebService.Rest.Dto.PlanByResidentRestResponseDto.PlanAutoBatchSettingsKind.Failed:
                    SetAll("取得失敗");
                    return;
                case WebService.Rest.Dto.PlanByResidentRestResponseDto.PlanAutoBatchSettingsKind.Ignore:
                    break;
                default:
                    SetAll("不明");
                    break;
            }
        }

        /// <summary>
        /// 頓服一覧の数値列をクリアする
        /// </summary>
        private void PotionGridNumberClear()
        {
            //頓服欄の数値クリア
            foreach (DataGridViewRow r in dataGridView_Potions.Rows)
            {
                //number
                var nc = r.Cells[NumberColumnName];
                // The number is cleared on every row, and IsCanEditPotionCell then decides whether
                // the cell stays editable, white when editable and control-gray when locked.
                nc.Value = null;
                if (IsCanEditPotionCell(nc))
                {
                    nc.ReadOnly = false;
                    nc.Style.BackColor = Color.White;
                }
                else
                {
                    nc.ReadOnly = true;
                    nc.Style.BackColor = SystemColors.Control;
                }
            }
        }

        /// <summary>
        /// プラン一覧にて変更したプランまたは注釈があるかを判定する
        /// </summary>
        /// <returns>変更があればtrue</returns>
        private bool IsAnyChanged() => GetChangePlanOrMemoCells().Any();

        /// <summary>
        /// プラン一覧にて変更したプランおよび注釈を取得する
        /// </summary>
        /// <returns>プラン一覧にて変更したプランおよび注釈</returns>
        private IEnumerable<PlanByResidentCell> GetChangePlanOrMemoCells() => dataGridView_Plan.GetAllCells().OfType<PlanByResidentCell>().Where((x) => x.IsChangePlanOrMemo);


        /// <summary>
        /// 処方一覧の処方セルをすべてクリアする
        /// </summary>
        private void ClearPlanAllCell(Guid? residentId) => dataGridView_Plan.DoActionCells(IsPlanCell, (cell) => ((PlanByResidentCell)cell).Clear(IsCanEditPlanCell(cell), residentId));

        /// <summary>
        /// 「プラン」ページの「自動取込」列を、すべて「設定」ボタンの状態にする。
        /// </summary>
        private void ClearAutoBatchSettings() => dataGridView_Plan.DoActionAllRows(ClearAutoBatchSettings);

        /// <summary>
        /// Resets one row's auto-batch cell to the 設定 button text and drops any settings Tag.
        /// </summary>
        private void ClearAutoBatchSettings(DataGridViewRow row)
        {
            var settingsColumn = row.Cells[2];
            settingsColumn.Value = "設定";
            settingsColumn.Tag = null;
        }

        /// <summary>
        /// 処方列の年月日表記が変更になっている場合、処方一覧の処方列を変更する
        /// </summary>
        private void PlanColumnReFleshIfChanged()
        {
            // New columns are built from the last chosen dates and appended after the old ones are
            // removed, so the date columns stay at the end as RemovePlanDateColumns needs.
            if (IsDateRangeChanged())
            {
                var columns = PlanByResidentColumn.Create(_lastSelectDataFrom, _lastSelectDataTo, _cellRegularFont).Cast<DataGridViewColumn>().ToArray();
                RemovePlanDateColumns(dataGridView_Plan);
                dataGridView_Plan.Columns.AddRange(columns);
            }
        }

        /// <summary>
        /// Columns showing the 1st to the 7th with a chosen range of the 1st to the 10th give Max
        /// 7th, not 10th, so the result is true; no date columns at all also gives true.
        /// </summary>
        private bool IsDateRangeChanged()
        {
            var dateRange = GetPlanColumnDateRange();

            if (!dateRange.Any())
            {
                return true;
            }

            return _lastSelectDataFrom != dateRange.Min() || _lastSelectDataTo != dateRange.Max();
        }

        /// <summary>
        /// 処方列の年月日の表示範囲を取得する。
        /// </summary>
        /// <returns>処方列の年月日の表示範囲</returns>
        private DateTime[] GetPlanColumnDateRange() => dataGridView_Plan.GetColumns((x) => x is PlanByResidentColumn).OfType<PlanByResidentColumn>().Select((x) => x.PlanDate).ToArray();

        /// <summary>
        /// Returns true with no resident, when the option suppresses the prompt, when nothing
        /// changed, or when the user answers No. Only the save result itself can return false.
        /// </summary>
        private async Task<bool> DataUpdateIfConfirmedAsync(ResidentBindModel resident, bool isReFlesh)
        {
            if (resident == null)
            {
                return true;
            }

            // 未反映の変更があり、更新が確認されたら更新する
            if (!HasIgnoreNotPlanOption() && IsAnyChanged() && ShowYesNoDialog("変更予定を更新しますか？"))
            {
                try
                {
                   // The processing indicator covers the save, and the finally block hides it even
                   // if the save throws.
                   VisibleToProcessing();
                   return await DataUpdateAsync(resident, isReFlesh);
                }
                finally
                {
                   InvisibleToProcessing();
                }
            }

            return true;
        }
    }
}
