/*
 * Shows one resident's medicine records for a facility as a grid, with a detail pane for the
 * selected record, and lets the user edit an allocation condition, delete checked rows, print a
 * PDF or list the record's drugs. The constructor stores the facility and resident. Load binds the
 * view model, and Shown fetches the list through ReFleshAsync. ReFleshAsync replaces
 * _model.Histories and rebinds the grid to a filtered copy. Each grid position change fetches that
 * record into bookViewer and _currentJahisInfo. Saving and deleting set IsChanged and then reload
 * through ReFleshAsync, so every action ends with fresh server data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Prescribe.Config;
using Prescribe.DataMart;
using Prescribe.JahisLite.Helper;
using Prescribe.JahisLite.View.Register;
using Prescribe.JahisLite.View.Register.SubView;
using static Prescribe.JahisLite.View.Register.SubView.ExpireAllocationEditor;
using Prescribe.Properties;
using PrescribeCommon;
using PrescribeCommon.Jahis;
using PrescribeCommon.Jahis.Lite.Models;
using PrescribeCommon.Jahis.Models;

using WebService.Rest.Dto;
using WebService.Rest.Repository;

using DialogResult = System.Windows.Forms.DialogResult;

namespace Prescribe.JahisLite.View.History
{
    /// <summary>
    /// Nests its own two view-model types: a form-level model with the resident, the initial
    /// selection and the full list, and a per-row History.
    /// </summary>
    public class JahisLiteHistoriesForm : BaseClass
    {

        #region View Model

        /// <summary>
        /// Holds the state that outlives a single request. Histories is the unfiltered list, and
        /// the grid only ever sees a filtered copy of it.
        /// </summary>
        public class JahisLiteHistoriesFormViewModel : ViewModelBase
        {
            #region public Properties

            /// <summary>
            /// Null means no record should be preselected. In Shown it is compared with each row's
            /// long JahisInfoRowNo, and a null never equals a long, so no row matches.
            /// </summary>
            public long? InitialSelectedJahisInfoRowNo
            {
                get { return _initialSelectedJahisInfoRowNo; }
                set
                {
                    _initialSelectedJahisInfoRowNo = value;
                    OnPropertyChanged();
                }
            }

            /// <summary>
            /// Set once in the form constructor. Every repository call passes it together with
            /// _facilityId.
            /// </summary>
            public long CalledResidentRowNo
            {
                get { return _calledResidentRowNo; }
                set
                {
                    _calledResidentRowNo = value;
                    OnPropertyChanged();
                }
            }
            /// <summary>
            /// Setting this does not change the grid by itself. The grid only picks up new rows
            /// when RebindHistory runs FilterHistories over this array.
            /// </summary>
            public History[] Histories
            {
                get { return _histories; }
                set
                {
                    _histories = value;
                    OnPropertyChanged();
                }
            }

            #endregion public Properties

            /// <summary>
            /// A row passes when every bit of its TodayState is set in stateFlags, because HasFlag
            /// tests the row's value against the mask. A state value of zero therefore passes any
            /// mask.
            /// </summary>
            public History[] FilterHistories(JahisLiteAllocationTodayState stateFlags) =>
                _histories.Where(x => stateFlags.HasFlag(x.TodayState)).ToArray();

            #region private fields

            private long? _initialSelectedJahisInfoRowNo;
            private long _calledResidentRowNo;
            /// <summary>
            /// Starts as an empty array rather than null, so FilterHistories and the binding in
            /// Load work before the first successful load.
            /// </summary>
            private History[] _histories = Array.Empty<History>();
            #endregion private fields
        }

        /// <summary>
        /// One grid row for one allocation of a record. JahisInfoRowNo selects the record for the
        /// detail pane, the PDF and both write requests, and JahisLiteAllocationRowNo names the
        /// allocation inside it.
        /// </summary>
        public class History : ViewModelBase
        {
            #region public Properties

            /// <summary>
            /// Bound to the check box column. It lives on the row object, so check marks survive a
            /// filter switch, because RebindHistory reuses the same objects. They are lost on
            /// ReFleshAsync, because Convert builds new objects that start unchecked.
            /// </summary>
            public bool Select
            {
                get { return _select; }
                set
                {
                    _select = value;
                    OnPropertyChanged();
                }
            }

            public long JahisInfoRowNo
            {
                get { return _jahisInfoRowNo; }
                set
                {
                    _jahisInfoRowNo = value;
                    OnPropertyChanged();
                }
            }

            public long JahisLiteAllocationRowNo
            {
                get { return _jahisLiteAllocationRowNo; }
                set
                {
                    _jahisLiteAllocationRowNo = value;
                    OnPropertyChanged();
                }
            }

            public DateTime RegisteredDateTime
            {
                get { return _registeredDateTime; }
                set
                {
                    _registeredDateTime = value;
                    OnPropertyChanged();
                }
            }

            public RegisterType RegisterType
            {
                get { return _registerType; }
                set
                {
                    _registerType = value;
                    OnPropertyChanged();
                    // Raised as well so that a column bound to the derived display text refreshes
                    // when the underlying value changes.
                    OnPropertyChanged(nameof(RegisterTypeForDisplay));
                }
            }

            public string RegisterTypeForDisplay => RegisterType.ToAlias();

            public JahisLiteAllocationKind AllocationKind
            {
                get { return _allocationKind; }
                set
                {
                    _allocationKind = value;
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(AllocationKindForDisplay));
                }
            }

            public string AllocationKindForDisplay => AllocationKind.ToAlias();

            /// <summary>
            /// Drives both which rows FilterHistories keeps and whether CellFormatting paints the
            /// row grey.
            /// </summary>
            public JahisLiteAllocationTodayState TodayState
            {
                get { return _todayState; }
                set
                {
                    _todayState = value;
                    OnPropertyChanged();
                }
            }

            /// <summary>
            /// Null when Convert saw an Infinity start. CellFormatting then shows a dash instead of
            /// a date.
            /// </summary>
            public DateTime? FromDate
            {
                get { return _fromDate; }
                set
                {
                    _fromDate = value;
                    OnPropertyChanged();
                }
            }

            public DateTime? ToDate
            {
                get { return _toDate; }
                set
                {
                    _toDate = value;
                    OnPropertyChanged();
                }
            }

            public string TodayStateForDisplay => TodayState.ToAlias();
            /// <summary>
            /// Holds the server's condition as received, including the kinds and dates of both
            /// ends. InternalAllocationAsync seeds the edit dialog from this object, not from
            /// FromDate and ToDate, which lose the date of an Infinity end. Unlike the other
            /// properties, it raises no change notification.
            /// </summary>
            public JahisLiteCondition Condition { get; set; }

            #endregion public Properties

            #region private fields

            private bool _select;
            private long _jahisInfoRowNo;
            private long _jahisLiteAllocationRowNo;
            private DateTime _registeredDateTime;
            private RegisterType _registerType;
            private JahisLiteAllocationKind _allocationKind;
            private JahisLiteAllocationTodayState _todayState;
            private DateTime? _fromDate;
            private DateTime? _toDate;

            #endregion private fields
        }

        #endregion View Model

        /// <summary>
        /// Also used as the form's own name in the base class.
        /// </summary>
        protected override string ThisName => "薬情登録一覧";

        /// <summary>
        /// Only ever set to true in this form, before an edit dialog or a deletion. The caller
        /// reads it after the form closes to decide whether its own data is stale.
        /// </summary>
        public bool IsChanged { get; set; }

        /// <summary>
        /// Must be set before the form is shown to have an effect, because Shown reads the model
        /// value once, right after the first load.
        /// </summary>
        public long InitialSelectedJahisInfoRowNo
        {
            // No initial selection reads as 0.
            get => _model.InitialSelectedJahisInfoRowNo ?? 0;
            set => _model.InitialSelectedJahisInfoRowNo = value;
        }

        #region private fields

        /// <summary>
        /// Built in the constructor and shared by every request. Because failed HTTP statuses are
        /// reported by the behaviour passed in there, callers here only test IsSuccessfulStatusCode
        /// and return.
        /// </summary>
        private readonly WebService.Rest.Repository.IJahisLiteRepository _repository;
        private readonly Guid _facilityId;
        private readonly JahisLiteHistoriesFormViewModel _model = new JahisLiteHistoriesFormViewModel();
        /// <summary>
        /// The parsed record currently drawn in bookViewer. Only the position handler assigns a
        /// non-null value, and ClearBook and the error path reset it to null.
        /// </summary>
        private JahisInfo _currentJahisInfo;
        #endregion private fields

        #region ctor

        /// <summary>
        /// The repository and the resident are stored before InitializeComponent. The grid helper
        /// calls come after it, because historyDataGridView exists only once InitializeComponent
        /// has run.
        /// </summary>
        public JahisLiteHistoriesForm(Guid facilityId, long residentRowNo) : base()
        {
            _repository = new JahisLiteRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _facilityId = facilityId;
            _model.CalledResidentRowNo = residentRowNo;

            InitializeComponent();

            DataGridViewHelper.CreateDefaultDataGridViewRow(historyDataGridView);
            DataGridViewHelper.SetDefaultRowHeight(historyDataGridView);
            DataGridViewHelper.SetDefaultCellColor(historyDataGridView, DataGridViewHelper.DefaultCellColor);
        }

        #endregion ctor

        #region Event Hundlers (Form Controls)

        /// <summary>
        /// Only binds data here. Any exception is logged, reported with the form-initialize
        /// message, and the form is closed.
        /// </summary>
        private void JahisLiteHistoriesForm_Load(object sender, EventArgs e)
        {
            try
            {
                // SetPermission runs after Init because it needs the grid columns and buttons
                // built by InitializeComponent.
                Init();

                // 権限取得に失敗してても処理を防げない。
                SetPermission(null);

                // データバインディング
                bindingSource.DataSource = _model;
                // Histories starts as an empty array, so the grid is bound to something until the
                // first load in Shown replaces it.
                historyBindingSource.DataSource = _model.Histories;
                // The grid keeps its own columns because AutoGenerateColumns is false, so binding
                // only supplies the rows.
                historyDataGridView.DataSource = historyBindingSource;
            }
            catch (Exception ex)
            {
                // The null-conditional call skips logging when no log is set, but the dialog and
                // Close still run.
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), true);
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
                return;
            }
        }

        // ここに書いた処理がUI更新完了後（全部表示された後）に呼ばれる。
        private async void JahisLiteHistoriesForm_Shown(object sender, EventArgs e)
        {
            // This is an async void handler, so every exception, including one from ReFleshAsync,
            // has to be caught here rather than by the awaiting caller.
            try
            {
                // The list is loaded in Shown rather than Load so the form is already on screen
                // while the request runs.
                progress.VisibleToProcessing();

                // 最新の一覧取得
                await ReFleshAsync();

                // The record the caller named (InitialSelectedJahisInfoRowNo) is chosen when it is listed.
                var initial = historyBindingSource.IndexOf(historyBindingSource.List.OfType<History>().FirstOrDefault(x => x.JahisInfoRowNo == _model.InitialSelectedJahisInfoRowNo));
                // When nothing matches, FirstOrDefault yields null and IndexOf returns -1. The
                // position is then left where the rebind put it.
                if (initial >= 0)
                {
                    // Setting Position raises PositionChanged, which fetches this record. The
                    // reply for the row chosen by the rebind is dropped by the Current check in
                    // that handler.
                    historyBindingSource.Position = initial;
                }
            }
            catch (Exception ex)
            {
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), true);
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
                return;
            }
            finally
            {
                // Runs even after Close in the catch block, so the progress indicator never stays
                // up.
                progress.InVisible();
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion Event Hundlers (Form Controls)

        #region Common Methods
        /// <summary>
        /// Columns are looked up by their Name strings, which must match the designer names. The
        /// collection indexer returns null for an unknown name, so renaming either column makes the
        /// Visible assignment throw, and Load's catch then closes the form.
        /// </summary>
        private void SetPermission(JahisLiteHistoriesPermissionItem p)
        {
            // A null item means no reply yet or no permissions; a fresh item supplies the
            // defaults, so permission-gated controls follow those defaults until a load succeeds.
            p = p ?? new JahisLiteHistoriesPermissionItem();
            // The check box column and the delete button are tied to the same permission, because
            // check marks are only used for deletion.
            historyDataGridView.Columns["SelectColumn"].Visible = p.Remove;
            // A hidden button column cannot be clicked, so without EditAllocate the edit dialog in
            // InternalAllocationAsync is unreachable.
            historyDataGridView.Columns["AllocateButton"].Visible = p.EditAllocate;
            RemoveButton.Visible = p.Remove;
            ReportButton.Visible = p.Report;
            // DataMart visibility only hides the button; DataMartInfoButton_Click still requires a
            // displayed record before it opens its dialog.
            DataMartInfoButton.Visible = p.DataMart;
        }
        #endregion Common Methods

        #region Http Request and Json Serialize/Deserialize

        /// <summary>
        /// Shared by Shown, the save after an edit, and deletion. The steps run in order: fetch,
        /// clear the detail pane, replace the list, rebind, then apply permissions. The rebind
        /// raises PositionChanged, so the detail pane refills from the first visible row.
        /// </summary>
        private async Task ReFleshAsync()
        {
            // Passes CancellationToken.None, so closing the form does not stop a request already
            // sent.
            var r = await _repository.BookHistoriesLoadAsync(_facilityId, _model.CalledResidentRowNo, CancellationToken.None);
            // A failed status returns before ClearBook, so the previous list, detail pane and
            // permissions stay on screen; the repository behaviour built in the constructor is
            // what reports the HTTP failure to the user.
            if (!r.IsSuccessfulStatusCode)
            {
                return;
            }

            // Clears the pane before the rebind, so a record that may no longer be listed is never
            // left on screen or in _currentJahisInfo.
            ClearBook();

            // Only lump allocations are kept, so usage-level allocations never appear in this
            // grid, cannot be selected, edited or deleted here, and FilterHistories never sees
            // them.
            _model.Histories =
                r.Result.Histories
                    .Where(x => x.AllocationKind.IsLump())    // ひとまず個別割当を除く
                    .Select(Convert)
                    .ToArray();

            // Uses whichever filter button is checked now, so a reload keeps the user's filter
            // choice.
            RebindHistory();

            // Permissions are applied only after a successful load; until then SetPermission(null)
            // from Load leaves the defaults of a new JahisLiteHistoriesPermissionItem in force.
            SetPermission(r.Result.Permission);
        }

        /// <summary>
        /// BeforeFrom is always included. With the "alive or before start" button the mask is
        /// BeforeFrom | Alived; otherwise it is All, so every row is shown.
        /// </summary>
        public JahisLiteAllocationTodayState HistoryFilterFlags
        {
            get
            {
                // Reads the radio button at call time, so the rebind triggered by
                // FilteringRadioButton_CheckedChanged already sees the new choice.
                var flags = JahisLiteAllocationTodayState.BeforeFrom;
                if (historyFilterIsAliveOrBeforeFromRadioButton.Checked)
                {
                    flags |= JahisLiteAllocationTodayState.Alived;
                }
                else
                {
                    // ひとまず、とりあえず、「なしの場合は全て」
                    flags |= JahisLiteAllocationTodayState.All;
                }
                return flags;
            }
        }

        /// <summary>
        /// Every row is labelled RegisterType.LiteQrRead, whatever the server item holds.
        /// Condition, Condition.From and Condition.To are dereferenced here, so a reply missing one
        /// of them throws and fails the whole reload.
        /// </summary>
        private static History Convert(JahisLiteHistoriesRestItem x)
        {
            // An Infinity end of the period becomes null, which the grid shows as "-" for From
            // and as unlimited for To, whatever ExpireDate holds.
            DateTime? ExpireDate(JahisLiteExpireAllocation a) =>
                a.ExpireAllocationKind == JahisLiteExpireAllocation.ExpireAllocationKindEnum.Infinity
                    ? default(DateTime?) : a.ExpireDate;

            return new History
            {
                JahisInfoRowNo = x.JahisInfoRowNo,
                JahisLiteAllocationRowNo = x.RowNo,
                RegisterType = RegisterType.LiteQrRead,
                AllocationKind = x.AllocationKind,
                RegisteredDateTime = x.RegisteredDateTime,
                TodayState = x.TodayState,
                Condition = x.Condition,
                FromDate = ExpireDate(x.Condition.From),
                ToDate = ExpireDate(x.Condition.To),
            };
        }

        /// <summary>
        /// Fires for every position change, including the ones caused by rebinding. Because it is
        /// async void, it handles all of its own errors.
        /// </summary>
        private async void HistoryBindingSource_PositionChanged(object sender, EventArgs e)
        {
            // Mono's grid raises this while it moves to the row clicked; the progress below pumps
            // messages, and a reload that ran there rebound the grid in the middle of that move
            // (ArgumentOutOfRangeException), so the load starts once the move is done.
            await Task.Yield();

            // Runs on every position change, including those caused by rebinding; a null Current,
            // as on an empty list, leaves the detail pane as it was.
            if (!(historyBindingSource.Current is History current))
            {
                return;
            }

            try
            {
                // Uses the plain progress indicator, not the locking variant used by the report
                // and delete actions.
                progress.VisibleToProcessing();

                // A reply for a row no longer current (as after a reload, which moves twice) is dropped.
                var r = await _repository.BookLoadAsync(_facilityId, _model.CalledResidentRowNo, current.JahisInfoRowNo, CancellationToken.None);
                if (!r.IsSuccessfulStatusCode || historyBindingSource.Current != current)
                {
                    return;
                }

                // The DataJson text is turned into a JahisInfo and passed through
                // JahisConverter.MapToObjectReferences before either the summary or the viewer
                // reads it.
                var ji = JsonNetHelper.FromJson<JahisInfo>(r.Result.DataJson);
                JahisConverter.MapToObjectReferences(ji);

                // SetAllocationSummary catches its own errors, so a condition it cannot format
                // shows the fallback text instead of reaching the catch below.
                SetAllocationSummary(ji);

                // まず表示をコミットアウトし
                _currentJahisInfo = null;
                bookViewer.SetData(ji);
                // 表示をコミットしてから保持する。
                _currentJahisInfo = ji;
            }
            catch (Exception ex)
            {
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), true);
                // Clearing the pane is itself guarded; if that also fails the form is closed, and
                // the general error dialog after this block is still shown.
                try
                {
                    _currentJahisInfo = null;
                    bookViewer.Clear();
                }
                catch (Exception e2)
                {
                    log?.WriteException(e2, MethodBase.GetCurrentMethod(), true);
                    ShowErrorDialog("薬情報の表示初期化処理に失敗しました。\r\n一旦画面を終了します。");
                    Close();
                }
                ShowErrorDialog("薬情報の表示処理に失敗しました。\r\n・再度同様の操作を行ってもエラーが発生する場合は、サポートへの連絡を行ってください。");
            }
            finally
            {
                progress.InVisible();
            }
        }
        #endregion Http Request and Json Serialize/Deserialize
        /// <summary>
        /// Builds the red summary line above the viewer from the record's LiteAllocation. Lump
        /// kinds get the formatted condition, and usage kinds get a fixed note.
        /// </summary>
        private void SetAllocationSummary(JahisInfo ji)
        {
            // Any kind that is neither lump nor usage leaves the label empty.
            string summaryText = string.Empty;
            try
            {
                // 状況が分かりづらいので個別割当の場合は明示的に非表示にして記載する。
                if (ji.LiteAllocation.AllocationKind.IsLump())
                {
                    // Dereferences c.From and c.To. If either is null, the exception lands in the
                    // catch, which logs it and shows the fallback text.
                    var c = ji.LiteAllocation.Condition;
                    var condition = AllocationDisplayHelper.ConditionGridValue(
                        c.ExpireAllocation,
                        c.From.ExpireAllocationKind, c.From.ExpireDate,
                        c.To.ExpireAllocationKind, c.To.ExpireDate);
                    summaryText = $"割当条件：{condition}";
                }
                else if (ji.LiteAllocation.AllocationKind.IsUsage())
                {
                    summaryText = "割当条件：※用法個別割当のため、下記に記載。";
                }
            }
            catch (Exception ex)
            {
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                summaryText = "表示失敗";
            }

            // Assigned once after the try block, so every path writes the label: lump, usage, any
            // other kind, and the failure fallback.
            allocationSummaryLabel.Text = summaryText;
        }

        private void ClearAllocationSummary()
        {
            allocationSummaryLabel.Text = string.Empty;
        }

        /// <summary>
        /// Empties the summary, drops the held record and clears the viewer. It is used before a
        /// reloaded list is bound.
        /// </summary>
        private void ClearBook()
        {
            ClearAllocationSummary();
            _currentJahisInfo = null;
            bookViewer.Clear();
        }

        /// <summary>
        /// Both data sources are set to null first so the grid drops its columns' bindings before
        /// the filtered array is attached. Selection and check marks stay on the History objects,
        /// but the current position resets.
        /// </summary>
        private void RebindHistory()
        {
            // Detaching the source raises a position change with no Current, which the position
            // handler ignores.
            historyBindingSource.DataSource = null;
            historyDataGridView.DataSource = null;

            // rebind
            historyBindingSource.DataSource = _model.FilterHistories(HistoryFilterFlags);
            // After this, the binding source's DataSource is the filtered History[] array.
            // RemoveButton_Click relies on that type to find the checked rows.
            historyDataGridView.DataSource = historyBindingSource;
        }

        /// <summary>
        /// Runs for every cell as it is painted, so the cheap sender and index checks come first.
        /// </summary>
        private void HistoryDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!(sender is DataGridView dgv))
            {
                return;
            }

            // Leaves e untouched for any index pair that HasCell rejects.
            if (!DataGridViewHelper.HasCell(dgv, e.ColumnIndex, e.RowIndex))
            {
                return;
            }

            string columnName = dgv.Columns[e.ColumnIndex].Name;
            // Works because each designer column's Name equals its field name, so nameof gives the
            // string that Columns holds.
            if (columnName == nameof(jahisLiteAllocationRowNoDataGridViewTextBoxColumn))
            {
                if (!(dgv.Rows[e.RowIndex].DataBoundItem is History history))
                {
                    return;
                }

                // Row colouring is hooked to this one column's formatting event, so it runs once
                // per row as that cell is painted; removing or hiding the column would stop the
                // grey marking of rows that are neither Alived nor BeforeFrom.
                if (history.TodayState == JahisLiteAllocationTodayState.Alived || history.TodayState == JahisLiteAllocationTodayState.BeforeFrom)
                {
                    DataGridViewHelper.SetRowColor(dgv.Rows[e.RowIndex], DataGridViewHelper.DefaultCellColor);
                }
                else
                {
                    DataGridViewHelper.SetRowColor(dgv.Rows[e.RowIndex], DataGridViewHelper.GrayCellColor);
                }
            }
            else if (columnName == nameof(FromDate))
            {
                // The cell value is cast to DateTime?, so this relies on FromDate and ToDate being
                // bound to the nullable date properties of History.
                e.Value = ((DateTime?)e.Value)?.ToString("yyyy/MM/dd") ?? "-";
                e.FormattingApplied = true;
            }
            else if (columnName == nameof(ToDate))
            {
                // An Infinity end becomes null in Convert, so an unlimited allocation shows this
                // text instead of a date.
                e.Value = ((DateTime?)e.Value)?.ToString("yyyy/MM/dd") ?? "無期限";
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Both radio buttons are wired to this handler in InitializeComponent.
        /// </summary>
        private void FilteringRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one radio button unchecks the other, so both fire CheckedChanged; ignoring
            // the unchecked one rebinds the grid only once per switch.
            if (!((RadioButton)sender).Checked)
            {
                return;
            }
            RebindHistory();
        }

        /// <summary>
        /// Asks the server for a PDF of the current row's record. Clicking with no current row does
        /// nothing.
        /// </summary>
        private async void ReportButton_Click(object sender, EventArgs e)
        {
            if (!(historyBindingSource.Current is History current))
            {
                return;
            }

            try
            {
                // Uses the locking progress indicator, which is released in finally whether the
                // request succeeds, returns early or throws.
                VisibleToProgressLock();

                var r = await _repository.ReportAsync(_facilityId, _model.CalledResidentRowNo, current.JahisInfoRowNo, CancellationToken.None);
                if (!r.IsSuccessfulStatusCode)
                {
                    return;
                }

                // Only the PDF bytes from a successful reply are passed on; any exception,
                // including one from the PDF step, shows a single generic message.
                CreatePdfHelper.Create(r.Result.Pdf);
            }
            catch
            {
                // The bare catch logs nothing, so a transport error and a PDF error look the same
                // to the user.
                ShowErrorDialog("手帳情報の出力でエラーが発生しました.");
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// Sends no request. It reads the record already drawn in the detail pane.
        /// </summary>
        private void DataMartInfoButton_Click(object sender, EventArgs e)
        {
            if (!(historyBindingSource.Current is History current))
            {
                return;
            }

            // Null while a record is loading, after a failed load and after a reload, so the
            // dialog only opens once the selected record is fully displayed.
            if (_currentJahisInfo == null)
            {
                return;
            }

            // Example: two dispenses, each with one prescription of one Rp holding three
            // medicines, give six items in document order.
            var items = new System.Collections.Generic.List<DataMartDrugInfoRev2Form.DrugItem>();
            // Every medicine of every prescription in every dispense is listed in document order,
            // and duplicates are kept.
            foreach (var dispense in _currentJahisInfo.JahisDispense)
            {
                foreach (var prescriptions in dispense.JahisDoctorsPrescription)
                {
                    foreach (JahisRp jahisRp in prescriptions.JahisRp)
                    {
                        items.AddRange(jahisRp.JahisMedicine.Select(drug => new DataMartDrugInfoRev2Form.DrugItem
                        {
                            Name = drug.Medicine,
                            DrugType = drug.MedicineCodeType,
                            Code = drug.MedicineCode,
                        }));
                    }
                }
            }

            // Modal and owned by this form. The using block disposes it once it closes.
            using (var dialog = new DataMartDrugInfoRev2Form(items.ToArray()))
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reaches InternalAllocationAsync only for a click on the button column of a bound row.
        /// </summary>
        private async void HistoryDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.IsNothing(sender))
            {
                return;
            }

            var dgv = (DataGridView)sender;

            // RowIndex is used before the column check, so a click on a header cell, whose
            // RowIndex is -1, depends on IsNothing rejecting it first.
            if (!(dgv.Rows[e.RowIndex].DataBoundItem is History current))
            {
                return;
            }

            // Only the AllocateButton column starts an edit; clicks on the check box column just
            // toggle Select through the binding.
            if (Dgv.ColumnName(dgv, e) != nameof(AllocateButton))
            {
                return;
            }

            try
            {
                // Any exception from the dialog, the save or the reload shows only its message
                // text and is not logged.
                await InternalAllocationAsync(current);
            }
            catch (Exception ex)
            {
                ShowErrorDialog(ex.Message);
            }
        }

        /// <summary>
        /// Opens the condition editor seeded from the row's stored Condition. On OK it saves the
        /// condition and then reloads the list.
        /// </summary>
        private async Task InternalAllocationAsync(History history)
        {
            // Set before the dialog opens, so even a cancelled edit reports a change to the
            // caller.
            IsChanged = true;

            // Copies both ends' kinds and dates from the server condition, so an Infinity end
            // keeps its stored date in the editor.
            var viewModel = new JahisLiteRegisterForm.JahisLiteEditAllocationConditionViewModel
            {
                IsAllocation = history.Condition.ExpireAllocation,
                FromDate = history.Condition.From.ExpireDate,
                FromKind = history.Condition.From.ExpireAllocationKind,
                ToDate = history.Condition.To.ExpireDate,
                ToKind = history.Condition.To.ExpireAllocationKind,
                AllocationRowNo = history.JahisLiteAllocationRowNo,
            };
            // Old allocations are not released from this screen; the release date is left at
            // yesterday, the editor's default.
            var conditionAllocationViewModel = new ExpireAllocationEditorViewModel(
                default, string.Empty,
                condition: viewModel,
                isOldDeallocate: false,
                deallocateExpireToDate: DateTime.Today.AddDays(-1));
            // The dialog is shown without the old-release and quantity parts, and in edit mode
            // rather than creation mode.
            using (var dialog = new ExpireAllocationSettingsForm(
                conditionAllocationViewModel,
                visibleOldDeallocation: false,
                visibleQuantity: false,
                isNew: false))
            {
                // Cancel or closing the dialog returns without any request, and IsChanged stays
                // true.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            // The dialog edits conditionAllocationViewModel in place, so its values are read only
            // after the dialog closed with OK.
            var param = new JahisLiteSaveAllocationRestInDto
            {
                JahisInfoRowNo = history.JahisInfoRowNo,
                AllocationRowNo = history.JahisLiteAllocationRowNo,
                Condition = new JahisLiteCondition
                {
                    ExpireAllocation = conditionAllocationViewModel.IsAllocation,
                    From = new JahisLiteExpireAllocation(
                        conditionAllocationViewModel.FromKind,
                        conditionAllocationViewModel.FromDate),
                    To = new JahisLiteExpireAllocation(
                        conditionAllocationViewModel.ToKind,
                        conditionAllocationViewModel.ToDate),
                },
            };
            // The save carries both row numbers, so the server updates this one allocation of this
            // one record.
            var r = await _repository.SaveAllocationAsync(_facilityId, _model.CalledResidentRowNo, param, CancellationToken.None);
            // A failed status is reported by the repository behaviour, and the list is left as it
            // was.
            if (!r.IsSuccessfulStatusCode)
            {
                return;
            }

            // ビジネス上のエラーの場合は、メッセージを表示して、リロードはしない。
            if (!r.Result.IsSuccess)
            {
                ShowErrorDialog(r.Result.Message);
                return;
            }

            // The reload builds new History objects, so check marks and the current position reset
            // after a save.
            await ReFleshAsync();
        }

        /// <summary>
        /// Deletes the checked rows after a confirmation, then reloads the list so the grid matches
        /// the server.
        /// </summary>
        private async void RemoveButton_Click(object sender, EventArgs e)
        {
            // After RebindHistory the data source is the filtered History[] array, so only rows
            // visible under the current filter can be deleted, even if hidden rows were checked.
            if (!(historyBindingSource.DataSource is History[] allHistories))
            {
                return;
            }

            // Example: five visible rows with two checked give two delete requests.
            var histories = allHistories.Where(x => x.Select).ToArray();
            if (!histories.Any())
            {
                return;
            }

            // 確認ダイアログ
            if (MsgBox.ConfirmIsCancel(this, MessageResource.RemoveConfirm, "確認"))
            {
                // Cancelling the confirmation leaves IsChanged and every check mark untouched.
                return;
            }

            try
            {
                // Locks the form while the deletions and the reload run, so no second action can
                // start.
                VisibleToProgressLock();

                IsChanged = true;

                // IsChanged is set before any deletion, so callers see a change even if the first
                // request fails.
                await InternalRemoveAsync(histories);

                // Reloads even when a deletion failed, because InternalRemoveAsync does not check
                // replies; the grid then shows whatever the server still holds.
                await ReFleshAsync();
            }
            catch (Exception ex)
            {
                // If a request throws, the reload is skipped and only the exception message is
                // shown.
                ShowErrorDialog(ex.Message);
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// Deletions are sent one at a time and their results are not checked; a failed request
        /// does not stop the remaining ones, and a thrown exception leaves the rest unsent.
        /// </summary>
        private async Task InternalRemoveAsync(History[] histories)
        {
            // ひとまず順番に削除
            foreach (var h in histories)
            {
                // Carries both row numbers, so each request removes a single allocation of a
                // record.
                var param = new JahisLiteRemoveRestInDto
                {
                    JahisInfoRowNo = h.JahisInfoRowNo,
                    AllocationRowNo = h.JahisLiteAllocationRowNo,
                };
                // Awaited one at a time, so the requests go out in the grid's order.
                await _repository.RemoveAsync(_facilityId, _model.CalledResidentRowNo, param, CancellationToken.None);
            }
        }

        /// <summary>
        /// The binding sources were created with components, so disposing components also disposes
        /// them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out two halves: the list on the left and the record viewer on the right, with the
        /// close button below them. The filter buttons sit above the grid, and the delete button
        /// sits below it. All handlers are wired here: grid clicks and formatting, PositionChanged,
        /// both radio buttons, the four buttons, Load and Shown. The "all" radio button starts
        /// checked, so the first rebind uses the All mask.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(JahisLiteHistoriesForm));
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            var dataGridViewCellStyle7 = new DataGridViewCellStyle();
            leftBaseTableLayout = new TableLayoutPanel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            closeButton = new ucCommandButton();
            tableLayoutPanel2 = new TableLayoutPanel();
            historyHeader = new Label();
            historyDataGridView = new DataGridView();
            historyBindingSource = new BindingSource(components);
            tableLayoutPanel1 = new TableLayoutPanel();
            historyFilterFlowLayoutPanel = new FlowLayoutPanel();
            historyFilterIsAliveOrBeforeFromRadioButton = new RadioButton();
            historyFilterIsAllRadioButton = new RadioButton();
            flowLayoutPanel2 = new FlowLayoutPanel();
            RemoveButton = new ucCommandButton();
            rightBaseTableLayout = new TableLayoutPanel();
            bookViewerHeaderLabel = new Label();
            allocationSummaryLabel = new Label();
            ReportPanel = new Panel();
            DataMartInfoButton = new ucCommandButton();
            ReportButton = new ucCommandButton();
            bindingSource = new BindingSource(components);
            bookViewer = new JahisLiteBookViewerControl();
            SelectColumn = new DataGridViewCheckBoxColumn();
            jahisInfoRowNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            jahisLiteAllocationRowNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            FromDate = new DataGridViewTextBoxColumn();
            ToDate = new DataGridViewTextBoxColumn();
            registeredDateTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            registerTypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            registerTypeForDisplayDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            todayStateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            todayStateForDisplayDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            AllocateButton = new DataGridViewButtonColumn();
            Empty = new DataGridViewTextBoxColumn();
            leftBaseTableLayout.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)historyDataGridView).BeginInit();
            ((ISupportInitialize)historyBindingSource).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            historyFilterFlowLayoutPanel.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            rightBaseTableLayout.SuspendLayout();
            ReportPanel.SuspendLayout();
            ((ISupportInitialize)bindingSource).BeginInit();
            SuspendLayout();
            // 
            // leftBaseTableLayout
            // 
            leftBaseTableLayout.ColumnCount = 2;
            leftBaseTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            leftBaseTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            leftBaseTableLayout.Controls.Add(flowLayoutPanel1, 1, 1);
            leftBaseTableLayout.Controls.Add(tableLayoutPanel2, 0, 0);
            leftBaseTableLayout.Controls.Add(rightBaseTableLayout, 1, 0);
            leftBaseTableLayout.Dock = DockStyle.Fill;
            leftBaseTableLayout.Location = new Point(0, 0);
            leftBaseTableLayout.Name = "leftBaseTableLayout";
            leftBaseTableLayout.RowCount = 2;
            leftBaseTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            leftBaseTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 53F));
            leftBaseTableLayout.Size = new Size(1284, 609);
            leftBaseTableLayout.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(closeButton);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanel1.Location = new Point(642, 556);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(642, 53);
            flowLayoutPanel1.TabIndex = 0;
            // 
            // closeButton
            // 
            closeButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("closeButton.ActiveBackgroundImage");
            closeButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            closeButton.BackgroundImage = (Image)resources.GetObject("closeButton.BackgroundImage");
            closeButton.BackgroundImageLayout = ImageLayout.Stretch;
            closeButton.CustomIcon = ucCommandButton.IconType.None;
            closeButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("closeButton.DefaultBackgroundImage");
            closeButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("closeButton.DisabledBackgroundImage");
            closeButton.FlatAppearance.BorderSize = 0;
            closeButton.FlatStyle = FlatStyle.Flat;
            closeButton.Font = Settings.Default.JahisButtonFont;
            closeButton.ForeColor = Color.Black;
            closeButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("closeButton.HoverBackgtroundImage");
            closeButton.ImageAlign = ContentAlignment.MiddleLeft;
            closeButton.ImagePerSize = 0.5F;
            closeButton.Location = new Point(512, 3);
            closeButton.Margin = new Padding(3, 3, 10, 3);
            closeButton.Name = "closeButton";
            closeButton.Size = Settings.Default.ButtonSize;
            closeButton.TabIndex = 0;
            closeButton.Text = "閉じる";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler(CloseButton_Click);
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(historyHeader, 0, 0);
            tableLayoutPanel2.Controls.Add(historyDataGridView, 0, 2);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel1, 0, 1);
            tableLayoutPanel2.Controls.Add(flowLayoutPanel2, 0, 3);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 62F));
            tableLayoutPanel2.Size = new Size(642, 556);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // historyHeader
            // 
            historyHeader.AutoSize = true;
            historyHeader.BackColor = Settings.Default.JahisRegisteredSectionHeaderBackgroundColor;
            historyHeader.BorderStyle = BorderStyle.FixedSingle;
            historyHeader.Dock = DockStyle.Fill;
            historyHeader.Font = Settings.Default.JahisRegisteredSectionHeaderFont;
            historyHeader.ForeColor = Settings.Default.JahisRegisteredSectionHeaderForeColor;
            historyHeader.Location = new Point(0, 0);
            historyHeader.Margin = new Padding(0);
            historyHeader.Name = "historyHeader";
            historyHeader.Size = new Size(642, 40);
            historyHeader.TabIndex = 0;
            historyHeader.Text = "薬情登録一覧";
            historyHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // historyDataGridView
            // 
            historyDataGridView.AllowUserToAddRows = false;
            historyDataGridView.AllowUserToDeleteRows = false;
            historyDataGridView.AllowUserToResizeColumns = false;
            historyDataGridView.AllowUserToResizeRows = false;
            historyDataGridView.AutoGenerateColumns = false;
            historyDataGridView.BackgroundColor = Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            historyDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            historyDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            historyDataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                SelectColumn,
                jahisInfoRowNoDataGridViewTextBoxColumn,
                jahisLiteAllocationRowNoDataGridViewTextBoxColumn,
                FromDate,
                ToDate,
                registeredDateTimeDataGridViewTextBoxColumn,
                registerTypeDataGridViewTextBoxColumn,
                registerTypeForDisplayDataGridViewTextBoxColumn,
                todayStateDataGridViewTextBoxColumn,
                todayStateForDisplayDataGridViewTextBoxColumn,
                AllocateButton,
                Empty,
            });
            historyDataGridView.DataSource = historyBindingSource;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            historyDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            historyDataGridView.Dock = DockStyle.Fill;
            historyDataGridView.Location = new Point(0, 72);
            historyDataGridView.Margin = new Padding(0);
            historyDataGridView.MultiSelect = false;
            historyDataGridView.Name = "historyDataGridView";
            historyDataGridView.RowHeadersVisible = false;
            historyDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            historyDataGridView.RowTemplate.Height = 21;
            historyDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            historyDataGridView.Size = new Size(642, 422);
            historyDataGridView.TabIndex = 1;
            historyDataGridView.CellContentClick += new DataGridViewCellEventHandler(HistoryDataGridView_CellContentClick);
            historyDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(HistoryDataGridView_CellFormatting);
            // 
            // historyBindingSource
            // 
            historyBindingSource.AllowNew = false;
            historyBindingSource.DataSource = typeof(History);
            historyBindingSource.PositionChanged += new EventHandler(HistoryBindingSource_PositionChanged);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.05296F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 76.94704F));
            tableLayoutPanel1.Controls.Add(historyFilterFlowLayoutPanel, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 40);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(642, 32);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // historyFilterFlowLayoutPanel
            // 
            historyFilterFlowLayoutPanel.Controls.Add(historyFilterIsAliveOrBeforeFromRadioButton);
            historyFilterFlowLayoutPanel.Controls.Add(historyFilterIsAllRadioButton);
            historyFilterFlowLayoutPanel.Dock = DockStyle.Fill;
            historyFilterFlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            historyFilterFlowLayoutPanel.Location = new Point(147, 0);
            historyFilterFlowLayoutPanel.Margin = new Padding(0);
            historyFilterFlowLayoutPanel.Name = "historyFilterFlowLayoutPanel";
            historyFilterFlowLayoutPanel.Padding = new Padding(0, 5, 5, 0);
            historyFilterFlowLayoutPanel.Size = new Size(495, 32);
            historyFilterFlowLayoutPanel.TabIndex = 1;
            // 
            // historyFilterIsAliveOrBeforeFromRadioButton
            // 
            historyFilterIsAliveOrBeforeFromRadioButton.Appearance = Appearance.Button;
            historyFilterIsAliveOrBeforeFromRadioButton.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            historyFilterIsAliveOrBeforeFromRadioButton.Location = new Point(360, 6);
            historyFilterIsAliveOrBeforeFromRadioButton.Margin = new Padding(1);
            historyFilterIsAliveOrBeforeFromRadioButton.Name = "historyFilterIsAliveOrBeforeFromRadioButton";
            historyFilterIsAliveOrBeforeFromRadioButton.Size = new Size(129, 25);
            historyFilterIsAliveOrBeforeFromRadioButton.TabIndex = 22;
            historyFilterIsAliveOrBeforeFromRadioButton.Text = "有効な状態のみ";
            historyFilterIsAliveOrBeforeFromRadioButton.TextAlign = ContentAlignment.MiddleCenter;
            historyFilterIsAliveOrBeforeFromRadioButton.UseVisualStyleBackColor = true;
            historyFilterIsAliveOrBeforeFromRadioButton.CheckedChanged += new EventHandler(FilteringRadioButton_CheckedChanged);
            // 
            // historyFilterIsAllRadioButton
            // 
            historyFilterIsAllRadioButton.Appearance = Appearance.Button;
            historyFilterIsAllRadioButton.Checked = true;
            historyFilterIsAllRadioButton.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            historyFilterIsAllRadioButton.Location = new Point(229, 6);
            historyFilterIsAllRadioButton.Margin = new Padding(1);
            historyFilterIsAllRadioButton.Name = "historyFilterIsAllRadioButton";
            historyFilterIsAllRadioButton.Size = new Size(129, 25);
            historyFilterIsAllRadioButton.TabIndex = 21;
            historyFilterIsAllRadioButton.TabStop = true;
            historyFilterIsAllRadioButton.Text = "全て表示";
            historyFilterIsAllRadioButton.TextAlign = ContentAlignment.MiddleCenter;
            historyFilterIsAllRadioButton.UseVisualStyleBackColor = true;
            historyFilterIsAllRadioButton.CheckedChanged += new EventHandler(FilteringRadioButton_CheckedChanged);
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Controls.Add(RemoveButton);
            flowLayoutPanel2.Dock = DockStyle.Fill;
            flowLayoutPanel2.Location = new Point(0, 494);
            flowLayoutPanel2.Margin = new Padding(0);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new Size(642, 62);
            flowLayoutPanel2.TabIndex = 3;
            // 
            // RemoveButton
            // 
            RemoveButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("RemoveButton.ActiveBackgroundImage");
            RemoveButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Red;
            RemoveButton.BackgroundImage = (Image)resources.GetObject("RemoveButton.BackgroundImage");
            RemoveButton.BackgroundImageLayout = ImageLayout.Stretch;
            RemoveButton.CustomIcon = ucCommandButton.IconType.None;
            RemoveButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("RemoveButton.DefaultBackgroundImage");
            RemoveButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("RemoveButton.DisabledBackgroundImage");
            RemoveButton.FlatAppearance.BorderSize = 0;
            RemoveButton.FlatStyle = FlatStyle.Flat;
            RemoveButton.Font = Settings.Default.JahisButtonFont;
            RemoveButton.ForeColor = Color.White;
            RemoveButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("RemoveButton.HoverBackgtroundImage");
            RemoveButton.ImageAlign = ContentAlignment.MiddleLeft;
            RemoveButton.ImagePerSize = 0.5F;
            RemoveButton.Location = new Point(3, 3);
            RemoveButton.Margin = new Padding(3, 3, 10, 3);
            RemoveButton.Name = "RemoveButton";
            RemoveButton.Size = Settings.Default.ButtonSize;
            RemoveButton.TabIndex = 2;
            RemoveButton.Text = "削除";
            RemoveButton.UseVisualStyleBackColor = true;
            RemoveButton.Click += new EventHandler(RemoveButton_Click);
            // 
            // rightBaseTableLayout
            // 
            rightBaseTableLayout.ColumnCount = 1;
            rightBaseTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            rightBaseTableLayout.Controls.Add(bookViewerHeaderLabel, 0, 0);
            rightBaseTableLayout.Controls.Add(allocationSummaryLabel, 0, 1);
            rightBaseTableLayout.Controls.Add(bookViewer, 0, 2);
            rightBaseTableLayout.Controls.Add(ReportPanel, 0, 3);
            rightBaseTableLayout.Dock = DockStyle.Fill;
            rightBaseTableLayout.Location = new Point(642, 0);
            rightBaseTableLayout.Margin = new Padding(0);
            rightBaseTableLayout.Name = "rightBaseTableLayout";
            rightBaseTableLayout.RowCount = 4;
            rightBaseTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            rightBaseTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            rightBaseTableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            rightBaseTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 62F));
            rightBaseTableLayout.Size = new Size(642, 556);
            rightBaseTableLayout.TabIndex = 2;
            // 
            // bookViewerHeaderLabel
            // 
            bookViewerHeaderLabel.AutoSize = true;
            bookViewerHeaderLabel.BackColor = Settings.Default.JahisRegisteredSectionHeaderBackgroundColor;
            bookViewerHeaderLabel.BorderStyle = BorderStyle.FixedSingle;
            bookViewerHeaderLabel.Dock = DockStyle.Fill;
            bookViewerHeaderLabel.Font = Settings.Default.JahisRegisteredSectionHeaderFont;
            bookViewerHeaderLabel.ForeColor = Settings.Default.JahisRegisteredSectionHeaderForeColor;
            bookViewerHeaderLabel.Location = new Point(0, 0);
            bookViewerHeaderLabel.Margin = new Padding(0);
            bookViewerHeaderLabel.Name = "bookViewerHeaderLabel";
            bookViewerHeaderLabel.Size = new Size(642, 40);
            bookViewerHeaderLabel.TabIndex = 1;
            bookViewerHeaderLabel.Text = "薬情報";
            bookViewerHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // allocationSummaryLabel
            // 
            allocationSummaryLabel.BorderStyle = BorderStyle.FixedSingle;
            allocationSummaryLabel.Dock = DockStyle.Fill;
            allocationSummaryLabel.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            allocationSummaryLabel.ForeColor = Color.Red;
            allocationSummaryLabel.Location = new Point(0, 40);
            allocationSummaryLabel.Margin = new Padding(0);
            allocationSummaryLabel.Name = "allocationSummaryLabel";
            allocationSummaryLabel.Size = new Size(642, 32);
            allocationSummaryLabel.TabIndex = 0;
            allocationSummaryLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ReportPanel
            // 
            ReportPanel.Controls.Add(DataMartInfoButton);
            ReportPanel.Controls.Add(ReportButton);
            ReportPanel.Dock = DockStyle.Fill;
            ReportPanel.Location = new Point(3, 497);
            ReportPanel.Name = "ReportPanel";
            ReportPanel.Size = new Size(636, 56);
            ReportPanel.TabIndex = 3;
            // 
            // DataMartInfoButton
            // 
            DataMartInfoButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("DataMartInfoButton.ActiveBackgroundImage");
            DataMartInfoButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            DataMartInfoButton.BackgroundImage = (Image)resources.GetObject("DataMartInfoButton.BackgroundImage");
            DataMartInfoButton.BackgroundImageLayout = ImageLayout.Stretch;
            DataMartInfoButton.CustomIcon = ucCommandButton.IconType.None;
            DataMartInfoButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("DataMartInfoButton.DefaultBackgroundImage");
            DataMartInfoButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("DataMartInfoButton.DisabledBackgroundImage");
            DataMartInfoButton.FlatAppearance.BorderSize = 0;
            DataMartInfoButton.FlatStyle = FlatStyle.Flat;
            DataMartInfoButton.Font = Settings.Default.JahisButtonFont;
            DataMartInfoButton.ForeColor = Color.White;
            DataMartInfoButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("DataMartInfoButton.HoverBackgtroundImage");
            DataMartInfoButton.ImageAlign = ContentAlignment.MiddleLeft;
            DataMartInfoButton.ImagePerSize = 0.5F;
            DataMartInfoButton.Location = new Point(1, 1);
            DataMartInfoButton.Margin = new Padding(1);
            DataMartInfoButton.Name = "DataMartInfoButton";
            DataMartInfoButton.Size = new Size(117, 42);
            DataMartInfoButton.TabIndex = 4;
            DataMartInfoButton.Text = "薬情報";
            DataMartInfoButton.UseVisualStyleBackColor = true;
            DataMartInfoButton.Click += new EventHandler(DataMartInfoButton_Click);
            // 
            // ReportButton
            // 
            ReportButton.ActiveBackgroundImage = (Bitmap)resources.GetObject("ReportButton.ActiveBackgroundImage");
            ReportButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Green;
            ReportButton.BackgroundImage = (Image)resources.GetObject("ReportButton.BackgroundImage");
            ReportButton.BackgroundImageLayout = ImageLayout.Stretch;
            ReportButton.CustomIcon = ucCommandButton.IconType.None;
            ReportButton.DefaultBackgroundImage = (Bitmap)resources.GetObject("ReportButton.DefaultBackgroundImage");
            ReportButton.DisabledBackgroundImage = (Bitmap)resources.GetObject("ReportButton.DisabledBackgroundImage");
            ReportButton.FlatAppearance.BorderSize = 0;
            ReportButton.FlatStyle = FlatStyle.Flat;
            ReportButton.Font = Settings.Default.JahisButtonFont;
            ReportButton.ForeColor = Color.White;
            ReportButton.HoverBackgtroundImage = (Bitmap)resources.GetObject("ReportButton.HoverBackgtroundImage");
            ReportButton.ImageAlign = ContentAlignment.MiddleLeft;
            ReportButton.ImagePerSize = 0.5F;
            ReportButton.Location = new Point(120, 1);
            ReportButton.Margin = new Padding(1);
            ReportButton.Name = "ReportButton";
            ReportButton.Size = new Size(117, 42);
            ReportButton.TabIndex = 3;
            ReportButton.Text = "PDF出力";
            ReportButton.UseVisualStyleBackColor = true;
            ReportButton.Click += new EventHandler(ReportButton_Click);
            // 
            // bindingSource
            // 
            bindingSource.AllowNew = false;
            bindingSource.DataSource = typeof(JahisLiteHistoriesFormViewModel);
            // 
            // bookViewer
            // 
            bookViewer.BackColor = Color.White;
            bookViewer.Dock = DockStyle.Fill;
            bookViewer.Location = new Point(0, 72);
            bookViewer.Margin = new Padding(0);
            bookViewer.Name = "bookViewer";
            bookViewer.Size = new Size(642, 422);
            bookViewer.TabIndex = 2;
            // 
            // SelectColumn
            // 
            SelectColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            SelectColumn.DataPropertyName = "Select";
            SelectColumn.HeaderText = "選択";
            SelectColumn.MinimumWidth = 60;
            SelectColumn.Name = "SelectColumn";
            SelectColumn.Width = 60;
            // 
            // jahisInfoRowNoDataGridViewTextBoxColumn
            // 
            jahisInfoRowNoDataGridViewTextBoxColumn.DataPropertyName = "JahisInfoRowNo";
            jahisInfoRowNoDataGridViewTextBoxColumn.HeaderText = "JahisInfoRowNo";
            jahisInfoRowNoDataGridViewTextBoxColumn.Name = "jahisInfoRowNoDataGridViewTextBoxColumn";
            jahisInfoRowNoDataGridViewTextBoxColumn.ReadOnly = true;
            jahisInfoRowNoDataGridViewTextBoxColumn.Visible = false;
            // 
            // jahisLiteAllocationRowNoDataGridViewTextBoxColumn
            // 
            jahisLiteAllocationRowNoDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            jahisLiteAllocationRowNoDataGridViewTextBoxColumn.DataPropertyName = "JahisLiteAllocationRowNo";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            jahisLiteAllocationRowNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            jahisLiteAllocationRowNoDataGridViewTextBoxColumn.HeaderText = "管理番号";
            jahisLiteAllocationRowNoDataGridViewTextBoxColumn.MinimumWidth = 80;
            jahisLiteAllocationRowNoDataGridViewTextBoxColumn.Name = "jahisLiteAllocationRowNoDataGridViewTextBoxColumn";
            jahisLiteAllocationRowNoDataGridViewTextBoxColumn.ReadOnly = true;
            jahisLiteAllocationRowNoDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            jahisLiteAllocationRowNoDataGridViewTextBoxColumn.Width = 80;
            // 
            // FromDate
            // 
            FromDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            FromDate.DataPropertyName = "FromDate";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            FromDate.DefaultCellStyle = dataGridViewCellStyle4;
            FromDate.HeaderText = "開始日";
            FromDate.MinimumWidth = 95;
            FromDate.Name = "FromDate";
            FromDate.ReadOnly = true;
            FromDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            FromDate.Width = 95;
            // 
            // ToDate
            // 
            ToDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            ToDate.DataPropertyName = "ToDate";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ToDate.DefaultCellStyle = dataGridViewCellStyle5;
            ToDate.HeaderText = "終了日";
            ToDate.MinimumWidth = 95;
            ToDate.Name = "ToDate";
            ToDate.ReadOnly = true;
            ToDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            ToDate.Width = 95;
            // 
            // registeredDateTimeDataGridViewTextBoxColumn
            // 
            registeredDateTimeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            registeredDateTimeDataGridViewTextBoxColumn.DataPropertyName = "RegisteredDateTime";
            dataGridViewCellStyle6.Format = "F";
            dataGridViewCellStyle6.NullValue = null;
            registeredDateTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            registeredDateTimeDataGridViewTextBoxColumn.FillWeight = 200F;
            registeredDateTimeDataGridViewTextBoxColumn.HeaderText = "登録日時";
            registeredDateTimeDataGridViewTextBoxColumn.MinimumWidth = 180;
            registeredDateTimeDataGridViewTextBoxColumn.Name = "registeredDateTimeDataGridViewTextBoxColumn";
            registeredDateTimeDataGridViewTextBoxColumn.ReadOnly = true;
            registeredDateTimeDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            registeredDateTimeDataGridViewTextBoxColumn.Visible = false;
            registeredDateTimeDataGridViewTextBoxColumn.Width = 180;
            // 
            // registerTypeDataGridViewTextBoxColumn
            // 
            registerTypeDataGridViewTextBoxColumn.DataPropertyName = "RegisterType";
            registerTypeDataGridViewTextBoxColumn.HeaderText = "RegisterType";
            registerTypeDataGridViewTextBoxColumn.Name = "registerTypeDataGridViewTextBoxColumn";
            registerTypeDataGridViewTextBoxColumn.ReadOnly = true;
            registerTypeDataGridViewTextBoxColumn.Visible = false;
            // 
            // registerTypeForDisplayDataGridViewTextBoxColumn
            // 
            registerTypeForDisplayDataGridViewTextBoxColumn.DataPropertyName = "RegisterTypeForDisplay";
            registerTypeForDisplayDataGridViewTextBoxColumn.FillWeight = 70F;
            registerTypeForDisplayDataGridViewTextBoxColumn.HeaderText = "登録種別";
            registerTypeForDisplayDataGridViewTextBoxColumn.Name = "registerTypeForDisplayDataGridViewTextBoxColumn";
            registerTypeForDisplayDataGridViewTextBoxColumn.ReadOnly = true;
            registerTypeForDisplayDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            registerTypeForDisplayDataGridViewTextBoxColumn.Visible = false;
            registerTypeForDisplayDataGridViewTextBoxColumn.Width = 70;
            // 
            // todayStateDataGridViewTextBoxColumn
            // 
            todayStateDataGridViewTextBoxColumn.DataPropertyName = "TodayState";
            todayStateDataGridViewTextBoxColumn.HeaderText = "TodayState";
            todayStateDataGridViewTextBoxColumn.Name = "todayStateDataGridViewTextBoxColumn";
            todayStateDataGridViewTextBoxColumn.ReadOnly = true;
            todayStateDataGridViewTextBoxColumn.Visible = false;
            // 
            // todayStateForDisplayDataGridViewTextBoxColumn
            // 
            todayStateForDisplayDataGridViewTextBoxColumn.DataPropertyName = "TodayStateForDisplay";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            todayStateForDisplayDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            todayStateForDisplayDataGridViewTextBoxColumn.HeaderText = "状態";
            todayStateForDisplayDataGridViewTextBoxColumn.Name = "todayStateForDisplayDataGridViewTextBoxColumn";
            todayStateForDisplayDataGridViewTextBoxColumn.ReadOnly = true;
            todayStateForDisplayDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // AllocateButton
            // 
            AllocateButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            AllocateButton.HeaderText = "割当設定";
            AllocateButton.Name = "AllocateButton";
            AllocateButton.ReadOnly = true;
            AllocateButton.Resizable = DataGridViewTriState.True;
            AllocateButton.Text = "設定";
            AllocateButton.ToolTipText = "設定";
            AllocateButton.UseColumnTextForButtonValue = true;
            AllocateButton.Width = 65;
            // 
            // Empty
            // 
            Empty.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Empty.HeaderText = "";
            Empty.Name = "Empty";
            Empty.ReadOnly = true;
            Empty.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // JahisLiteHistoriesForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1284, 609);
            Controls.Add(leftBaseTableLayout);
            Name = "JahisLiteHistoriesForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "薬情登録一覧";
            Load += new EventHandler(JahisLiteHistoriesForm_Load);
            Shown += new EventHandler(JahisLiteHistoriesForm_Shown);
            leftBaseTableLayout.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)historyDataGridView).EndInit();
            ((ISupportInitialize)historyBindingSource).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            historyFilterFlowLayoutPanel.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            rightBaseTableLayout.ResumeLayout(false);
            rightBaseTableLayout.PerformLayout();
            ReportPanel.ResumeLayout(false);
            ((ISupportInitialize)bindingSource).EndInit();
            ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #region Designer fields

        /// <summary>
        /// Owns both binding sources, which are built with it in InitializeComponent.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel leftBaseTableLayout;
        private FlowLayoutPanel flowLayoutPanel1;
        private ucCommandButton closeButton;
        private TableLayoutPanel tableLayoutPanel2;
        private Label historyHeader;
        /// <summary>
        /// Load sets its DataSource to the form's view model.
        /// </summary>
        private BindingSource bindingSource;
        /// <summary>
        /// Feeds the grid and raises the PositionChanged events that drive the detail pane.
        /// </summary>
        private BindingSource historyBindingSource;
        private FlowLayoutPanel historyFilterFlowLayoutPanel;
        private TableLayoutPanel rightBaseTableLayout;
        private Label bookViewerHeaderLabel;
        /// <summary>
        /// Filled by SetData for the current record and emptied by Clear in ClearBook and on
        /// errors.
        /// </summary>
        private JahisLiteBookViewerControl bookViewer;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label allocationSummaryLabel;
        /// <summary>
        /// When checked, HistoryFilterFlags uses BeforeFrom and Alived instead of All.
        /// </summary>
        private RadioButton historyFilterIsAliveOrBeforeFromRadioButton;
        private RadioButton historyFilterIsAllRadioButton;
        private Panel ReportPanel;
        private ucCommandButton ReportButton;
        private ucCommandButton DataMartInfoButton;
        private DataGridView historyDataGridView;
        private ucCommandButton RemoveButton;
        /// <summary>
        /// Its Name string is used in SetPermission to show or hide the check boxes.
        /// </summary>
        private DataGridViewCheckBoxColumn SelectColumn;
        private DataGridViewTextBoxColumn jahisInfoRowNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn jahisLiteAllocationRowNoDataGridViewTextBoxColumn;
        /// <summary>
        /// Inside the form, nameof(FromDate) in CellFormatting resolves to this field, whose Name
        /// matches the string.
        /// </summary>
        private DataGridViewTextBoxColumn FromDate;
        private DataGridViewTextBoxColumn ToDate;
        private DataGridViewTextBoxColumn registeredDateTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn registerTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn registerTypeForDisplayDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn todayStateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn todayStateForDisplayDataGridViewTextBoxColumn;
        /// <summary>
        /// Named in SetPermission by string and in HistoryDataGridView_CellContentClick by nameof,
        /// so the field name and the Name property must stay equal.
        /// </summary>
        private DataGridViewButtonColumn AllocateButton;
        /// <summary>
        /// Its Fill sizing takes up the grid's spare width after the auto-sized columns.
        /// </summary>
        private DataGridViewTextBoxColumn Empty;

        #endregion Designer fields
    }
}
