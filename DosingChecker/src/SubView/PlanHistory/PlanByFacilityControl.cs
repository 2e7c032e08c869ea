/*
 * Shows a grid for one facility, with a row for each resident and dosing time and a column for
 * each day in a chosen range, and marks the days that have a plan. InitializeControl must run
 * first, because it sets the facility, host view and repository, then loads today plus six days;
 * until then the show button does nothing. Each load asks the server for the range, then SetGrid
 * sorts the reply locally and rebuilds every column and row. The host can lock the conditions,
 * allow or block copying, export CSV lines and cancel a running load.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView.PlanHistory
{
    /// <summary>
    /// 予定登録情報一覧
    /// 施設の入居者×服用時点ごとに、期間内の予定日を一覧表示する
    /// </summary>
    public partial class PlanByFacilityControl : UserControl, ICsvOutput
    {
        /// <summary>予定がある日の表示</summary>
        private const string PlanMark = "○";

        /// <summary>日付列より前の固定列の数</summary>
        private const int FixedColumnCount = 4;

        /// <summary>
        /// One source serves every load and is never reset, so after Cancel each later request gets
        /// an already cancelled token.
        /// </summary>
        private readonly CancellationTokenSource _cancellation = new CancellationTokenSource();

        private IPlanRepository _repository;

        private Guid _facilityId;

        private IView _view;

        public PlanByFacilityControl()
        {
            InitializeComponent();

            fromDateTimePicker.Value = DateTime.Today;
            // Today through today plus six is seven days inclusive, since SetGrid adds one to the
            // day difference.
            toDateTimePicker.Value = DateTime.Today.AddDays(6);
        }

        /// <summary>
        /// 初期化し、今日から1週間の予定を表示する
        /// </summary>
        public async void InitializeControl(Guid facilityId, string facilityName, IView view)
        {
            _facilityId = facilityId;
            _view = view;
            _repository = new PlanRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            facilityNameLabel.Text = facilityName;

            // Being async void, this returns to the caller at the first await, before the grid is
            // filled.
            await LoadAsync();
        }

        public void LockControl()
        {
            conditionPanel.Enabled = false;
        }

        public void UnlockControl()
        {
            conditionPanel.Enabled = true;
        }

        /// <summary>
        /// 出力可否 (出力できない場合はクリップボードへのコピーもできない)
        /// </summary>
        public void SetOutputMode(bool canOutput)
        {
            grid.ClipboardCopyMode = canOutput ? DataGridViewClipboardCopyMode.EnableWithAutoHeaderText : DataGridViewClipboardCopyMode.Disable;
        }

        public string[] CsvContent()
        {
            // Each cell is wrapped in double quotes and inner quotes are doubled, so a"b becomes
            // "a""b".
            return UiUtil.CreateCsvLineFromGrid(grid, cells => cells.Select(x => "\"" + x.Replace("\"", "\"\"") + "\"")).ToArray();
        }

        /// <summary>
        /// 読込中の処理を止める
        /// </summary>
        public void Cancel()
        {
            _cancellation.Cancel();
        }

        private async void ShowButton_Click(object sender, EventArgs e)
        {
            await LoadAsync();
        }

        private async Task LoadAsync()
        {
            // Guards clicks that come before InitializeControl, when neither the repository nor
            // the view is set.
            if (_repository == null)
            {
                return;
            }

            var from = fromDateTimePicker.Value.Date;
            var to = toDateTimePicker.Value.Date;
            if (from > to)
            {
                _view.ShowErrorDialog("期間の開始日が終了日より後になっています。");
                return;
            }

            try
            {
                _view.VisibleProgress();

                var result = await _repository.PlanByFacilityViewLoadAsync(_facilityId, from, to, string.Empty, _cancellation.Token);
                if (!result.IsSuccessfulStatusCode)
                {
                    // On a failed status the previous grid stays as it was; the finally block
                    // still hides the progress indicator.
                    return;
                }

                SetGrid(from, to, result.Result.TimingPlans ?? Array.Empty<PlanByFacilityViewRestResponseDto.PlanByFacilityTimingItem>());
            }
            catch (OperationCanceledException)
            {
                // 画面を閉じた
            }
            catch (Exception ex)
            {
                _view.ShowErrorDialog(ex.Message);
            }
            finally
            {
                _view.InvisibleProgress();
            }
        }

        private void SetGrid(DateTime from, DateTime to, PlanByFacilityViewRestResponseDto.PlanByFacilityTimingItem[] items)
        {
            // Columns are rebuilt on each load because their number depends on the range.
            grid.Rows.Clear();
            grid.Columns.Clear();

            grid.Columns.Add("Room", "居室");
            grid.Columns.Add("ResidentName", "氏名");
            grid.Columns.Add("PharmacyName", "薬局");
            grid.Columns.Add("TakeTimingName", "服用時点");
            // One column per day with both ends included: a range from "from" to six days later
            // gives 6 + 1 = 7 dates.
            var dates = Enumerable.Range(0, (to - from).Days + 1).Select(x => from.AddDays(x)).ToArray();
            foreach (var date in dates)
            {
                var column = new DataGridViewTextBoxColumn
                {
                    HeaderText = date.ToString("MM/dd(ddd)"),
                    Width = 70,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                };
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grid.Columns.Add(column);
            }

            // サーバーは並べ替えないため、入居者、薬局、服用時点の順に並べる
            var sorted = items
                .OrderBy(x => x.Room)
                .ThenBy(x => x.ResidentNamePhonetic)
                .ThenBy(x => x.ResidentRowNo)
                .ThenBy(x => x.PharmacySortOrder)
                .ThenBy(x => x.TakeTimingSortOrder);
            foreach (var item in sorted)
            {
                // Cells start null, so days without a plan stay blank; the first four slots follow
                // the fixed columns added above, and FixedColumnCount must match them.
                var values = new object[FixedColumnCount + dates.Length];
                values[0] = item.Room;
                values[1] = item.ResidentName;
                values[2] = item.PharmacyName;
                values[3] = item.TakeTimingName;
                foreach (var plan in item.Plans ?? Array.Empty<PlanByFacilityViewRestResponseDto.PlanByFacilityPlanItem>())
                {
                    // A plan's day offset from the start picks its column: a plan three days after
                    // from has index 3 and lands in cell 4 + 3 = 7. Plans outside the range are
                    // dropped, and two plans on one day just set the same mark.
                    var index = (plan.PlanDate.Date - from).Days;
                    if (0 <= index && index < dates.Length)
                    {
                        values[FixedColumnCount + index] = PlanMark;
                    }
                }
                grid.Rows.Add(values);
            }

            for (var i = 0; i < FixedColumnCount; i++)
            {
                // Only the fixed columns are sized to their contents; date columns keep their
                // width of 70.
                grid.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCells);
            }
        }
    }
}
