/*
 * Runs a screen that lists dosing plan and result records fetched from a backend and lets the user
 * filter, confirm, approve, cancel confirmation, register reasons, export CSV and open diagnostic
 * or log dialogs. The Load handler sets up the grid and creates _dosingResultListRepository, so
 * ActiveAsync and Search depend on Load having run first. ActiveAsync loads the initial
 * permissions, and each Search rebuilds every grid row from the response, tags each row with its
 * ResultItem and refreshes the permissions from that same response. The action handlers read the
 * checked rows' tags, require a single facility, call the repository and then re-run the stored
 * condition through SearchLastCriteria. The shared state is _resultList, _lastSearchCondition and
 * _initializePermission.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using static Common.Const;
using Common.Models;
using DosingChecker.Config;
using DosingChecker.Controls;
using DosingChecker.Share;
using DosingChecker.SubView;
using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.DataModels.Master;
using WebService.Rest.Dto;
using WebService.Rest.Dto.Permission.Ui;
using WebService.Rest.Repository;
using ResultItem = WebService.Rest.Dto.LegacySearchResponseDto.LegacySearchResponseItem;

namespace DosingChecker.Contents
{
    public partial class DosingResultsNewApiControl : BaseContentControl, IContentControl
    {
        /// <summary>
        /// Created in the constructor and used only for the confirm, approval and confirm-cancel
        /// calls, by both the staff-account path and the older secret-based path.
        /// </summary>
        private readonly IPlanRepository _repository;
        /// <summary>
        /// Stays null until the Load handler assigns it, so LoadInitializeAsync and Search must not
        /// run before Load.
        /// </summary>
        private IDosingResultListRepository _dosingResultListRepository;

        /// <summary>
        /// Holds the permission item from InitializeAsync or from the latest search. While it is
        /// null, every `?.` read yields null, which SetUiPermissions and the reason checks treat as
        /// not allowed.
        /// </summary>
        private DosingResultListPermissionRestItem _initializePermission;
        /// <summary>
        /// Starts empty, so a CSV export before any search writes only the header line. Only a
        /// successful search replaces it, and an unsuccessful one leaves the previous list in
        /// place.
        /// </summary>
        private ResultItem[] _resultList = Array.Empty<ResultItem>();
        /// <summary>
        /// The CSV header has 20 entries whose order must match the 20 values built per record in
        /// ExecuteOutputCsv. The two group-name columns shown in the grid are not exported, so
        /// adding a column means editing both lists together.
        /// </summary>
        private static readonly string[] _csvOutputHeaders =
        {
            "管理番号",
            "服薬予定日",
            "服薬実績日時",
            "服用時点",
            "薬局",
            "入居者氏名",
            "薬袋入居者氏名",
            "予定",
            "実績",
            "職員氏名",
            "職種",
            "施設名",
            "判定結果",
            "服薬有無",
            "理由",
            "特記事項",
            "確認者",
            "承認者",
            "ステータス",
            "服薬メモ"
        };
        /// <summary>
        /// Joins the header and each record. CsvEscape turns commas inside values into '、', so a
        /// value such as "A,B" is written as "A、B" and does not split into two fields.
        /// </summary>
        private const string CsvSeparate = ",";

        /// <summary>
        /// Search sets this before it sends its request. Grid rows are only ever created by Search,
        /// and every path that reaches SearchLastCriteria needs a row, so it is never null when it
        /// is re-used.
        /// </summary>
        private DosingResultSearchConditionNewControl.DosingResultSearchNewCondition _lastSearchCondition;

        public ScreenMode ScreenKind => ScreenMode.DosingResult;
        /// <summary>
        /// Used as the prefix of log messages written by this screen.
        /// </summary>
        protected override string ThisName => "服薬実績一覧";


        public DosingResultsNewApiControl(IContentProgress progress, ISharedFacilitySelector facilitySelector) : base(progress, facilitySelector)
        {
            InitializeComponent();
            ControlHelper.InitializeDefault(dataGridView);
            // The behavior object is given this control and passed into the plan repository, which
            // receives it for its handling of unsuccessful HTTP statuses.
            _repository = new PlanRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }
        
        /// <summary>
        /// 表示時最初だけ動く処理
        /// </summary>
        private void DailyDosingResults_Load(object sender, EventArgs e)
        {
            // Any exception during setup is logged through LogInitializeError and not rethrown, so
            // a failure part way through leaves the grid only partly configured.
            try
            {
                Initialize(new Control[] { panel6, panel7 });

                // The result-list repository is created here and not in the constructor, which is
                // why the permission load and the search depend on Load.
                _dosingResultListRepository = new DosingResultListRepository(new DosingChecker.Config.BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

                searchConditionControl.Initialize(true);

                // 実績一覧の初期化
                dataGridView.RowTemplate.Height = 26;
                // Automatic row and column sizing is turned off so that the fixed widths set
                // below, and later the widths from AdjustCellsWidth, are not recalculated by the
                // grid.
                dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                // 幅の自動調整が有効化された列から除外
                foreach (var dataGridViewColumn in dataGridView.Columns.OfType<DataGridViewColumn>())
                {
                    // InitializeComponent gives several columns AutoSizeMode.ColumnHeader, which
                    // would override assigned widths. Resetting every column to NotSet makes each
                    // one inherit the grid's None mode.
                    dataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                }
                // Staff, confirmer and approver columns start at 120 px and status at 90 px. After
                // a search, AdjustCellsWidth measures and replaces the confirmer, approver and
                // status widths, so only the staff-name column keeps 120.
                var widthAll = 120;
                // 職員
                dataGridView.Columns[(int)GridIndex.StaffName].Width = widthAll;
                // 確認者
                dataGridView.Columns[(int)GridIndex.ConfirmStaff].Width = widthAll;
                // 承認者
                dataGridView.Columns[(int)GridIndex.ApprovalStaff].Width = widthAll;
                // ステータス
                dataGridView.Columns[(int)GridIndex.Status].Width = 90;

                // Applies the saved column visibility before the first search.
                ReFleshColumnsVisible();
                
                Log.Write(ThisName + " 初期化処理完了");
            }
            catch (Exception ex)
            {
                // Logs the failure with the current method, and the screen stays open.
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
            }
            
        }

        /// <summary>
        /// Copies each Can*.IsAllow flag from the search response into the same item shape that
        /// InitializeAsync returns. SetUiPermissions and the reason checks can then read one field
        /// whichever call set it.
        /// </summary>
        private void Convert(DosingResultListUiPermissionDto source)
        {
            _initializePermission = new DosingResultListPermissionRestItem
            {
                Search = source.CanSearch.IsAllow,
                CsvOutput = source.CanCsvOutput.IsAllow,
                Confirm = source.CanConfirm.IsAllow,
                ConfirmCancel = source.CanConfirmCancel.IsAllow,
                Approval = source.CanApproval.IsAllow,
                BlockReasonAllocation = source.CanSaveBlockReason.IsAllow,
                ColumnVisibleSettingsIsWrite = source.CanColumnVisibleSettings.IsAllow,
                QrDiagnosticsIsRead = source.CanReadQrDiagnostics.IsAllow,
                StopErrorLogIsRead = source.CanStopErrorLog.IsAllow,
                ReasonIsAllocation = source.CanSaveReason.IsAllow,
            };
        }

        /// <summary>
        /// The search permission drives both the search and the clear buttons. ReasonIsAllocation
        /// is not passed here, because it is checked when a reason button cell is clicked and not
        /// by hiding a control.
        /// </summary>
        private void SetUiPermissions()
        {
            SetUiPermissions(
                _initializePermission?.Search,
                _initializePermission?.Search,
                _initializePermission?.CsvOutput,
                _initializePermission?.Confirm,
                _initializePermission?.ConfirmCancel,
                _initializePermission?.Approval,
                _initializePermission?.BlockReasonAllocation,
                _initializePermission?.ColumnVisibleSettingsIsWrite,
                _initializePermission?.QrDiagnosticsIsRead,
                _initializePermission?.StopErrorLogIsRead);
        }

        /// <summary>
        /// UIの権限設定を行います
        /// </summary>
        private void SetUiPermissions(
            bool? select,
            bool? clear,
            bool? csvOutput,
            bool? confirm,
            bool? confirmCancel,
            bool? approval,
            bool? blockReasonSave,
            bool? columnSettings,
            bool? qrDiagnostics,
            bool? stopError)
        {
            // A null flag (no permissions loaded) or a false flag hides the button. Buttons are
            // only made invisible, never disabled.
            button_Select.Visible = select ?? false;
            button_Clear.Visible = clear ?? false;
            button_CsvOutput.Visible = csvOutput ?? false;
            button_Confirm.Visible = confirm ?? false;
            button_Approval.Visible = approval ?? false;
            button_ConfirmReset.Visible = confirmCancel ?? false;
            button_addBlockReason.Visible = blockReasonSave ?? false;
            SettingsButton.Visible = columnSettings ?? false;
            DiagnosticsButton.Visible = qrDiagnostics ?? false;
            ShowStopErrorButton.Visible = stopError ?? false;
        }
        #region IFacilityChangeObserver

        /// <summary>
        /// Records the facility, subscribes FacilityChangedAsync and then loads permissions. It
        /// returns true even when the permission load reports failure, and AllowHidden removes the
        /// subscription again.
        /// </summary>
        public override async Task<bool> ActiveAsync(Guid facilityId)
        {
            FacilityChangeCleanup(facilityId);
            ContentFacilityId = facilityId;
            AddFacilityChangeEvent(FacilityChangedAsync);
            await LoadInitializeAsync();
            await Task.FromResult(true);
            return true;
        }

        /// <summary>
        /// Fetches the permission set with no cancellation. There is no catch here, so an exception
        /// thrown by the request reaches ActiveAsync's caller, while finally still calls
        /// InvisibleToProcessing.
        /// </summary>
        private async Task LoadInitializeAsync()
        {
            try
            {
                VisibleToProcessing();
                var response = await _dosingResultListRepository.InitializeAsync(CancellationToken.None);

                // On an unsuccessful status the permission item is cleared, which makes the reason
                // checks refuse, and a dialog asks the user to press the top-menu button for this
                // screen again.
                if (!response.IsSuccessfulStatusCode)
                {
                    _initializePermission = null;
                    ShowErrorDialog("上部メニューの「実績一覧画面」ボタンを再度クリックしてください。");
                    return;
                }
                _initializePermission = response.Result.Permission;
                // On success, button visibility is applied from the freshly loaded permissions.
                SetUiPermissions();
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// 施設変更確認
        /// </summary>
        public async Task<bool> AllowHidden()
        {
            // Removes the handler added by ActiveAsync so facility changes stop reaching this
            // screen while it is hidden, and always allows hiding.
            RemoveFacilityChangeEvent(FacilityChangedAsync);
            await Task.FromResult(true);
            return true;
        }
        public async Task FacilityChangedAsync(object sender, FacilityEventArgs e)
        {
            // Only records the new facility id. The grid and the last search condition are left as
            // they are.
            FacilityChangeCleanup(e.Facility.FacilityId);
            ContentFacilityId = e.Facility.FacilityId;
            await Task.FromResult(true);
        }
        
        /// <summary>
        /// 施設ID使用画面の為、Falseを返す
        /// </summary>
        public bool AllowGlobalFacilitySelector => false;

        /// <summary>
        /// 施設変更時の後処理
        /// </summary>
        public void FacilityChangeCleanup(Guid newFacilityId)
        {
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// データグリッドビューの表示制御設定を反映させます
        /// </summary>
        private void ReFleshColumnsVisible()
        {
            // Read on every call, so running this again after the settings dialog picks up changed
            // flags.
            var visibleParam = Param.param.PrescriveResultListColumnVisible;

            // 施設名は1件なら非表示(施設名は1件なら検索条件に表示されているため)
            bool FacilityVisible() => LoginInfo.GetInstance().LoginArea.ApprovedFacilities.Count() != 1
                                         ? visibleParam.StaffFacilityName
                                         : false;

            var col = dataGridView.Columns;
            // Each listed column follows its own flag. Select (0), ConfirmFlag (20) and
            // ApprovalFlag (22) are not touched here, so the two flag columns keep the Visible =
            // false set in InitializeComponent.
            col[(int)GridIndex.RowNo].Visible = visibleParam.DosingRowNo;
            col[(int)GridIndex.PlanDate].Visible = visibleParam.PlanDate;
            col[(int)GridIndex.DosingDate].Visible = visibleParam.DosingDate;
            col[(int)GridIndex.DosingKindName].Visible = visibleParam.DosingKindName;
            col[(int)GridIndex.PharmacyName].Visible = visibleParam.PharmacyName;
            col[(int)GridIndex.ResidentName].Visible = visibleParam.ResidentFullName;
            col[(int)GridIndex.ResidentGroup].Visible = visibleParam.ResidentGroupingName;
            col[(int)GridIndex.BagResidentName].Visible = visibleParam.BagResidentFullName;
            col[(int)GridIndex.BagResidentGroup].Visible = visibleParam.BagResidentGroupingName;
            col[(int)GridIndex.PlanFlag].Visible = visibleParam.IsPlan;
            col[(int)GridIndex.ResultFlag].Visible = visibleParam.IsResult;
            col[(int)GridIndex.StaffName].Visible = visibleParam.StaffName;
            col[(int)GridIndex.StaffKind].Visible = visibleParam.StaffJobCategory;
            // With exactly one approved facility the facility column is hidden whatever the
            // setting says. With zero or with two or more approved facilities it follows
            // StaffFacilityName.
            col[(int)GridIndex.FacilityName].Visible = FacilityVisible();
            col[(int)GridIndex.Result].Visible = visibleParam.DosingResult;
            col[(int)GridIndex.AddDosingKind].Visible = visibleParam.AddDosingKind;
            col[(int)GridIndex.ReasonKind].Visible = visibleParam.DosingReasonString;
            col[(int)GridIndex.Reason].Visible = visibleParam.Remarks;
            col[(int)GridIndex.ReasonAdd].Visible = visibleParam.DosingReasonButton;
            col[(int)GridIndex.ConfirmStaff].Visible = visibleParam.ConfirmStaffName;
            col[(int)GridIndex.ApprovalStaff].Visible = visibleParam.ApprovedStaffName;
            col[(int)GridIndex.Status].Visible = visibleParam.Status;
            col[(int)GridIndex.Memo].Visible = visibleParam.DosingMemo;
        }

        /// <summary>
        /// 最終条件で再検索
        /// </summary>
        private async Task SearchLastCriteria()
        {
            // Saved before the search because Rows.Clear inside Search resets the scroll position.
            var firstDisplayedScroll = dataGridView.FirstDisplayedScrollingRowIndex;
            await Search(_lastSearchCondition);
            try
            {
                // Setting the index throws when it no longer fits the new rows, for example a
                // saved index of 40 after a search that returns 10 rows, or any index on an empty
                // grid. The catch then leaves the grid at its default scroll position.
                dataGridView.FirstDisplayedScrollingRowIndex = firstDisplayedScroll;
            }
            catch
            {
                //スクロールバーないよ
            }
        }

        /// <summary>
        /// 検索処理
        /// </summary>
        private async Task Search(DosingResultSearchConditionNewControl.DosingResultSearchNewCondition condition)
        {
            // Stored before the request is sent, so even a condition whose search fails becomes
            // the one SearchLastCriteria repeats.
            _lastSearchCondition = condition;

            IDosingResultListRepository repository = _dosingResultListRepository;

            // Both dates are cut to midnight with .Date. A group number of 0 or less becomes null,
            // so 0 means no group filter and 5 is sent as 5.
            LegacySearchParameterDto param = new LegacySearchParameterDto()
            {
                FromDate = condition.StartDate.Date,
                ToDate = condition.EndDate.Date,
                ResidentId = condition.ResidentId,
                //GroupRowNoは未指定時はnull
                GroupRowNo = condition.SelectGroupRowNo > 0 ? (long?)condition.SelectGroupRowNo : null,
                StaffId = condition.StaffId,
                SearchFacilityIds = condition.FacilityId,
                TakeTimingRowNoes = condition.SelectTimeKindRowNoes,
                SortOptionIsFacilityGrouping = condition.IsSortFacilityGrouping,
                SortCondition = condition.SortKind,
                SortOptionIsResident = condition.SortResidentKind,
            };

            // Maps the result filter index to the request enum. Only the NotResult, Ok and Ng ids
            // are matched, and any other index, including an all option, falls through to All.
            if (condition.SelectResultIndex == DosingResultSearchConditionNewControl.DosingResultKindSearchFilter.Type.NotResult.Id)
            {
                param.CheckResultStatus = Velnelin.Fukuyakkun.V1.Shared.ResultSearch.DosingResultSearchResultStatusFilterKind.NotResult;
            }
            else if(condition.SelectResultIndex == DosingResultSearchConditionNewControl.DosingResultKindSearchFilter.Type.Ok.Id)
            {
                param.CheckResultStatus = Velnelin.Fukuyakkun.V1.Shared.ResultSearch.DosingResultSearchResultStatusFilterKind.ResultIsOk;
            }
            else if (condition.SelectResultIndex == DosingResultSearchConditionNewControl.DosingResultKindSearchFilter.Type.Ng.Id)
            {
                param.CheckResultStatus = Velnelin.Fukuyakkun.V1.Shared.ResultSearch.DosingResultSearchResultStatusFilterKind.ResultIsNg;
            }
            else
            {
                param.CheckResultStatus = Velnelin.Fukuyakkun.V1.Shared.ResultSearch.DosingResultSearchResultStatusFilterKind.All;
            }

            // Maps the confirm-status index the same way: NonConfirm, Confirm and Approval ids are
            // matched, and anything else requests All.
            if (condition.SelectStatusIndex == StatusKind.Type.NonConfirm.Id)
            {
                param.ConfirmStatus = Velnelin.Fukuyakkun.V1.Shared.ResultSearch.DosingResultSearchConfirmStatusFilterKind.NotConfirm;
            }
            else if (condition.SelectStatusIndex == StatusKind.Type.Confirm.Id)
            {
                param.ConfirmStatus = Velnelin.Fukuyakkun.V1.Shared.ResultSearch.DosingResultSearchConfirmStatusFilterKind.Confirmed;
            }
            else if (condition.SelectStatusIndex == StatusKind.Type.Approval.Id)
            {
                param.ConfirmStatus = Velnelin.Fukuyakkun.V1.Shared.ResultSearch.DosingResultSearchConfirmStatusFilterKind.Approved;
            }
            else
            {
                param.ConfirmStatus = Velnelin.Fukuyakkun.V1.Shared.ResultSearch.DosingResultSearchConfirmStatusFilterKind.All;
            }
            
            // An unsuccessful status returns at once and leaves the grid rows, _resultList and
            // permissions from the previous search unchanged.
            var response = await repository.GetLegacySearchAsync(param, new CancellationTokenSource().Token);

            if (!response.IsSuccessfulStatusCode)
            {
                return;
            }

            // 予定・実績情報
            _resultList = response.Result.Items;

            // The select-all handler is detached before its box is unchecked, so clearing it does
            // not run DataGridViewCheckBoxAllChanged against rows that are about to be replaced.
            // Finally re-attaches and re-enables it even if building the rows throws.
            try
            {
                //全選択チェックボックス
                allSelectCheckBox.CheckedChanged -= allSelectCheckBox_CheckedChanged;
                allSelectCheckBox.Checked = false;
                allSelectCheckBox.Enabled = false;

                // Old rows are removed before the new ones are built, so the grid never mixes two
                // searches.
                dataGridView.Rows.Clear();
                // Rows are built away from the grid with CreateCells(dataGridView), which gives
                // each row the grid's column cell types, and are then added in one AddRange. The
                // literal cell indexes equal the GridIndex values. Cell 19 (the reason button) and
                // cell 0 (selection) are left unset, and a null selection value counts as
                // unchecked.
                var rows = _resultList.Select(currentResult =>
                {
                    var row = new DataGridViewRow();
                    // Each row gets a height of 25, which overrides the template height of 26 set
                    // in Load.
                    row.Height = 25;
                    row.CreateCells(dataGridView);

                    // タグに検索結果を設定しておく
                    row.Tag = currentResult;

                    // 予定実績一覧の行作成
                    row.Cells[1].Value = currentResult.DosingRowNo; // 管理番号
                    row.Cells[2].Value = currentResult.PlanDateDisplay; // 予定日
                    row.Cells[3].Value = currentResult.DosingAtDisplay; // 服薬実績日時
                    row.Cells[4].Value = currentResult.TakeTimingName; // 服用時点
                    row.Cells[5].Value = currentResult.PharmacyName; // 薬局
                    row.Cells[6].Value = currentResult.PlanResidentFullName; // 予定入居者名
                    row.Cells[7].Value = currentResult.ResidentGroupNames; // 服薬予定グループ
                    row.Cells[8].Value = currentResult.MedicationResidentFullName; // 薬袋入居者名
                    row.Cells[9].Value = currentResult.MedicationResidentGroupNames; // 薬袋グループ
                    row.Cells[10].Value = currentResult.PlanFlagDisplay; // 予定服薬あり
                    row.Cells[11].Value = currentResult.ResultFlagDisplay; // 実績服薬あり
                    row.Cells[12].Value = currentResult.StaffFullName; // 職員名
                    row.Cells[13].Value = currentResult.JobName; // 職種
                    row.Cells[14].Value = currentResult.FacilityName; // 施設
                    row.Cells[25].Value = currentResult.PlanMemo; // 服薬メモ
                    row.Cells[15].Value = currentResult.ResultDisplay; // 判定結果
                    row.Cells[16].Value = currentResult.AddDosingKindDisplay; // 服薬有無
                    row.Cells[20].Value = currentResult.IsConfirm; // 確認済み
                    row.Cells[21].Value = currentResult.ConfirmStaffFullName; // 確認者
                    row.Cells[22].Value = currentResult.IsApproval; // 承認済み
                    row.Cells[23].Value = currentResult.ApprovalStaffFullName; // 承認者
                    row.Cells[24].Value = currentResult.ConfirmStatusDisplay; // ステータス
                    row.Cells[17].Value = currentResult.ReasonName; // 理由
                    row.Cells[18].Value = currentResult.Remarks; // 特記事項
                    // Keeps the selection checkbox cell editable so the user can tick rows.
                    row.Cells[0].ReadOnly = false; // すべての選択隠し

                    // 背景色前景色
                    SetColorSet(row , currentResult.GridBackColor, currentResult.GridForeColor);
                    // The row's Tag holds its ResultItem, and every later action reads the record
                    // from the Tag, never from the cell text.
                    return row;
                }).ToArray();
                // Permissions are refreshed from every successful search and replace the ones
                // loaded by ActiveAsync.
                Convert(response.Result.Permissions);
                SetUiPermissions();
                // Layout is suspended while all rows are added so the grid lays out once instead
                // of once per row.
                dataGridView.SuspendLayout();
                dataGridView.Rows.AddRange(rows);
                dataGridView.ResumeLayout();
                // The count shown is the ItemCount reported in the response.
                label_SearchResult.Text = string.Format("検索結果　{0} 件", response.Result.ItemCount);
            }
            finally
            {
                //全選択チェックボックス
                allSelectCheckBox.CheckedChanged += allSelectCheckBox_CheckedChanged;
                // Re-enabled here because it was disabled above during the rebuild.
                allSelectCheckBox.Enabled = true;

                // Runs after the rows exist because five of the widths are measured from the
                // cells' current values.
                AdjustCellsWidth(_resultList);
            }
        }
        /// <summary>
        /// Sets each listed column to the widest distinct text, including the header, plus 10 px.
        /// For example, a widest value measuring 50 px under a header measuring 64 px gives a width
        /// of 74. With no results only the header is measured, so Max always has at least one
        /// value, and null text is measured as an empty string.
        /// </summary>
        private void AdjustCellsWidth(IList<ResultItem> results)
        {
            void CalcToWidth(IEnumerable<string> cellStringList, GridIndex gridIndex, Font font)
            {
                // Distinct is applied before measuring, so repeated values such as the same
                // pharmacy name on every row are measured once.
                var distinctWidth =
                    cellStringList
                    .Concat(new List<string>() { dataGridView.Columns[(int)gridIndex].HeaderText })
                    .Distinct()
                    .Select(x => TextRenderer.MeasureText(x ?? string.Empty, font).Width)
                    .Max() + 10;

                dataGridView.Columns[(int)gridIndex].Width = distinctWidth;
            }

            // A 12-point font in the grid's family is used, matching the 12-point cell font set in
            // InitializeComponent, so the measured widths fit the drawn text.
            var font = new Font(dataGridView.Font.FontFamily, 12);
            // These ten columns are measured from the ResultItem properties that Search writes
            // into the matching cells.
            CalcToWidth(results.Select(x => x.TakeTimingName), GridIndex.DosingKindName, font);
            CalcToWidth(results.Select(x => x.PharmacyName), GridIndex.PharmacyName, font);
            CalcToWidth(results.Select(x => x.PlanResidentFullName), GridIndex.ResidentName, font);
            CalcToWidth(results.Select(x => x.ResidentGroupNames), GridIndex.ResidentGroup, font);
            CalcToWidth(results.Select(x => x.MedicationResidentFullName), GridIndex.BagResidentName, font);
            CalcToWidth(results.Select(x => x.MedicationResidentGroupNames), GridIndex.BagResidentGroup, font);
            CalcToWidth(results.Select(x => x.JobName), GridIndex.StaffKind, font);
            CalcToWidth(results.Select(x => x.FacilityName), GridIndex.FacilityName, font);
            CalcToWidth(results.Select(x => x.Remarks), GridIndex.Reason, font);
            CalcToWidth(results.Select(x => x.PlanMemo), GridIndex.Memo, font);
            // The last five columns are measured from the text already in the cells, using each
            // cell value's ToString.
            CalcToWidth(dataGridView.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[(int)GridIndex.Result].Value?.ToString() ?? string.Empty), GridIndex.Result, font);
            CalcToWidth(dataGridView.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[(int)GridIndex.ReasonKind].Value?.ToString() ?? string.Empty), GridIndex.ReasonKind, font);
            CalcToWidth(dataGridView.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[(int)GridIndex.ConfirmStaff].Value?.ToString() ?? string.Empty), GridIndex.ConfirmStaff, font);
            CalcToWidth(dataGridView.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[(int)GridIndex.ApprovalStaff].Value?.ToString() ?? string.Empty), GridIndex.ApprovalStaff, font);
            CalcToWidth(dataGridView.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[(int)GridIndex.Status].Value?.ToString() ?? string.Empty), GridIndex.Status, font);
        }
        /// <summary>
        /// Each value must equal the position of its column in the Columns.AddRange list in
        /// InitializeComponent. For example, the button column is 19, which CellContentClick tests
        /// for, and Search writes cells by the same numbers.
        /// </summary>
        enum GridIndex
        {
            Select = 0,
            RowNo = 1,
            PlanDate = 2,
            DosingDate = 3,
            DosingKindName = 4,
            PharmacyName = 5,
            ResidentName = 6,
            ResidentGroup = 7,
            BagResidentName = 8,
            BagResidentGroup = 9,
            PlanFlag = 10,
            ResultFlag = 11,
            StaffName = 12,
            StaffKind = 13,
            FacilityName = 14,
            Result = 15,
            AddDosingKind = 16,
            ReasonKind = 17,
            Reason = 18,
            ReasonAdd = 19,
            ConfirmFlag = 20,
            ConfirmStaff = 21,
            ApprovalFlag = 22,
            ApprovalStaff = 23,
            Status = 24,
            Memo = 25
        }

        /// <summary>
        /// 表示タイプによってグリッド色の設定
        /// </summary>
        private void SetColorSet(DataGridViewRow row, int backColor, int foreColor)
        {
            // FromArgb(int) reads a packed 32-bit ARGB value, so the alpha byte comes from the
            // server value. For example, -1 (0xFFFFFFFF) gives opaque white.
            Color back = Color.FromArgb(backColor);
            Color fore = Color.FromArgb(foreColor);
            row.DefaultCellStyle.BackColor = back;
            row.DefaultCellStyle.ForeColor = fore;
            // Selection colors are set equal to the normal colors so a selected row keeps its
            // status colors. Selection is shown instead by the border drawn in
            // DataGridView_RowPostPaint.
            row.DefaultCellStyle.SelectionBackColor = back;
            row.DefaultCellStyle.SelectionForeColor = fore;
        }

        /// <summary>
        /// 確認状態を処理します
        /// </summary>
        [Obsolete("職員アカウントへ完全移行後は削除されます。")]
        private async Task<bool> SetConfirmFlagNonStaffAccountAsync(ConfirmDialog.Mode mode, Guid selectFacilityId, long[] rowNoes, string secret)
        {
            // An empty list returns true without a server call. Through its one caller this is not
            // reached, because that caller already stops on an empty selection.
            if (!rowNoes.Any())
            {
                return true;
            }

            // Each mode sends the facility, the trimmed secret and the row numbers. An HTTP
            // failure returns false with no message here, while a server-side refusal shows the
            // server's UserMessage as a warning and also returns false. The caller re-searches
            // only on true.
            switch (mode)
            {
                case ConfirmDialog.Mode.Confirm:
                    var confirmResult = await _repository.SaveConfirmAsync(selectFacilityId, secret.Trim(), rowNoes, CancellationToken.None);

                    if (!confirmResult.IsSuccessfulStatusCode)
                    {
                        return false;
                    }
                    if (!confirmResult.Result.IsSuccess)
                    {
                        ShowWarningDialog(confirmResult.Result.UserMessage);
                    }
                    return confirmResult.Result.IsSuccess;
                case ConfirmDialog.Mode.Approval:
                    var approvalResult = await _repository.SaveApprovalAsync(selectFacilityId, secret.Trim(), rowNoes, CancellationToken.None);
                    if (!approvalResult.IsSuccessfulStatusCode)
                    {
                        return false;
                    }

                    if (!approvalResult.Result.IsSuccess)
                    {
                        ShowWarningDialog(approvalResult.Result.UserMessage);
                    }
                    return approvalResult.Result.IsSuccess;
                case ConfirmDialog.Mode.ConfirmCancel:
                    var confirmCancelResult = await _repository.CancelConfirmAsync(selectFacilityId, secret.Trim(), rowNoes, CancellationToken.None);

                    if (!confirmCancelResult.IsSuccessfulStatusCode)
                    {
                        return false;
                    }
                    if (!confirmCancelResult.Result.IsSuccess)
                    {
                        ShowWarningDialog(confirmCancelResult.Result.UserMessage);
                    }
                    return confirmCancelResult.Result.IsSuccess;
                // Any other mode does nothing and reports failure.
                default:
                    return false;
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 条件検索ボタンクリックイベント
        /// </summary>
        private async void Button_Select_Click(object sender, EventArgs e)
        {
            // Being async void, this handler catches everything itself so no exception escapes to
            // the message loop, and finally undoes VisibleToProcessing.
            try
            {
                VisibleToProcessing();
                //検索条件があり確認
                var condition = searchConditionControl.GetCondition();
                // 予定実績情報検索
                await Search(condition);
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "条件検索ボタン処理時に異常が発生しました。");
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// 検索条件クリアボタンクリック
        /// </summary>
        private void Button_Clear_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the search inputs only. The grid and the stored last condition are
                // unchanged.
                searchConditionControl.ClearCondition();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "検索条件クリアボタンクリック処理時に異常が発生しました。");
            }
        }

        /// <summary>
        /// csv出力ボタンクリックイベント
        /// </summary>
        private void Button_CsvOutput_Click(object sender, EventArgs e)
        {
            try
            {
                VisibleToProcessing();
                // Exports _resultList, the items of the last successful search, not the checked
                // rows. ExecuteOutputCsv asks for a path with a save dialog, writes the header and
                // one line per item with commas replaced, and encodes the file as Shift-JIS.
                ExecuteOutputCsv(_resultList);
                LogGuidance(ProcessingMessageResource.CsvOutputCompleted);
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "ボタンクリック処理時に異常が発生しました。");
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// 全選択ボックスのチェック状態が変更された場合に呼びだされる処理です
        /// </summary>
        private void allSelectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Sets every row's checkbox to the new state of the select-all box.
                DataGridViewCheckBoxAllChanged(dataGridView, ((CheckBox)sender).Checked);
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "選択・解除処理時に、異常が発生しました。");
            }
        }

        /// <summary>
        /// セル押下時
        /// </summary>
        private async void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the header row arrive with index -1 and are ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }
                // Only the reason-registration button column reacts to content clicks.
                if (e.ColumnIndex == (int)GridIndex.ReasonAdd && e.RowIndex != -1)
                {
                    // Uses the permission from the latest load or search, and a null item counts
                    // as not allowed.
                    if (!(_initializePermission?.ReasonIsAllocation ?? false))
                    {
                        LogGuidance("理由登録の権限がありません");
                        return;
                    }

                    // The record comes from the row Tag set in Search.
                    var target = (ResultItem)dataGridView.Rows[e.RowIndex].Tag;

                    // History records and records that are already confirmed or approved are
                    // refused before any dialog opens, history first.
                    if (target.History)
                    {
                        LogGuidance("履歴データの理由・特記事項を更新することはできません");
                        return;
                    }
                    if (target.IsApproval || target.IsConfirm)
                    {
                        LogWarning("確認済または承認済の予定・実績が選択されているため、理由一括登録を行うことができません。");
                        return;
                    }

                    // Registers a reason for this one row. A missing reason id becomes 0 and a
                    // missing reason name becomes empty, which ReasonAddInternal treats as a new
                    // reason, and the multiple-residents flag is false.
                    await ReasonAddInternal(new[] { target.DosingRowNo },
                                                  target.FacilityId,
                                                  target.ReasonRowNo ?? 0,
                                                  target.ReasonName ?? string.Empty,
                                                  target.Remarks,
                                                  false);
                }
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "実績一覧表選択時に異常が発生しました。");
            }
        }

        /// <summary>
        /// 確認ボタン押下処理
        /// </summary>
        private async void Button_Confirm_Click(object sender, EventArgs e)
        {
            // A staff account goes through the direct staff call, and anything else goes through
            // the older secret dialog. finally undoes VisibleToProcessing on both paths.
            try
            {
                VisibleToProcessing();
                if (IsStaffAccount()) 
                {
                    // GetConfirmRecords keeps only checked rows that are confirmable and not
                    // history, so ineligible checked rows are dropped without notice. If none
                    // remain, the shared method warns that nothing is selected.
                    await InternalConfirmApprovalAsync(ConfirmDialog.Mode.Confirm, GetConfirmRecords());
                    return;
                }
                await ConfirmApprovalCommonNonStaffAccountExecute(ConfirmDialog.Mode.Confirm,
                                                    GetConfirmRecords(),
                                                    MessageResource.ExecuteDosingResultConfirmText,
                                                    MessageResource.ExecuteDosingResultConfirmTitle);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// 承認ボタンクリック
        /// </summary>
        private async void Button_Approval_Click(object sender, EventArgs e)
        {
            try
            {
                VisibleToProcessing();
                if (IsStaffAccount())
                {
                    // The approval candidates are checked rows the server marks as approvable,
                    // excluding history.
                    await InternalConfirmApprovalAsync(ConfirmDialog.Mode.Approval, GetApprovalRecords());
                    return;
                }
                await ConfirmApprovalCommonNonStaffAccountExecute(ConfirmDialog.Mode.Approval,
                                                    GetApprovalRecords(),
                                                    MessageResource.ExecuteDosingResultApprovalText,
                                                    MessageResource.ExecuteDosingResultApprovalTitle);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        /// <summary>
        /// 確認取消ボタン押下
        /// </summary>
        private async void Button_ConfirmReset_Click(object sender, EventArgs e)
        {
            try
            {
                VisibleToProcessing();
                if (IsStaffAccount())
                {
                    // The cancellation candidates are checked rows the server marks as
                    // cancellable, excluding history.
                    await InternalConfirmApprovalAsync(ConfirmDialog.Mode.ConfirmCancel, GetConfirmCancelRecords());
                    return;
                }
                await ConfirmApprovalCommonNonStaffAccountExecute(ConfirmDialog.Mode.ConfirmCancel,
                                                    GetConfirmCancelRecords(),
                                                    MessageResource.ExecuteDosingResultConfirmCancelText,
                                                    MessageResource.ExecuteDosingResultConfirmCancelTitle);
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        private bool IsStaffAccount()
        {
            // Decides which confirm and approval path the three action buttons take.
            return LoginInfo.GetInstance().LoginArea.HasStaffAccount;
        }

        /// <summary>
        /// Validates the selection, asks for a yes/no confirmation, calls the staff-specific
        /// repository method and re-searches only when the call succeeds.
        /// </summary>
        private async Task InternalConfirmApprovalAsync(ConfirmDialog.Mode mode, ResultItem[] records)
        {
            // This path is only taken when IsStaffAccount is true, and Trace.Assert checks that
            // the login also carries a staff id.
            Trace.Assert(LoginInfo.GetInstance().LoginArea.StaffId.HasValue);

            if (!records.Any())
            {
                LogWarning("データが選択されておりません。");
                return;
            }
            // Selected records must share one facility. For example, records from facilities A and
            // A give [A], while A and B give two ids and a warning.
            var selectFacilityIds = records.Select(x => x.FacilityId).Distinct().ToArray();
            if (selectFacilityIds.Length > 1)
            {
                ShowWarningDialog("複数施設の予定・実績を選択することはできません。");
                return;
            }
            var selectFacilityId = selectFacilityIds.Single();
            var selectRows = records.Select(x => x.DosingRowNo).ToArray();

            // The prompt names the action through GetModeString. Answering No logs the
            // cancellation and sends nothing.
            if (MsgBox.ConfirmIsNo(this, $"{GetModeString()}を実行しますか？", "確認"))
            {
                Log.Write("キャンセルされました。");
                return;
            }

            // Success here means only a successful HTTP status. Unlike the secret-based path, no
            // result flag or user message is checked.
            if (!await Action())
            {
                return;
            }

            // Re-runs the stored condition so the status columns show the change, keeping the
            // scroll position where it still fits.
            await SearchLastCriteria();

            string GetModeString()
            {
                switch (mode)
                {
                    case ConfirmDialog.Mode.Confirm:
                        return "確認処理";
                    case ConfirmDialog.Mode.Approval:
                        return "承認処理";
                    case ConfirmDialog.Mode.ConfirmCancel:
                        return "確認取消処理";
                    default:
                        // Not reached through the three button handlers, which pass only the three
                        // modes above.
                        throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
                }
            }

            // Each mode maps to its staff-specific repository call with the single facility and
            // the selected row numbers.
            async Task<bool> Action() 
            {
                switch (mode)
                {
                    case ConfirmDialog.Mode.Confirm:
                        return (await _repository
                                    .SaveConfirmWithStaffAsync(selectFacilityId, selectRows, CancellationToken.None))
                                    .IsSuccessfulStatusCode;
                    case ConfirmDialog.Mode.Approval:
                        return (await _repository
                                    .SaveApprovalWithStaffAsync(selectFacilityId, selectRows, CancellationToken.None))
                                    .IsSuccessfulStatusCode;
                    case ConfirmDialog.Mode.ConfirmCancel:
                        return (await _repository
                                    .CancelConfirmWithStaffAsync(selectFacilityId, selectRows, CancellationToken.None))
                                    .IsSuccessfulStatusCode;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Runs the same selection checks as the staff path, then collects a secret in
        /// ConfirmDialog and asks for a second OK/Cancel. Cancelling at either step is logged using
        /// the passed resource string as the button name.
        /// </summary>
        [Obsolete("職員アカウントへ完全移行後は削除されます。")]
        private async Task ConfirmApprovalCommonNonStaffAccountExecute(ConfirmDialog.Mode mode,
                                                           ResultItem[] records,
                                                           string confirmDialogMessage,
                                                           string buttonName)
        {
            if (!records.Any())
            {
                LogWarning("データが選択されておりません。");
                return;
            }

            //施設を跨いで選択されていないか確認
            var selectFacilityIds = records.Select(x => x.FacilityId).Distinct().ToArray();
            if (selectFacilityIds.Length > 1)
            {
                ShowWarningDialog("複数施設の予定・実績を選択することはできません。");
                return;
            }
            var selectFacilityId = selectFacilityIds.Single();

            var selectRows = records.Select(x => x.DosingRowNo).ToArray();

            string secret;
            using (var confirmDialog = new ConfirmDialog(mode))
            {
                if (confirmDialog.ShowDialog(this) != DialogResult.OK)
                {
                    Log.Write($"{ThisName} {buttonName}ボタン キャンセルされました。");
                    return;
                }

                if (ShowOkCancelDialogIsCancel(confirmDialogMessage))
                {
                    Log.Write($"{ThisName} {buttonName}ボタン キャンセルされました。");
                    return;
                }

                // The secret is copied out before the dialog is disposed, and the server call
                // happens after disposal.
                secret = confirmDialog.InputSecret;
            }

            // A false result, whether from the HTTP status or from the server's refusal, skips the
            // re-search.
            if (!await SetConfirmFlagNonStaffAccountAsync(mode, selectFacilityId, selectRows, secret))
            {
                return;
            }

            await SearchLastCriteria();
        }

        private ResultItem[] GetConfirmRecords()
        {
            // Each filter combines the server's per-item capability flag with excluding history
            // rows.
            return GetConfirmApprovalRecords(item => item.CanConfirmItem && !item.History);
        }

        private ResultItem[] GetConfirmCancelRecords()
        {
            return GetConfirmApprovalRecords(item => item.CanConfirmCancel && !item.History);
        }

        private ResultItem[] GetApprovalRecords()
        {
            return GetConfirmApprovalRecords(item => item.CanApproval && !item.History);
        }

        private ResultItem[] GetConfirmApprovalRecords(Func<ResultItem, bool> validateFunc)
        {
            // Applies the given rule to the checked records and materialises the result, so
            // callers can test Any() and enumerate more than once.
            return GetCheckedPlanTable().Where(validateFunc).ToArray();
        }

        private IEnumerable<ResultItem> GetCheckedPlanTable()
        {
            // The (bool?) cast turns an untouched checkbox value of null into not-checked, and
            // rows without a Tag are skipped. The query is lazy and runs when the caller calls
            // ToArray.
            return dataGridView.Rows.Cast<DataGridViewRow>()
                .Where(x => (bool?)x.Cells[0].Value == true)
                .Where(x => x.Tag != null)
                .Select(x => (ResultItem)x.Tag);
        }

        /// <summary>
        /// データグリッド表示エラーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only the exception case is logged. With a handler attached, the grid does not show
            // its own data-error dialog.
            if (e.Exception != null)
            {
                LogError("実績情報表示処理時、エラーが発生しました。");
            }
        }

        #region 行選択時
        /// <summary>
        /// 行選択時、選択された行に強調用のボーダーを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the highlight border only on selected rows. Header rows and unselected rows
            // return early.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (!e.State.HasFlag(DataGridViewElementStates.Selected))
            {
                return;
            }
            
            // 線種を反映した矩形情報を取得
            Rectangle rect = e.RowBounds;
            // Shrinks the rectangle so the 4-pixel pen stays inside the row. For example, a row at
            // Y = 100 with height 25 gets a border at Y = 101 with height 22.
            rect.Y += 1;
            rect.Height -= 3;

            using (Pen pen = new Pen(PrescribeResultGrid.SelectionBorder, 4f))
            {
                e.Graphics.DrawRectangle(pen, rect);

                // 描画済みの行をメモする
                InvalidateGridView(e.RowIndex);
            }
        }

        /// <summary>
        /// 行を再描画する
        /// </summary>
        /// <param name="rowIndex"></param>
        private void InvalidateGridView(int rowIndex)
        {
            // The dictionary lets a row trigger a full grid repaint once. The repaint calls
            // RowPostPaint again, which reaches this method a second time, finds the key already
            // present and stops, so painting does not loop.
            if (!_currentRowInvalidateStatus.ContainsKey(rowIndex))
            {
                _currentRowInvalidateStatus[rowIndex] = true;
                dataGridView.Invalidate();
            }
        }

        /// <summary>
        /// 行再描画処理の管理（描画行）
        /// </summary>
        private readonly Dictionary<int, bool> _currentRowInvalidateStatus = new Dictionary<int, bool>();

        /// <summary>
        /// 行表示時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a row records it and forces a repaint so the border appears straight away.
            InvalidateGridView(e.RowIndex);
        }

        /// <summary>
        /// 行非表示時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Removing the key on leave lets the same row trigger one repaint again the next time
            // it is entered.
            if(_currentRowInvalidateStatus.ContainsKey(e.RowIndex))
            {
                _currentRowInvalidateStatus.Remove(e.RowIndex);
            }
        }

        /// <summary>
        /// 行スクロール時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            // Horizontal scrolling repaints the selected row so its border is redrawn at the new
            // offset. Vertical scrolling and an empty selection are ignored, and MultiSelect is
            // off, so index 0 is the only selected row.
            if (dataGridView.SelectedRows.Count <= 0)
            {
                return;
            }
            else if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // 選択行を再描画する
                var selectedRowIndex = dataGridView.SelectedRows[0].Index;
                dataGridView.InvalidateRow(selectedRowIndex);
            }
            return;
        }
        #endregion

        /// <summary>
        /// 理由登録ボタンのクリックイベント
        /// </summary>
        private async void Button_addBlockReason_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from the bulk registration are logged here, and finally undoes
                // VisibleToProcessing.
                VisibleToProcessing();
                await AddBlockReasonInternal();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "理由一括登録処理時、異常が発生しました。");
            }
            finally
            {
                InvisibleToProcessing();
            }
        }
        private async Task AddBlockReasonInternal()
        {
            // The bulk button has its own permission, separate from the per-row reason permission.
            if (!(_initializePermission?.BlockReasonAllocation ?? false))
            {
                LogWarning("理由登録の権限がありません。");
                return;
            }

            // The checked state is read through CommonLogic.ObjectToBool here. The Tag is cast
            // directly, relying on Search having tagged every row.
            var selectedPlanResultItems = dataGridView.Rows.Cast<DataGridViewRow>()
                                                .Where(row => CommonLogic.ObjectToBool(row.Cells[0].Value))
                                                .Select(row => (ResultItem)row.Tag)
                                                .ToArray();

            if (!selectedPlanResultItems.Any())
            {
                LogWarning("登録対象の予定・実績が選択されていないため、理由一括登録処理をキャンセルしました。");
                return;
            }

            // One confirmed or approved record blocks the whole batch.
            if (selectedPlanResultItems.Any(x => x.IsConfirm || x.IsApproval))
            {
                LogWarning("確認済または承認済の予定・実績が選択されているため、理由一括登録を行うことができません。");
                return;
            }

            Guid facilityId;
            try
            {
                // The selection is known to be non-empty at this point, so Single throws
                // InvalidOperationException only when two or more facilities remain, and the catch
                // turns that into a warning.
                facilityId = selectedPlanResultItems.Select(x => x.FacilityId).Distinct().Single();
            }
            catch(InvalidOperationException)
            {
                LogWarning("異なる施設の入居者へ対して、理由一括登録を行うことができません。");
                return;
            }

            long reasonRowNo;
            string reasonText;
            try
            {
                // Reason id and reason text must each be the same across the selection, with a
                // missing id counted as 0. For example, one row with reason 3 and one with none
                // gives {3, 0}, so the batch is refused.
                reasonRowNo = selectedPlanResultItems.Select(x => x.ReasonRowNo ?? 0).Distinct().Single();
                reasonText = selectedPlanResultItems.Select(x => x.ReasonName ?? string.Empty).Distinct().Single();
            }
            catch (InvalidOperationException)
            {
                LogWarning("異なる複数の登録済理由が選択されているため、理由一括登録を行うことができません。");
                return;
            }

            string specialNotes;
            try
            {
                // Distinct compares null and an empty string as different values, so rows with
                // null remarks and rows with empty remarks cannot be registered together.
                specialNotes = selectedPlanResultItems.Select(x => x.Remarks).Distinct().Single();
            }
            catch(InvalidOperationException)
            {
                LogWarning("異なる複数の特記事項が選択されているため、理由一括登録を行うことができません。");
                return;
            }

            var dosingRowNoes = selectedPlanResultItems.Select(x => x.DosingRowNo).ToArray();

            // Two or more distinct planned residents set the multiple-residents flag passed to the
            // dialog.
            var isManyResident = selectedPlanResultItems.Select(x => x.PlanResidentRowNo).Distinct().Count() >= 2;

            await ReasonAddInternal(dosingRowNoes, facilityId, reasonRowNo, reasonText, specialNotes, isManyResident);
        }

        /// <summary>
        /// 理由登録処理の実行を受け付けます
        /// </summary>
        /// <param name="dosingRowNoes">理由設定対象の予定・実績管理番号一覧</param>
        /// <param name="facilityId">施設ID</param>
        /// <param name="reasonRowNo">理由管理番号(0の場合は新規、1以上で更新)</param>
        /// <param name="reasonText">理由テキスト</param>
        /// <param name="specialNotes">特記事項</param>
        /// <param name="isManyResident">複数入居者フラグ</param>
        private async Task ReasonAddInternal(long[] dosingRowNoes,
                                  Guid facilityId,
                                  long reasonRowNo,
                                  string reasonText,
                                  string specialNotes,
                                  bool isManyResident)
        {
            // A reason number of 0 is passed as null, and any other value as that reason's number.
            // The dialog result is not used, and IsChanged alone decides whether the grid is
            // reloaded.
            using (var dialog = new ReasonAllocationDialog(facilityId, dosingRowNoes, reasonRowNo == 0 ? (long?)null : reasonRowNo, reasonText, specialNotes, isManyResident))
            {
                dialog.ShowDialog(this);
                if (dialog.IsChanged)
                {
                    // グリッドを更新する為、最終表示条件から再表示
                    try
                    {
                        VisibleToProcessing();
                        await SearchLastCriteria();
                    }
                    finally
                    {
                        InvisibleToProcessing();
                    }
                }
                else
                {
                    // Nothing changed in the dialog, so the grid is left as it is.
                    Log.Write(ThisName + " 理由登録がキャンセルされました。");
                }
            }
        }

        /// <summary>
        /// Column visibility is reapplied only when the settings dialog returns OK, and only after
        /// the dialog has been disposed.
        /// </summary>
        private void SettingsButton_Click(object sender, EventArgs e)
        {
            using (var PrescribeResulat = new PrescribeResultListSettingsDialog())
            {
                if (PrescribeResulat.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            ReFleshColumnsVisible();
        }

        private void DiagnosticsButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the highlighted row, not the checked rows, and does nothing when no row is
                // selected or its Tag is not a ResultItem.
                if (dataGridView.SelectedRows.Count == 0)
                {
                    return;
                }

                if (!(dataGridView.SelectedRows[0].Tag is ResultItem target))
                {
                    return;
                }
                // The dialog gets the record's facility and dosing id.
                using (var dialog = new DosingResultDiagnosticsNewDialog(target.FacilityId, target.DosingId))
                {
                    dialog.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "診断情報表示に失敗しました。");
            }
        }

        private void ShowStopErrorButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Guid.Empty from the search condition means no facility was chosen. The code then
                // falls back to the only approved facility when there is exactly one, and
                // otherwise passes null to the log dialog.
                ShortFacility selectFacility = searchConditionControl.GetCurrentFacility();
                Guid? facilityId = null;
                if (selectFacility.FacilityId != Guid.Empty)
                {
                    facilityId = selectFacility.FacilityId;
                }
                else
                {
                    var approvedFacilities = LoginInfo.GetInstance().LoginArea.ApprovedFacilities.ToArray();
                    if (approvedFacilities.Length == 1)
                    {
                        facilityId = approvedFacilities.Single().FacilityId;
                    }
                }

                using (var dialog = new DosingStopErrorLogsDialog(facilityId))
                {
                    dialog.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "ログ表示に失敗しました。");
            }
        }
        #endregion

        /// <summary>
        /// コントロールが破棄される時に、使用していたリソースをクリーンアップします
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base control cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
