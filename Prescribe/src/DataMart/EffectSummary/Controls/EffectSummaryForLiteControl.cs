/*
 * Shows, in a grid, the residents whose recorded medications match a searched drug by YJ code,
 * fetched through IJahisLiteRepository, and lets the user narrow and order them with three radio
 * groups. A caller sets Repository, Log and View, then either calls Do to search at once, or calls
 * DoPool to store the search and ReFleshPoolAsync to run it later. The nested view model clears
 * its state, fetches, wraps each item in a row view model and holds the filter and sort choices,
 * which FilteredSummaries applies on every read. The control rebinds summaryBindingSource after
 * each search or radio change, and the grid's button column opens a resident's record history.
 */
using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.DataModels.Master;
using PrescribeCommon.Jahis.Lite.Models;
using PrescribeCommon.Jahis.Models;
using PrescribeCommon.MedicineDataMart.Models;
using Prescribe.Properties;
using Prescribe.JahisLite.View.History;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace Prescribe.DataMart.EffectSummary.Controls
{
    /// <summary>
    /// Owns one view model for its whole life. The three radio tables turn the checked button of
    /// each group into the enum values the view model filters and sorts by.
    /// </summary>
    public class EffectSummaryForLiteControl : UserControl
    {
        /// <summary>
        /// ViewModel
        /// </summary>
        private readonly EffectSummaryForLiteViewModel _viewModel = new EffectSummaryForLiteViewModel(new List<EffectSummaryForLiteSummaryViewModel>());

        /// <summary>
        /// 一旦溜めておく検索条件
        /// </summary>
        private SelectDrug _selectDrug;

        /// <summary>
        /// 薬検索を行ったという前提の情報
        /// </summary>
        private class SelectDrug
        {
            /// <summary>
            /// Holds the arguments of a deferred search until ReFleshPoolAsync runs it.
            /// </summary>
            public SelectDrug(ShortFacility facility, string yjCode, string drugName)
            {
                // The three values are stored without checks; a null facility only fails later,
                // when Do reads facility.FacilityId.
                Facility = facility;
                YjCode = yjCode;
                DrugName = drugName;
            }

            public ShortFacility Facility { get; }

            public string YjCode { get; }

            public string DrugName { get; }
        }

        /// <summary>
        /// Each entry pairs one button of the 薬効・効能 group with its filter, and
        /// ReFleshFilterSortInternal looks up the checked key. A new button in that group needs an
        /// entry here, or choosing it finds no checked key and the filter falls back to All.
        /// </summary>
        private readonly IDictionary<RadioButton, EffectFilter> _effectFilterTable;

        /// <summary>
        /// Pairs the 割当状態 buttons with their filters; a checked button missing from this table
        /// leads to All.
        /// </summary>
        private readonly IDictionary<RadioButton, AllocationFilter> _allocationFilerTable;

        /// <summary>
        /// Pairs the six sort buttons with their conditions; a checked button missing from this
        /// table leads to NamePhoneticAsc.
        /// </summary>
        private readonly IDictionary<RadioButton, SortCondition> _sortConditionsTable;

        /// <summary>
        /// 画面コンストラクタ
        /// </summary>
        public EffectSummaryForLiteControl()
        {
            // Controls must exist before the tables, defaults and bindings below refer to them, so
            // this call stays first.
            InitializeComponent();

            Common.DataGridViewHelper.SetRowHeight(grid, 30);

            // 実画像の設定入れないと画像なしのセルがわからなくなるのでこれ
            ((DataGridViewImageColumn)grid.Columns["isSameMedicineDataGridViewCheckBoxColumn"]).DefaultCellStyle.NullValue = null;

            ((DataGridViewImageColumn)grid.Columns["hasEffectDataGridViewCheckBoxColumn"]).DefaultCellStyle.NullValue = null;

            ((DataGridViewImageColumn)grid.Columns["hasEfficacyDataGridViewCheckBoxColumn"]).DefaultCellStyle.NullValue = null;

            // The tables are built after InitializeComponent because the buttons they key on are
            // created there; built earlier, each key would be null and the Dictionary initializer
            // would throw.
            _effectFilterTable = new Dictionary<RadioButton, EffectFilter>()
            {
                {effectAllRadioButton,EffectFilter.All },
                {effectOnlyRadioButton,EffectFilter.Effect },
                {substancesRadioButton,EffectFilter.Effecacy },
                {medicineOnlyRadioButton,EffectFilter.SameMedicine },
            };
            // Each group lives in its own FlowLayoutPanel, and a RadioButton unchecks only its
            // siblings in the same container, so checking a default below clears the designer's
            // default in that group alone.
            _allocationFilerTable = new Dictionary<RadioButton, AllocationFilter>()
            {
                {allocationAllRaditButton,AllocationFilter.All },
                {allocationAlivedRadioButton,AllocationFilter.Alive },
                {allocationDisabledRadioButton,AllocationFilter.Dead },
            };
            _sortConditionsTable = new Dictionary<RadioButton, SortCondition>()
            {
                {fullNameAscRadioButton,SortCondition.NamePhoneticAsc },
                {fullNameDescRadioButton,SortCondition.NamePhoneticDesc },
                {roomNumberAscRadioButton,SortCondition.RoomAsc },
                {roomNumberDescRadioButton,SortCondition.RoomDesc },
                {medicineAscRadioButton,SortCondition.MedicationNameAsc },
                {medicineDescRadioButton,SortCondition.MedicationNameDesc },
            };

            // 同じ薬で検索が基本

            medicineOnlyRadioButton.Checked = true;

            // 割当状態は有効なものが基本

            allocationAlivedRadioButton.Checked = true;

            // バインディング制御。
            bindingSource.DataSource = _viewModel;
            // The grid starts on an empty filtered list. The default checks made above are not
            // applied yet: SummaryCount is 0, so the CheckedChanged handlers return early, and the
            // view model keeps its own defaults until the first Do runs ReFleshFilterSortInternal.
            summaryBindingSource.DataSource = _viewModel.FilteredSummaries;
            // Mono binds the labels only when a binding context reaches them, and this control
            // makes its own only when first asked for one; it is made here.
            BindingContext = new BindingContext();
        }

        /// <summary>
        /// Webリポジトリ
        /// </summary>
        public IJahisLiteRepository Repository
        {
            // Passed straight to the view model. ExecuteSearch calls it directly, so it must be
            // set before Do or ReFleshPoolAsync runs a search.
            get => _viewModel.Repository;
            set => _viewModel.Repository = value;
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public LogOutput Log
        {
            // Every use in this control goes through ?., so leaving Log null only skips exception
            // logging.
            get => _viewModel.Log;
            set => _viewModel.Log = value;
        }

        /// <summary>
        /// Used for the progress indicator during a search and for error dialogs. The search
        /// reaches it through ?., while the two error paths here call ShowErrorDialog on it
        /// directly.
        /// </summary>
        public Common.IView View
        {
            get => _viewModel.View;
            set => _viewModel.View = value;
        }

        /// <summary>
        /// データ量的にすぐに画面反映すると重いので、別途引数から自分で呼び出しを行う処理に変更
        /// </summary>
        /// <param name="facility">施設</param>
        /// <param name="yjCode">YJコード</param>
        /// <param name="medicineName">製品名</param>
        public async Task Do(ShortFacility facility, string yjCode, string medicineName)
        {
            // Clearing the pool here means a pooled search runs at most once. ReFleshPoolAsync
            // calls this method, so its own pool is consumed by that call.
            _selectDrug = null;

            // ExecuteSearch clears the previous results before fetching, so a failed status or a
            // thrown exception leaves the control empty. An exception from the repository is not
            // caught here and reaches the caller of Do.
            await _viewModel.ExecuteSearch(facility.FacilityId, facility.AreaCode, facility.FacilityCode, yjCode, medicineName);

            bindingSource.DataSource = _viewModel;
            // Mono's BindingSource passes no PropertyChanged of the same view model on to the
            // labels bound to it, so their values are read again.
            bindingSource.ResetBindings(false);
            // The unfiltered list is bound first, so the grid still has the new rows if the
            // filtering step below fails and reports an error.
            summaryBindingSource.DataSource = _viewModel.Summaries;

            // Results arrive unfiltered in Summaries. This step applies the radio selections and
            // rebinds the grid to FilteredSummaries.
            ReFleshFilterSortInternal();
        }

        /// <summary>
        /// Stores the search without running it, so the heavy load can wait until ReFleshPoolAsync
        /// is called. A later DoPool replaces an earlier one.
        /// </summary>
        public void DoPool(ShortFacility facility, string yjCode, string medicineName)
        {
            // Nothing is fetched or cleared here, so the grid keeps showing the previous results
            // until ReFleshPoolAsync runs.
            _selectDrug = new SelectDrug(facility, yjCode, medicineName);
        }

        /// <summary>
        /// Runs a search held by DoPool, if any.
        /// </summary>
        public async Task ReFleshPoolAsync()
        {
            // Nothing pooled, or the pool already used by Do or cleared by Clear: no search is
            // made.
            if (_selectDrug == null)
            {
                return;
            }

            await Do(_selectDrug.Facility, _selectDrug.YjCode, _selectDrug.DrugName);
        }

        /// <summary>
        /// Drops any pooled search and empties the results and request fields.
        /// </summary>
        public void Clear()
        {
            _selectDrug = null;

            _viewModel.ExecuteClear();

            // Binds the new empty Summaries directly, because an empty list needs no filtering.
            // The radio choices are left as they are and apply to the next search.
            summaryBindingSource.DataSource = _viewModel.Summaries;
        }

        /// <summary>
        /// 薬効・効能ラジオボタンが変更された場合
        /// </summary>
        private void CheckedChanged_EffectRadioButtons(object sender, EventArgs e)
        {
            // With no results there is nothing to filter. The current radio states are still read
            // by ReFleshFilterSortInternal after the next search, so a choice made while empty is
            // not lost.
            if (_viewModel.SummaryCount == 0)
            {
                return;
            }

            // A radio change raises CheckedChanged twice, once for the button losing the check and
            // once for the one gaining it. Only the checked one refreshes, so each change filters
            // once.
            if (!((RadioButton)sender).Checked)
            {
                return;
            }

            ReFleshFilterSortInternal();
        }

        /// <summary>
        /// 割当状態ラジオボタンが変更された場合
        /// </summary>
        private void CheckedChanged_AllocationRadioButtons(object sender, EventArgs e)
        {
            // Same two guards as the effect group: with no results there is nothing to filter, and
            // of the pair of CheckedChanged events only the newly checked button refreshes.
            if (_viewModel.SummaryCount == 0)
            {
                return;
            }

            if (!((RadioButton)sender).Checked)
            {
                return;
            }

            ReFleshFilterSortInternal();
        }

        /// <summary>
        /// ソートラジオボタンが変更された場合
        /// </summary>
        private void CheckedChanged_SortRadioButtons(object sender, EventArgs e)
        {
            // The sort group uses the same guards, so a sort chosen while the list is empty is
            // picked up after the next search.
            if (_viewModel.SummaryCount == 0)
            {
                return;
            }

            if (!((RadioButton)sender).Checked)
            {
                return;
            }

            ReFleshFilterSortInternal();
        }

        /// <summary>
        /// 画面リフレッシュ処理
        /// </summary>
        private void ReFleshFilterSortInternal()
        {
            // The current state of all three groups is read, not only the group that changed, so
            // the grid reflects every group's checked button at once.
            try
            {

                // どれか一個が常時有効になっているはず

                var filter = _effectFilterTable.SingleOrDefault(x => x.Key.Checked);
                var condition1 = _allocationFilerTable.SingleOrDefault(x => x.Key.Checked);
                var condition2 = _sortConditionsTable.SingleOrDefault(x => x.Key.Checked);

                // SingleOrDefault on an empty match yields a default pair, so a group with no
                // checked button falls back to its first enum member (All, or NamePhoneticAsc).
                // More than one checked button in a group throws and is reported by the catch
                // below.
                _viewModel.ExecuteChangeFilter(filter.Value, condition1.Value, condition2.Value);

                // Worked case: with 10 summaries, 4 of them with IsSameMedicine, and 3 of those
                // Alived or BeforeFrom, checking 同じ薬 and 有効 binds a list of those 3 rows, ordered
                // by the chosen sort.
                summaryBindingSource.DataSource = _viewModel.FilteredSummaries;
            }
            catch (Exception exception)
            {
                Log?.WriteException(exception, MethodBase.GetCurrentMethod(), false);

                // If ExecuteChangeFilter or building the filtered list throws, the grid keeps the
                // list it had before this call.
                View.ShowErrorDialog("フィルタリング処理に失敗しました。");
            }
        }

        /// <summary>
        /// Opens the record history for the clicked row's resident when a cell of the 手帳 button
        /// column is clicked.
        /// </summary>
        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row report row index -1. Only real cells go on.
            if (!Common.DataGridViewHelper.HasCell(grid, e.ColumnIndex, e.RowIndex))
            {
                return;
            }

            // Only the button column opens the record history. Other columns are ignored.
            if (grid.Columns[e.ColumnIndex].Name == "jahisBookButtonColumn")
            {
                try
                {
                    // The bound item is null or another type when the row is not bound to a
                    // summary; nothing is opened then.
                    var item = grid.Rows[e.RowIndex].DataBoundItem as EffectSummaryForLiteSummaryViewModel;

                    if (item == null)
                    {
                        return;
                    }

                    // The dialog gets the facility and the resident row number from the row's
                    // model. It is disposed when ShowDialog returns and the using block ends.
                    using (var formHistories = new JahisLiteHistoriesForm(item.Model.FacilityId, item.Model.Resident.RowNo))
                    {
                        // Preselects the record that produced this row in the history dialog.
                        formHistories.InitialSelectedJahisInfoRowNo = item.Model.JahisInfoRowNo;

                        // Blocks until the dialog closes, with this control as its owner.
                        formHistories.ShowDialog(this);
                    }
                }
                catch (Exception exception)
                {
                    // Any failure while building or showing the dialog is logged and reported, and
                    // the grid is left as it was.
                    Log?.WriteException(exception, MethodBase.GetCurrentMethod(), false);

                    View.ShowErrorDialog("手帳情報表示に失敗しました。");
                }
            }
        }

        /// <summary>
        /// Turns the raw TodayState enum of the 割当状態 column into display text. Other columns keep
        /// their default formatting.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!Common.DataGridViewHelper.HasCell(grid, e.ColumnIndex, e.RowIndex))
            {
                return;
            }

            if (grid.Columns[e.ColumnIndex].Name == "todayStateDataGridViewTextBoxColumn")
            {
                JahisLiteAllocationTodayState val;

                // A null or non-enum value shows 不明 instead of raw text.
                if (e.Value is JahisLiteAllocationTodayState)
                {
                    val = (JahisLiteAllocationTodayState)e.Value;
                }
                else
                {
                    e.Value = "不明";
                    // FormattingApplied stops the grid from converting the replacement string
                    // again.
                    e.FormattingApplied = true;

                    return;
                }

                // If ToAlias throws for a state value, the cell shows 不明(Error) and painting goes
                // on.
                try
                {
                    e.Value = val.ToAlias();
                    e.FormattingApplied = true;
                }
                catch
                {
                    e.Value = "不明(Error)";
                    e.FormattingApplied = true;
                }
            }
        }

        #region Filter Enum

        /// <summary>
        /// Effecacy is the 成分 button and keeps rows with HasEfficacy; SameMedicine is the 同じ薬
        /// button.
        /// </summary>
        public enum EffectFilter
        {
            All,
            Effect,
            Effecacy,
            SameMedicine,
        }

        /// <summary>
        /// Matches the three 割当状態 buttons; All applies no state test.
        /// </summary>
        public enum AllocationFilter
        {
            All,
            Alive,
            Dead,
        }

        public enum SortCondition
        {
            NamePhoneticAsc,
            NamePhoneticDesc,
            RoomAsc,
            RoomDesc,
            MedicationNameAsc,
            MedicationNameDesc,
        }

        #endregion

        #region  ViewModel

        /// <summary>
        /// Holds the search request and results. Filtering and sorting apply on read through
        /// FilteredSummaries.
        /// </summary>
        public class EffectSummaryForLiteViewModel : Common.ViewModelBase
        {
            /// <summary>
            /// The four request fields record the last successful search for display. ExecuteSearch
            /// sets them only after results arrive, and a clear resets them to 0 and empty strings.
            /// </summary>
            private int _requestAreaCode;

            private int _requestFacilityCode;

            private EffectFilter _effectFilter;

            private AllocationFilter _allocationFilter;

            /// <summary>
            /// Starts at MedicationNameAsc, but the control's first ReFleshFilterSortInternal
            /// replaces it with the checked sort button before any filtered rows are shown.
            /// </summary>
            private SortCondition _sortCondition = SortCondition.MedicationNameAsc;

            /// <summary>
            /// Replaced as a whole by each search and clear; the code here never adds to or removes
            /// from the list in place.
            /// </summary>
            private IList<EffectSummaryForLiteSummaryViewModel> _summaries = new List<EffectSummaryForLiteSummaryViewModel>();

            private string _requestMedicationName = string.Empty;

            private string _requestYjCode = string.Empty;

            /// <summary>
            /// The control passes an empty list, so SummaryCount starts at 0.
            /// </summary>
            public EffectSummaryForLiteViewModel(IList<EffectSummaryForLiteSummaryViewModel> summaries)
            {
                Summaries = summaries;
            }

            /// <summary>
            /// Webリポジトリ
            /// </summary>
            public IJahisLiteRepository Repository
            {
                get;
                set;
            }

            /// <summary>
            /// ログ出力
            /// </summary>
            public LogOutput Log
            {
                get;
                set;
            }

            /// <summary>
            /// View
            /// </summary>
            public Common.IView View
            {
                get;
                set;
            }

            /// <summary>
            /// サマリ
            /// </summary>
            public IList<EffectSummaryForLiteSummaryViewModel> Summaries
            {
                get => _summaries;
                set
                {
                    _summaries = value;
                    // SummaryCount is derived, so its change is raised here to keep bound count
                    // displays current.
                    OnPropertyChanged(nameof(Summaries));
                    OnPropertyChanged(nameof(SummaryCount));
                }
            }

            /// <summary>
            /// サマリ件数
            /// </summary>
            public int SummaryCount => Summaries.Count;

            /// <summary>
            /// Built anew on every read, so each call returns a fresh sorted list. Callers must
            /// rebind to see a new filter.
            /// </summary>
            public IList<EffectSummaryForLiteSummaryViewModel> FilteredSummaries
            {
                get
                {
                    // Every branch below starts from Summaries and ends in a new list, so reading
                    // this property never changes the stored list.
                    IEnumerable<EffectSummaryForLiteSummaryViewModel> temp = Summaries.AsEnumerable();

                    // EffectFilter.All leaves every summary in. The other three keep only rows
                    // with the matching flag.
                    switch (_effectFilter)
                    {
                        // The three flags are independent booleans, so one summary with both
                        // HasEffect and IsSameMedicine appears under Effect and under SameMedicine
                        // alike.
                        case EffectFilter.Effect:
                            temp = Summaries.Where(x => x.HasEffect);
                            break;
                        case EffectFilter.Effecacy:
                            temp = Summaries.Where(x => x.HasEfficacy);
                            break;
                        case EffectFilter.SameMedicine:
                            temp = Summaries.Where(x => x.IsSameMedicine);
                            break;
                    }

                    switch (_allocationFilter)
                    {
                        // Alive keeps Alived and BeforeFrom, matching the button text 有効（開始前含む）,
                        // so an allocation that has not started yet counts as live.
                        case AllocationFilter.Alive:
                            temp = temp.Where(x => x.TodayState == JahisLiteAllocationTodayState.Alived || x.TodayState == JahisLiteAllocationTodayState.BeforeFrom);
                            break;
                        // Dead is the complement of Alive: any state other than Alived or
                        // BeforeFrom, including states added later.
                        case AllocationFilter.Dead:
                            temp = temp.Where
                            (
                                x => x.TodayState != JahisLiteAllocationTodayState.Alived
                                     &&
                                     x.TodayState != JahisLiteAllocationTodayState.BeforeFrom
                            );
                            break;
                    }

                    // Each sort ends with the resident local ID and a further key, so rows with
                    // equal primary keys keep a stable order. For example two residents with the
                    // same phonetic name are ordered by local ID, and one resident's drugs by
                    // name.
                    switch (_sortCondition)
                    {
                        case SortCondition.NamePhoneticAsc:
                            return temp.
                                OrderBy(x => x.FullNamePhonetic)
                                .ThenBy(x => x.ResidentLocalId)
                                .ThenBy(x => x.MedicationName)
                                .ToList();
                        // Only the primary key is reversed. ResidentLocalId and MedicationName
                        // stay ascending, so under 氏名 降順 one resident's drugs still run from A to
                        // Z.
                        case SortCondition.NamePhoneticDesc:
                            return temp.
                                OrderByDescending(x => x.FullNamePhonetic)
                                .ThenBy(x => x.ResidentLocalId)
                                .ThenBy(x => x.MedicationName)
                                .ToList();
                        // Room is a string, so the order is textual: "101" sorts before "20"
                        // because '1' comes before '2'.
                        case SortCondition.RoomAsc:
                            return temp.
                                OrderBy(x => x.Room)
                                .ThenBy(x => x.ResidentLocalId)
                                .ThenBy(x => x.MedicationName)
                                .ToList();
                        case SortCondition.RoomDesc:
                            return temp.
                                OrderByDescending(x => x.Room)
                                .ThenBy(x => x.ResidentLocalId)
                                .ThenBy(x => x.MedicationName)
                                .ToList();
                        // Sorts by the decrypted name, so the order follows the readable text
                        // rather than the stored value.
                        case SortCondition.MedicationNameAsc:
                            return temp.
                                OrderBy(x => x.MedicationName)
                                .ThenBy(x => x.FullNamePhonetic)
                                .ThenBy(x => x.ResidentLocalId)
                                .ToList();
                        case SortCondition.MedicationNameDesc:
                            return temp.
                                OrderByDescending(x => x.MedicationName)
                                .ThenBy(x => x.FullNamePhonetic)
                                .ThenBy(x => x.ResidentLocalId)
                                .ToList();
                        // Unreachable for the six defined values; any other value sorts as
                        // NamePhoneticAsc.
                        default:
                            return temp.
                                OrderBy(x => x.FullNamePhonetic)
                                .ThenBy(x => x.ResidentLocalId)
                                .ThenBy(x => x.MedicationName)
                                .ToList();
                    }
                }
            }

            /// <summary>
            /// 製品名
            /// </summary>
            public string RequestMedicationName
            {
                get => _requestMedicationName;
                set
                {
                    // Each of the four request setters skips equal values, so no PropertyChanged
                    // fires when a search repeats the same request.
                    if (_requestMedicationName == value)
                    {
                        return;
                    }

                    _requestMedicationName = value;
                    OnPropertyChanged(nameof(RequestMedicationName));
                }
            }

            /// <summary>
            /// YJコード
            /// </summary>
            public string RequestYjCode
            {
                get => _requestYjCode;
                set
                {
                    if (_requestYjCode == value)
                    {
                        return;
                    }

                    _requestYjCode = value;
                    OnPropertyChanged(nameof(RequestYjCode));
                }
            }

            /// <summary>
            /// 検索地域番号
            /// </summary>
            public int ReqeustAreaCode
            {
                get => _requestAreaCode;
                set
                {
                    if (_requestAreaCode == value)
                    {
                        return;
                    }

                    _requestAreaCode = value;
                    OnPropertyChanged(nameof(ReqeustAreaCode));
                }
            }

            /// <summary>
            /// 検索施設番号
            /// </summary>
            public int RequestFacilityCode
            {
                get => _requestFacilityCode;
                set
                {
                    if (_requestFacilityCode == value)
                    {
                        return;
                    }

                    _requestFacilityCode = value;
                    OnPropertyChanged(nameof(RequestFacilityCode));
                }
            }

            /// <summary>
            /// 検索結果件数のテキスト表示
            /// </summary>
            public string SearchResultCountDisplay => $"{SummaryCount}件の検索結果を取得しました。";
            /// <summary>
            /// 検索を行う
            /// </summary>
            public async Task ExecuteSearch(Guid facilityId, int areaCode, int facilityCode, string yjCode, string medicineName)
            {

                // 先に全てクリアしておく
                AllClearInternal();

                try
                {
                    // Shown before the request and hidden in finally, so the indicator goes away
                    // whether the call succeeds, returns early or throws.
                    View?.VisibleProgress();

                    // Only facilityId and yjCode go into the request; the area code, facility code
                    // and medicine name are kept for display only. CancellationToken.None means
                    // the wait cannot be cancelled from here.
                    BffRestResult<JahisLiteEffectSummariesRestOutDto> result = await Repository.EffectSummariesAsync(facilityId, JahisMedicineCodeType.Yj, yjCode, CancellationToken.None);

                    // A non-successful status returns silently with the cleared state; the count
                    // label then shows zero results.
                    if (!result.IsSuccessfulStatusCode)
                    {
                        return;
                    }

                    // Each result item becomes one row view model tied to facilityId. ToList
                    // builds the list once, so filtering and counting do not run the projection
                    // again.
                    Summaries =
                        result.Result.Summaries.Select
                            (
                                x => new EffectSummaryForLiteSummaryViewModel(x, facilityId)
                            ).
                        ToList();

                    // 表示内容を入力するだけ

                    RequestYjCode = yjCode;
                    // The request fields are set after Summaries, so the text boxes show a search
                    // only once its results are in.
                    RequestMedicationName = medicineName;

                    // 服薬対象施設も紐づけておく

                    ReqeustAreaCode = areaCode;
                    RequestFacilityCode = facilityCode;
                }
                finally
                {
                    View?.InvisibleProgress();
                }
            }

            /// <summary>
            /// クリア処理
            /// </summary>
            public void ExecuteClear()
            {
                // Public entry for Clear; it is the same reset ExecuteSearch runs before every
                // fetch.
                AllClearInternal();
            }

            /// <summary>
            /// 全クリア
            /// </summary>
            private void AllClearInternal()
            {
                // A new empty list is assigned rather than the old one emptied, so a grid still
                // bound to the previous list keeps it until it is rebound. Both Do and Clear
                // rebind right after.
                Summaries = new List<EffectSummaryForLiteSummaryViewModel>();

                ReqeustAreaCode = 0;
                RequestFacilityCode = 0;
                RequestYjCode = string.Empty;
                RequestMedicationName = string.Empty;
            }

            /// <summary>
            /// フィルタリングの変更
            /// </summary>
            public void ExecuteChangeFilter(EffectFilter effectFilter, AllocationFilter allocationFilter,
                SortCondition sortCondition)
            {
                // 内部変数にコピー
                _effectFilter = effectFilter;
                // Only stores the choices; no list is built until FilteredSummaries is read.
                _allocationFilter = allocationFilter;
                _sortCondition = sortCondition;

                // Tells bound listeners that the filtered view changed. The control also rebinds
                // explicitly after this call.
                OnPropertyChanged(nameof(FilteredSummaries));
            }
        }


        /// <summary>
        /// One grid row: a resident who takes the searched drug or one sharing its effect or
        /// ingredient.
        /// </summary>
        public class EffectSummaryForLiteSummaryViewModel : Common.ViewModelBase
        {
            private SameEffectSummaryLiteModel _model;

            /// <summary>
            /// Copies the REST item into a SameEffectSummaryLiteModel, and every row property below
            /// reads from that model.
            /// </summary>
            public EffectSummaryForLiteSummaryViewModel(JahisLiteEffectSummariesRestOutDto.JahisLiteEffectSummaryRestItem m, Guid facilityId)
            {
                _model = new SameEffectSummaryLiteModel();

                Model = new SameEffectSummaryLiteModel
                {
                    FacilityId = facilityId,
                    YjCode = m.YjCode,
                    AllocationKind = m.AllocationKind,
                    AllocationRowNo = m.AllocationRowNo,
                    Effects = m.Effects.ToList(),
                    IsSameMedicine = m.IsSameMedicine,
                    JahisInfoRowNo = m.JahisInfoRowNo,
                    MedicationName = m.MedicationName,
                    PharmacyRowNo = m.PharmacyRowNo,
                    RegisteredDate = m.RegisteredDate,
                    Resident = new ResidentInformation
                    {
                        RowNo = m.Resident.RowNo,
                        FacilityName = m.Resident.Facility,
                        ResidentLastName = m.Resident.Name.Split('　').FirstOrDefault() ?? string.Empty,
                        ResidentFirstName = m.Resident.Name.Split('　').LastOrDefault() ?? string.Empty,
                        ResidentLastNameKana = m.Resident.Phonetic.Split('　').FirstOrDefault() ?? string.Empty,
                        ResidentFirstNameKana = m.Resident.Phonetic.Split('　').LastOrDefault() ?? string.Empty,
                        ResidentID_Local = m.Resident.LocalId,
                        RoomNo = m.Resident.Room
                    },
                    AllocationCondition = new JahisLiteCondition
                    {
                        ExpireAllocation = m.AllocationCondition.ExpireAllocation,
                        From = new JahisLiteExpireAllocation
                        (
                            (JahisLiteExpireAllocation.ExpireAllocationKindEnum)m.AllocationCondition.FromExpireAllocationKind,
                            m.AllocationCondition.FromExpireDate
                        ),
                        To = new JahisLiteExpireAllocation
                        (
                            (JahisLiteExpireAllocation.ExpireAllocationKindEnum)m.AllocationCondition.ToExpireAllocationKind,
                            m.AllocationCondition.ToExpireDate
                        )
                    }
                };
            }

            /// <summary>
            /// Every row property reads through Model, so assigning a new model changes all of them
            /// at once.
            /// </summary>
            public SameEffectSummaryLiteModel Model
            {
                get => _model;
                set
                {
                    _model = value;
                    OnPropertyChanged(nameof(Model));
                    OnPropertyChanged(nameof(ResidentLocalId));
                    OnPropertyChanged(nameof(FullName));
                    OnPropertyChanged(nameof(Room));
                    OnPropertyChanged(nameof(FacilityName));
                }
            }

            public Guid FacilityId => Model.FacilityId;

            public string ResidentLocalId => Model.Resident.ResidentID_Local;

            public string FullName => Model.Resident.ResidentFullName;

            public string FullNamePhonetic => Model.Resident.ResidentFullPhonetic;

            public string Room => Model.Resident.RoomNo;

            public string FacilityName => Model.Resident.FacilityName;

            public bool IsSameMedicine => Model.IsSameMedicine;

            public bool HasEffect => Model.HasEffect;

            public bool HasEfficacy => Model.HasEfficacy;

            /// <summary>
            /// The three image properties feed the image columns, while the bool properties above
            /// them feed the filters in FilteredSummaries.
            /// </summary>
            public Bitmap IsSameMedicineImage => GetStatusImage(IsSameMedicine);

            public Bitmap HasEffectImage => GetStatusImage(HasEffect);

            public Bitmap HasEfficacyImage => GetStatusImage(HasEfficacy);

            /// <summary>
            /// Shown raw in the 割当状態 column and turned into text by Grid_CellFormatting; the
            /// allocation filter tests it too.
            /// </summary>
            public JahisLiteAllocationTodayState TodayState => Model.TodayState;

            /// <summary>
            /// Decrypted on every read. Sorting by medication name calls this for each comparison.
            /// </summary>
            public string MedicationName => SecurityTool.Decrypt(Model.MedicationName);

            /// <summary>
            /// A false flag gives an empty picture, so the cell stays blank: Mono draws its error
            /// image for a null value whatever the column's NullValue.
            /// </summary>
            private static Bitmap GetStatusImage(bool val)
            {
                if (!val)
                {
                    return NoStatusImage;
                }

                return Resource.pre_status_valid;
            }

            /// <summary>
            /// One shared 1×1 bitmap serves every false flag, so rows do not each create an image.
            /// </summary>
            private static readonly Bitmap NoStatusImage = new Bitmap(1, 1);
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container, which holds both binding sources because
        /// they were created with it, then lets the base control dispose itself and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Common.ucLineTitle ucLineTitle1;
        private Common.ucLineTitle ucLineTitle2;
        private Common.ucLineTitle ucLineTitle3;
        private FlowLayoutPanel flowLayoutPanel4;
        private Label label4;
        private TextBox termsOfMedicineTextBox;
        private Label label5;
        private TextBox termsOfMedicineCodeTextBox;
        private Panel panel2;
        private Label resultLabel;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label3;
        private RadioButton fullNameAscRadioButton;
        private RadioButton fullNameDescRadioButton;
        private RadioButton roomNumberAscRadioButton;
        private RadioButton roomNumberDescRadioButton;
        private RadioButton medicineAscRadioButton;
        private RadioButton medicineDescRadioButton;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label1;
        private RadioButton effectAllRadioButton;
        private RadioButton effectOnlyRadioButton;
        private RadioButton substancesRadioButton;
        private RadioButton medicineOnlyRadioButton;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label label2;
        private RadioButton allocationAllRaditButton;
        private RadioButton allocationAlivedRadioButton;
        private RadioButton allocationDisabledRadioButton;
        private Panel panel1;
        private DataGridView grid;
        private BindingSource bindingSource;
        private BindingSource summaryBindingSource;
        private DataGridViewTextBoxColumn residentLocalIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fullNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn roomDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn facilityNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn MedicationName;
        private DataGridViewImageColumn isSameMedicineDataGridViewCheckBoxColumn;
        private DataGridViewImageColumn hasEffectDataGridViewCheckBoxColumn;
        private DataGridViewImageColumn hasEfficacyDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn todayStateDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn jahisBookButtonColumn;
        private DataGridViewTextBoxColumn EmptyColumn;

        /// <summary>
        /// Builds a seven-row table holding the search fields, the three radio groups, the result
        /// count and the grid. The text boxes and the count label bind to bindingSource.
        /// AutoGenerateColumns is false, so only the listed columns appear, each bound by
        /// DataPropertyName to a row view model property; the button column and the trailing fill
        /// column have no bound property.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var alternatingRowStyle = new DataGridViewCellStyle();
            var columnHeaderStyle = new DataGridViewCellStyle();
            var residentLocalIdStyle = new DataGridViewCellStyle();
            var fullNameStyle = new DataGridViewCellStyle();
            var roomStyle = new DataGridViewCellStyle();
            var facilityNameStyle = new DataGridViewCellStyle();
            var medicationNameStyle = new DataGridViewCellStyle();
            var isSameMedicineStyle = new DataGridViewCellStyle();
            var hasEffectStyle = new DataGridViewCellStyle();
            var hasEfficacyStyle = new DataGridViewCellStyle();
            var todayStateStyle = new DataGridViewCellStyle();
            tableLayoutPanel1 = new TableLayoutPanel();
            ucLineTitle1 = new Common.ucLineTitle();
            ucLineTitle2 = new Common.ucLineTitle();
            ucLineTitle3 = new Common.ucLineTitle();
            flowLayoutPanel4 = new FlowLayoutPanel();
            label4 = new Label();
            termsOfMedicineTextBox = new TextBox();
            bindingSource = new BindingSource(components);
            label5 = new Label();
            termsOfMedicineCodeTextBox = new TextBox();
            panel2 = new Panel();
            resultLabel = new Label();
            tableLayoutPanel2 = new TableLayoutPanel();
            flowLayoutPanel3 = new FlowLayoutPanel();
            label3 = new Label();
            fullNameAscRadioButton = new RadioButton();
            fullNameDescRadioButton = new RadioButton();
            roomNumberAscRadioButton = new RadioButton();
            roomNumberDescRadioButton = new RadioButton();
            medicineAscRadioButton = new RadioButton();
            medicineDescRadioButton = new RadioButton();
            flowLayoutPanel1 = new FlowLayoutPanel();
            label1 = new Label();
            effectAllRadioButton = new RadioButton();
            effectOnlyRadioButton = new RadioButton();
            substancesRadioButton = new RadioButton();
            medicineOnlyRadioButton = new RadioButton();
            flowLayoutPanel2 = new FlowLayoutPanel();
            label2 = new Label();
            allocationAllRaditButton = new RadioButton();
            allocationAlivedRadioButton = new RadioButton();
            allocationDisabledRadioButton = new RadioButton();
            panel1 = new Panel();
            grid = new DataGridView();
            residentLocalIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            fullNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            roomDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            facilityNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            MedicationName = new DataGridViewTextBoxColumn();
            isSameMedicineDataGridViewCheckBoxColumn = new DataGridViewImageColumn();
            hasEffectDataGridViewCheckBoxColumn = new DataGridViewImageColumn();
            hasEfficacyDataGridViewCheckBoxColumn = new DataGridViewImageColumn();
            todayStateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            jahisBookButtonColumn = new DataGridViewButtonColumn();
            EmptyColumn = new DataGridViewTextBoxColumn();
            summaryBindingSource = new BindingSource(components);
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)bindingSource).BeginInit();
            panel2.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            flowLayoutPanel3.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)grid).BeginInit();
            ((ISupportInitialize)summaryBindingSource).BeginInit();
            SuspendLayout();

            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(ucLineTitle1, 0, 0);
            tableLayoutPanel1.Controls.Add(ucLineTitle2, 0, 2);
            tableLayoutPanel1.Controls.Add(ucLineTitle3, 0, 4);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel4, 0, 1);
            tableLayoutPanel1.Controls.Add(panel2, 0, 5);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 3);
            tableLayoutPanel1.Controls.Add(panel1, 0, 6);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 73F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(868, 621);
            tableLayoutPanel1.TabIndex = 10;

            // ucLineTitle1
            ucLineTitle1.BackColor = Color.White;
            ucLineTitle1.Dock = DockStyle.Fill;
            ucLineTitle1.LabelFont = new Font("MS UI Gothic", 14.25F);
            ucLineTitle1.LabelText = "検索条件";
            ucLineTitle1.LineColor = Color.FromArgb(208, 216, 229);
            ucLineTitle1.Location = new Point(0, 0);
            ucLineTitle1.Margin = new Padding(0);
            ucLineTitle1.Name = "ucLineTitle1";
            ucLineTitle1.Size = new Size(868, 30);
            ucLineTitle1.TabIndex = 1;

            // ucLineTitle2
            ucLineTitle2.BackColor = Color.White;
            ucLineTitle2.Dock = DockStyle.Fill;
            ucLineTitle2.LabelFont = new Font("MS UI Gothic", 14.25F);
            ucLineTitle2.LabelText = "表示条件";
            ucLineTitle2.LineColor = Color.FromArgb(208, 216, 229);
            ucLineTitle2.Location = new Point(0, 60);
            ucLineTitle2.Margin = new Padding(0);
            ucLineTitle2.Name = "ucLineTitle2";
            ucLineTitle2.Size = new Size(868, 30);
            ucLineTitle2.TabIndex = 3;

            // ucLineTitle3
            ucLineTitle3.BackColor = Color.White;
            ucLineTitle3.Dock = DockStyle.Fill;
            ucLineTitle3.LabelFont = new Font("MS UI Gothic", 14.25F);
            ucLineTitle3.LabelText = "検索結果";
            ucLineTitle3.LineColor = Color.FromArgb(208, 216, 229);
            ucLineTitle3.Location = new Point(0, 163);
            ucLineTitle3.Margin = new Padding(0);
            ucLineTitle3.Name = "ucLineTitle3";
            ucLineTitle3.Size = new Size(868, 30);
            ucLineTitle3.TabIndex = 4;

            // flowLayoutPanel4
            flowLayoutPanel4.BackColor = Color.White;
            flowLayoutPanel4.Controls.Add(label4);
            flowLayoutPanel4.Controls.Add(termsOfMedicineTextBox);
            flowLayoutPanel4.Controls.Add(label5);
            flowLayoutPanel4.Controls.Add(termsOfMedicineCodeTextBox);
            flowLayoutPanel4.Dock = DockStyle.Fill;
            flowLayoutPanel4.Location = new Point(0, 30);
            flowLayoutPanel4.Margin = new Padding(0);
            flowLayoutPanel4.Name = "flowLayoutPanel4";
            flowLayoutPanel4.Padding = new Padding(10, 0, 0, 0);
            flowLayoutPanel4.Size = new Size(868, 30);
            flowLayoutPanel4.TabIndex = 8;

            // label4
            label4.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            label4.Location = new Point(13, 3);
            label4.Margin = new Padding(3);
            label4.Name = "label4";
            label4.Size = new Size(48, 24);
            label4.TabIndex = 1;
            label4.Text = "薬名";
            label4.TextAlign = ContentAlignment.MiddleLeft;

            // termsOfMedicineTextBox
            termsOfMedicineTextBox.BackColor = Color.White;
            termsOfMedicineTextBox.DataBindings.Add(new Binding("Text", bindingSource, "RequestMedicationName", true));
            termsOfMedicineTextBox.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            termsOfMedicineTextBox.Location = new Point(67, 4);
            termsOfMedicineTextBox.Margin = new Padding(3, 4, 3, 3);
            termsOfMedicineTextBox.Name = "termsOfMedicineTextBox";
            termsOfMedicineTextBox.ReadOnly = true;
            termsOfMedicineTextBox.Size = new Size(470, 23);
            termsOfMedicineTextBox.TabIndex = 2;
            termsOfMedicineTextBox.TabStop = false;

            // bindingSource
            bindingSource.DataSource = typeof(EffectSummaryForLiteViewModel);

            // label5
            label5.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            label5.Location = new Point(550, 3);
            label5.Margin = new Padding(10, 3, 3, 3);
            label5.Name = "label5";
            label5.Size = new Size(62, 24);
            label5.TabIndex = 3;
            label5.Text = "YJコード";
            label5.TextAlign = ContentAlignment.MiddleLeft;

            // termsOfMedicineCodeTextBox
            termsOfMedicineCodeTextBox.BackColor = Color.White;
            termsOfMedicineCodeTextBox.DataBindings.Add(new Binding("Text", bindingSource, "RequestYjCode", true));
            termsOfMedicineCodeTextBox.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            termsOfMedicineCodeTextBox.Location = new Point(618, 4);
            termsOfMedicineCodeTextBox.Margin = new Padding(3, 4, 3, 3);
            termsOfMedicineCodeTextBox.Name = "termsOfMedicineCodeTextBox";
            termsOfMedicineCodeTextBox.ReadOnly = true;
            termsOfMedicineCodeTextBox.Size = new Size(142, 23);
            termsOfMedicineCodeTextBox.TabIndex = 4;
            termsOfMedicineCodeTextBox.TabStop = false;

            // panel2
            panel2.BackColor = Color.White;
            panel2.Controls.Add(resultLabel);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 193);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new Size(868, 30);
            panel2.TabIndex = 9;

            // resultLabel
            resultLabel.BackColor = Color.White;
            resultLabel.DataBindings.Add(new Binding("Text", bindingSource, "SearchResultCountDisplay", true));
            resultLabel.Dock = DockStyle.Fill;
            resultLabel.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 128);
            resultLabel.Location = new Point(0, 0);
            resultLabel.Name = "resultLabel";
            resultLabel.Size = new Size(868, 30);
            resultLabel.TabIndex = 6;
            resultLabel.Text = "＊件の検索結果を取得しました";
            resultLabel.TextAlign = ContentAlignment.MiddleLeft;

            // tableLayoutPanel2
            tableLayoutPanel2.BackColor = Color.White;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel1.SetColumnSpan(tableLayoutPanel2, 2);
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 343F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(flowLayoutPanel3, 0, 1);
            tableLayoutPanel2.Controls.Add(flowLayoutPanel1, 0, 0);
            tableLayoutPanel2.Controls.Add(flowLayoutPanel2, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 90);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tableLayoutPanel2.Size = new Size(868, 73);
            tableLayoutPanel2.TabIndex = 10;

            // flowLayoutPanel3
            flowLayoutPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            flowLayoutPanel3.BackColor = Color.White;
            tableLayoutPanel2.SetColumnSpan(flowLayoutPanel3, 2);
            flowLayoutPanel3.Controls.Add(label3);
            flowLayoutPanel3.Controls.Add(fullNameAscRadioButton);
            flowLayoutPanel3.Controls.Add(fullNameDescRadioButton);
            flowLayoutPanel3.Controls.Add(roomNumberAscRadioButton);
            flowLayoutPanel3.Controls.Add(roomNumberDescRadioButton);
            flowLayoutPanel3.Controls.Add(medicineAscRadioButton);
            flowLayoutPanel3.Controls.Add(medicineDescRadioButton);
            flowLayoutPanel3.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            flowLayoutPanel3.Location = new Point(0, 40);
            flowLayoutPanel3.Margin = new Padding(0);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Padding = new Padding(10, 0, 0, 0);
            flowLayoutPanel3.Size = new Size(868, 31);
            flowLayoutPanel3.TabIndex = 8;

            // label3
            label3.Location = new Point(13, 3);
            label3.Margin = new Padding(3);
            label3.Name = "label3";
            label3.Size = new Size(80, 26);
            label3.TabIndex = 0;
            label3.Text = "ソート条件";
            label3.TextAlign = ContentAlignment.MiddleLeft;

            // fullNameAscRadioButton
            fullNameAscRadioButton.Appearance = Appearance.Button;
            fullNameAscRadioButton.AutoSize = true;
            fullNameAscRadioButton.Checked = true;
            fullNameAscRadioButton.Location = new Point(97, 3);
            fullNameAscRadioButton.Margin = new Padding(1, 3, 3, 3);
            fullNameAscRadioButton.Name = "fullNameAscRadioButton";
            fullNameAscRadioButton.Size = new Size(87, 26);
            fullNameAscRadioButton.TabIndex = 1;
            fullNameAscRadioButton.TabStop = true;
            fullNameAscRadioButton.Text = "氏名 昇順";
            fullNameAscRadioButton.UseVisualStyleBackColor = true;
            fullNameAscRadioButton.CheckedChanged += CheckedChanged_SortRadioButtons;

            // fullNameDescRadioButton
            fullNameDescRadioButton.Appearance = Appearance.Button;
            fullNameDescRadioButton.AutoSize = true;
            fullNameDescRadioButton.Location = new Point(190, 3);
            fullNameDescRadioButton.Name = "fullNameDescRadioButton";
            fullNameDescRadioButton.Size = new Size(87, 26);
            fullNameDescRadioButton.TabIndex = 2;
            fullNameDescRadioButton.Text = "氏名 降順";
            fullNameDescRadioButton.UseVisualStyleBackColor = true;
            fullNameDescRadioButton.CheckedChanged += CheckedChanged_SortRadioButtons;

            // roomNumberAscRadioButton
            roomNumberAscRadioButton.Appearance = Appearance.Button;
            roomNumberAscRadioButton.AutoSize = true;
            roomNumberAscRadioButton.Location = new Point(283, 3);
            roomNumberAscRadioButton.Name = "roomNumberAscRadioButton";
            roomNumberAscRadioButton.Size = new Size(119, 26);
            roomNumberAscRadioButton.TabIndex = 3;
            roomNumberAscRadioButton.Text = "部屋番号 昇順";
            roomNumberAscRadioButton.UseVisualStyleBackColor = true;
            roomNumberAscRadioButton.CheckedChanged += CheckedChanged_SortRadioButtons;

            // roomNumberDescRadioButton
            roomNumberDescRadioButton.Appearance = Appearance.Button;
            roomNumberDescRadioButton.AutoSize = true;
            roomNumberDescRadioButton.Location = new Point(408, 3);
            roomNumberDescRadioButton.Name = "roomNumberDescRadioButton";
            roomNumberDescRadioButton.Size = new Size(119, 26);
            roomNumberDescRadioButton.TabIndex = 4;
            roomNumberDescRadioButton.Text = "部屋番号 降順";
            roomNumberDescRadioButton.UseVisualStyleBackColor = true;
            roomNumberDescRadioButton.CheckedChanged += CheckedChanged_SortRadioButtons;

            // medicineAscRadioButton
            medicineAscRadioButton.Appearance = Appearance.Button;
            medicineAscRadioButton.AutoSize = true;
            medicineAscRadioButton.Location = new Point(533, 3);
            medicineAscRadioButton.Name = "medicineAscRadioButton";
            medicineAscRadioButton.Size = new Size(119, 26);
            medicineAscRadioButton.TabIndex = 5;
            medicineAscRadioButton.Text = "薬品情報 昇順";
            medicineAscRadioButton.UseVisualStyleBackColor = true;
            medicineAscRadioButton.CheckedChanged += CheckedChanged_SortRadioButtons;

            // medicineDescRadioButton
            medicineDescRadioButton.Appearance = Appearance.Button;
            medicineDescRadioButton.AutoSize = true;
            medicineDescRadioButton.Location = new Point(658, 3);
            medicineDescRadioButton.Name = "medicineDescRadioButton";
            medicineDescRadioButton.Size = new Size(119, 26);
            medicineDescRadioButton.TabIndex = 6;
            medicineDescRadioButton.Text = "薬品情報 降順";
            medicineDescRadioButton.UseVisualStyleBackColor = true;
            medicineDescRadioButton.CheckedChanged += CheckedChanged_SortRadioButtons;

            // flowLayoutPanel1
            flowLayoutPanel1.BackColor = Color.White;
            flowLayoutPanel1.Controls.Add(label1);
            flowLayoutPanel1.Controls.Add(effectAllRadioButton);
            flowLayoutPanel1.Controls.Add(effectOnlyRadioButton);
            flowLayoutPanel1.Controls.Add(substancesRadioButton);
            flowLayoutPanel1.Controls.Add(medicineOnlyRadioButton);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            flowLayoutPanel1.Location = new Point(0, 0);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new Padding(10, 0, 0, 0);
            flowLayoutPanel1.Size = new Size(343, 40);
            flowLayoutPanel1.TabIndex = 0;

            // label1
            label1.Location = new Point(13, 3);
            label1.Margin = new Padding(3);
            label1.Name = "label1";
            label1.Size = new Size(80, 26);
            label1.TabIndex = 0;
            label1.Text = "薬効・効能";
            label1.TextAlign = ContentAlignment.MiddleLeft;

            // effectAllRadioButton
            effectAllRadioButton.Appearance = Appearance.Button;
            effectAllRadioButton.AutoSize = true;
            effectAllRadioButton.Checked = true;
            effectAllRadioButton.Location = new Point(97, 3);
            effectAllRadioButton.Margin = new Padding(1, 3, 1, 3);
            effectAllRadioButton.Name = "effectAllRadioButton";
            effectAllRadioButton.Size = new Size(47, 26);
            effectAllRadioButton.TabIndex = 1;
            effectAllRadioButton.TabStop = true;
            effectAllRadioButton.Text = "全て";
            effectAllRadioButton.UseVisualStyleBackColor = true;
            effectAllRadioButton.CheckedChanged += CheckedChanged_EffectRadioButtons;

            // effectOnlyRadioButton
            effectOnlyRadioButton.Appearance = Appearance.Button;
            effectOnlyRadioButton.AutoSize = true;
            effectOnlyRadioButton.Location = new Point(146, 3);
            effectOnlyRadioButton.Margin = new Padding(1, 3, 1, 3);
            effectOnlyRadioButton.Name = "effectOnlyRadioButton";
            effectOnlyRadioButton.Size = new Size(50, 26);
            effectOnlyRadioButton.TabIndex = 2;
            effectOnlyRadioButton.Text = "薬効";
            effectOnlyRadioButton.UseVisualStyleBackColor = true;
            effectOnlyRadioButton.CheckedChanged += CheckedChanged_EffectRadioButtons;

            // substancesRadioButton
            substancesRadioButton.Appearance = Appearance.Button;
            substancesRadioButton.AutoSize = true;
            substancesRadioButton.Location = new Point(198, 3);
            substancesRadioButton.Margin = new Padding(1, 3, 1, 3);
            substancesRadioButton.Name = "substancesRadioButton";
            substancesRadioButton.Size = new Size(50, 26);
            substancesRadioButton.TabIndex = 3;
            substancesRadioButton.Text = "成分";
            substancesRadioButton.UseVisualStyleBackColor = true;
            substancesRadioButton.CheckedChanged += CheckedChanged_EffectRadioButtons;

            // medicineOnlyRadioButton
            medicineOnlyRadioButton.Appearance = Appearance.Button;
            medicineOnlyRadioButton.AutoSize = true;
            medicineOnlyRadioButton.Location = new Point(250, 3);
            medicineOnlyRadioButton.Margin = new Padding(1, 3, 1, 3);
            medicineOnlyRadioButton.Name = "medicineOnlyRadioButton";
            medicineOnlyRadioButton.Size = new Size(62, 26);
            medicineOnlyRadioButton.TabIndex = 4;
            medicineOnlyRadioButton.Text = "同じ薬";
            medicineOnlyRadioButton.UseVisualStyleBackColor = true;
            medicineOnlyRadioButton.CheckedChanged += CheckedChanged_EffectRadioButtons;

            // flowLayoutPanel2
            flowLayoutPanel2.BackColor = Color.White;
            flowLayoutPanel2.Controls.Add(label2);
            flowLayoutPanel2.Controls.Add(allocationAllRaditButton);
            flowLayoutPanel2.Controls.Add(allocationAlivedRadioButton);
            flowLayoutPanel2.Controls.Add(allocationDisabledRadioButton);
            flowLayoutPanel2.Dock = DockStyle.Fill;
            flowLayoutPanel2.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);
            flowLayoutPanel2.Location = new Point(343, 0);
            flowLayoutPanel2.Margin = new Padding(0);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new Size(525, 40);
            flowLayoutPanel2.TabIndex = 5;

            // label2
            label2.Location = new Point(1, 3);
            label2.Margin = new Padding(1, 3, 1, 3);
            label2.Name = "label2";
            label2.Size = new Size(80, 26);
            label2.TabIndex = 0;
            label2.Text = "割当状態";
            label2.TextAlign = ContentAlignment.MiddleLeft;

            // allocationAllRaditButton
            allocationAllRaditButton.Appearance = Appearance.Button;
            allocationAllRaditButton.AutoSize = true;
            allocationAllRaditButton.Checked = true;
            allocationAllRaditButton.Location = new Point(83, 3);
            allocationAllRaditButton.Margin = new Padding(1, 3, 1, 3);
            allocationAllRaditButton.Name = "allocationAllRaditButton";
            allocationAllRaditButton.Size = new Size(47, 26);
            allocationAllRaditButton.TabIndex = 1;
            allocationAllRaditButton.TabStop = true;
            allocationAllRaditButton.Text = "全て";
            allocationAllRaditButton.UseVisualStyleBackColor = true;
            allocationAllRaditButton.CheckedChanged += CheckedChanged_AllocationRadioButtons;

            // allocationAlivedRadioButton
            allocationAlivedRadioButton.Appearance = Appearance.Button;
            allocationAlivedRadioButton.AutoSize = true;
            allocationAlivedRadioButton.Location = new Point(132, 3);
            allocationAlivedRadioButton.Margin = new Padding(1, 3, 1, 3);
            allocationAlivedRadioButton.Name = "allocationAlivedRadioButton";
            allocationAlivedRadioButton.Size = new Size(143, 26);
            allocationAlivedRadioButton.TabIndex = 5;
            allocationAlivedRadioButton.Text = "有効（開始前含む）";
            allocationAlivedRadioButton.UseVisualStyleBackColor = true;
            allocationAlivedRadioButton.CheckedChanged += CheckedChanged_AllocationRadioButtons;

            // allocationDisabledRadioButton
            allocationDisabledRadioButton.Appearance = Appearance.Button;
            allocationDisabledRadioButton.AutoSize = true;
            allocationDisabledRadioButton.Location = new Point(277, 3);
            allocationDisabledRadioButton.Margin = new Padding(1, 3, 1, 3);
            allocationDisabledRadioButton.Name = "allocationDisabledRadioButton";
            allocationDisabledRadioButton.Size = new Size(157, 26);
            allocationDisabledRadioButton.TabIndex = 2;
            allocationDisabledRadioButton.Text = "無効（期限切れ含む）";
            allocationDisabledRadioButton.UseVisualStyleBackColor = true;
            allocationDisabledRadioButton.CheckedChanged += CheckedChanged_AllocationRadioButtons;

            // panel1
            panel1.BackColor = Color.White;
            panel1.Controls.Add(grid);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 223);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(868, 398);
            panel1.TabIndex = 11;

            // grid
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = Color.FromArgb(192, 192, 255);
            grid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            grid.AutoGenerateColumns = false;
            grid.BackgroundColor = Color.White;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            grid.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            grid.ColumnHeadersHeight = 46;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.Columns.AddRange(new DataGridViewColumn[]
            {
                residentLocalIdDataGridViewTextBoxColumn,
                fullNameDataGridViewTextBoxColumn,
                roomDataGridViewTextBoxColumn,
                facilityNameDataGridViewTextBoxColumn,
                MedicationName,
                isSameMedicineDataGridViewCheckBoxColumn,
                hasEffectDataGridViewCheckBoxColumn,
                hasEfficacyDataGridViewCheckBoxColumn,
                todayStateDataGridViewTextBoxColumn,
                jahisBookButtonColumn,
                EmptyColumn
            });
            grid.DataSource = summaryBindingSource;
            grid.Dock = DockStyle.Fill;
            grid.Location = new Point(0, 0);
            grid.Margin = new Padding(1);
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.RowTemplate.Height = 21;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Size = new Size(868, 398);
            grid.TabIndex = 7;
            grid.CellContentClick += Grid_CellContentClick;
            grid.CellFormatting += Grid_CellFormatting;

            // residentLocalIdDataGridViewTextBoxColumn
            residentLocalIdDataGridViewTextBoxColumn.DataPropertyName = "ResidentLocalId";
            residentLocalIdStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            residentLocalIdDataGridViewTextBoxColumn.DefaultCellStyle = residentLocalIdStyle;
            residentLocalIdDataGridViewTextBoxColumn.HeaderText = "入居者ID";
            residentLocalIdDataGridViewTextBoxColumn.Name = "residentLocalIdDataGridViewTextBoxColumn";
            residentLocalIdDataGridViewTextBoxColumn.ReadOnly = true;
            residentLocalIdDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            // fullNameDataGridViewTextBoxColumn
            fullNameDataGridViewTextBoxColumn.DataPropertyName = "FullName";
            fullNameStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            fullNameDataGridViewTextBoxColumn.DefaultCellStyle = fullNameStyle;
            fullNameDataGridViewTextBoxColumn.HeaderText = "氏名";
            fullNameDataGridViewTextBoxColumn.Name = "fullNameDataGridViewTextBoxColumn";
            fullNameDataGridViewTextBoxColumn.ReadOnly = true;
            fullNameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            // roomDataGridViewTextBoxColumn
            roomDataGridViewTextBoxColumn.DataPropertyName = "Room";
            roomStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            roomDataGridViewTextBoxColumn.DefaultCellStyle = roomStyle;
            roomDataGridViewTextBoxColumn.HeaderText = "部屋番号";
            roomDataGridViewTextBoxColumn.Name = "roomDataGridViewTextBoxColumn";
            roomDataGridViewTextBoxColumn.ReadOnly = true;
            roomDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            // facilityNameDataGridViewTextBoxColumn
            facilityNameDataGridViewTextBoxColumn.DataPropertyName = "FacilityName";
            facilityNameStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            facilityNameDataGridViewTextBoxColumn.DefaultCellStyle = facilityNameStyle;
            facilityNameDataGridViewTextBoxColumn.HeaderText = "施設名称";
            facilityNameDataGridViewTextBoxColumn.Name = "facilityNameDataGridViewTextBoxColumn";
            facilityNameDataGridViewTextBoxColumn.ReadOnly = true;
            facilityNameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            // MedicationName
            MedicationName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            MedicationName.DataPropertyName = "MedicationName";
            medicationNameStyle.Padding = new Padding(10, 0, 10, 0);
            MedicationName.DefaultCellStyle = medicationNameStyle;
            MedicationName.HeaderText = "薬品名称";
            MedicationName.Name = "MedicationName";
            MedicationName.ReadOnly = true;
            MedicationName.SortMode = DataGridViewColumnSortMode.NotSortable;
            MedicationName.Width = 42;

            // isSameMedicineDataGridViewCheckBoxColumn
            isSameMedicineDataGridViewCheckBoxColumn.DataPropertyName = "IsSameMedicineImage";
            isSameMedicineStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            isSameMedicineStyle.NullValue = "null";
            isSameMedicineDataGridViewCheckBoxColumn.DefaultCellStyle = isSameMedicineStyle;
            isSameMedicineDataGridViewCheckBoxColumn.HeaderText = "同一";
            isSameMedicineDataGridViewCheckBoxColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
            isSameMedicineDataGridViewCheckBoxColumn.Name = "isSameMedicineDataGridViewCheckBoxColumn";
            isSameMedicineDataGridViewCheckBoxColumn.ReadOnly = true;
            isSameMedicineDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;

            // hasEffectDataGridViewCheckBoxColumn
            hasEffectDataGridViewCheckBoxColumn.DataPropertyName = "HasEffectImage";
            hasEffectStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            hasEffectDataGridViewCheckBoxColumn.DefaultCellStyle = hasEffectStyle;
            hasEffectDataGridViewCheckBoxColumn.HeaderText = "薬効";
            hasEffectDataGridViewCheckBoxColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
            hasEffectDataGridViewCheckBoxColumn.Name = "hasEffectDataGridViewCheckBoxColumn";
            hasEffectDataGridViewCheckBoxColumn.ReadOnly = true;
            hasEffectDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;

            // hasEfficacyDataGridViewCheckBoxColumn
            hasEfficacyDataGridViewCheckBoxColumn.DataPropertyName = "HasEfficacyImage";
            hasEfficacyStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            hasEfficacyDataGridViewCheckBoxColumn.DefaultCellStyle = hasEfficacyStyle;
            hasEfficacyDataGridViewCheckBoxColumn.HeaderText = "成分";
            hasEfficacyDataGridViewCheckBoxColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
            hasEfficacyDataGridViewCheckBoxColumn.Name = "hasEfficacyDataGridViewCheckBoxColumn";
            hasEfficacyDataGridViewCheckBoxColumn.ReadOnly = true;
            hasEfficacyDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;

            // todayStateDataGridViewTextBoxColumn
            todayStateDataGridViewTextBoxColumn.DataPropertyName = "TodayState";
            todayStateStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            todayStateDataGridViewTextBoxColumn.DefaultCellStyle = todayStateStyle;
            todayStateDataGridViewTextBoxColumn.HeaderText = "割当状態";
            todayStateDataGridViewTextBoxColumn.Name = "todayStateDataGridViewTextBoxColumn";
            todayStateDataGridViewTextBoxColumn.ReadOnly = true;
            todayStateDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            // jahisBookButtonColumn
            jahisBookButtonColumn.HeaderText = "手帳";
            jahisBookButtonColumn.Name = "jahisBookButtonColumn";
            jahisBookButtonColumn.ReadOnly = true;
            jahisBookButtonColumn.Text = "手帳表示";
            jahisBookButtonColumn.ToolTipText = "手帳表示";

            // EmptyColumn
            EmptyColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            EmptyColumn.HeaderText = "";
            EmptyColumn.Name = "EmptyColumn";
            EmptyColumn.ReadOnly = true;
            EmptyColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            // summaryBindingSource
            summaryBindingSource.DataSource = typeof(EffectSummaryForLiteSummaryViewModel);

            // EffectSummaryForLiteControl
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(tableLayoutPanel1);
            Name = "EffectSummaryForLiteControl";
            Size = new Size(868, 621);
            tableLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel4.ResumeLayout(false);
            flowLayoutPanel4.PerformLayout();
            ((ISupportInitialize)bindingSource).EndInit();
            panel2.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel3.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)grid).EndInit();
            ((ISupportInitialize)summaryBindingSource).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
