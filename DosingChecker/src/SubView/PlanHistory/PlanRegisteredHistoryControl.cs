/*
 * Lists the plan registrations made at one facility within a chosen date range. InitializeControl
 * stores the facility id and view, creates the repository and runs the first load; the show button
 * reruns the load later. LoadAsync checks the range, shows progress through the view, asks the
 * repository for the histories and passes the items to SetGrid, which rebuilds the grid with the
 * newest entries first. Cancel signals the token that every load shares, and a load ended that way
 * closes quietly.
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
    /// 予定登録履歴一覧
    /// 施設で期間内に行われた予定登録を、登録日の新しい順に一覧表示する
    /// </summary>
    public partial class PlanRegisteredHistoryControl : UserControl, ICsvOutput
    {
        /// <summary>
        /// One token source serves every load for the control's lifetime; once Cancel runs it stays
        /// cancelled, so every later LoadAsync passes an already-cancelled token.
        /// </summary>
        private readonly CancellationTokenSource _cancellation = new CancellationTokenSource();

        /// <summary>
        /// Null until InitializeControl runs, and LoadAsync returns at once while it is null, so a
        /// show-button click before initialization does nothing.
        /// </summary>
        private IPlanRepository _repository;

        private Guid _facilityId;

        private IView _view;

        public PlanRegisteredHistoryControl()
        {
            InitializeComponent();

            // The default range is seven days ending today, inclusive: if today is day 10, the
            // range runs from day 4 to day 10.
            fromDateTimePicker.Value = DateTime.Today.AddDays(-6);
            toDateTimePicker.Value = DateTime.Today;
        }

        /// <summary>
        /// 初期化し、今日までの1週間の登録履歴を表示する
        /// </summary>
        public async void InitializeControl(Guid facilityId, string facilityName, IView view)
        {
            _facilityId = facilityId;
            _view = view;
            _repository = new PlanRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            facilityNameLabel.Text = facilityName;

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
            // Only the grid's clipboard mode changes here; CsvContent does not read this flag.
            grid.ClipboardCopyMode = canOutput ? DataGridViewClipboardCopyMode.EnableWithAutoHeaderText : DataGridViewClipboardCopyMode.Disable;
        }

        public string[] CsvContent()
        {
            // Every cell is wrapped in double quotes and any inner quotes are doubled, so a"b
            // becomes "a""b".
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
            if (_repository == null)
            {
                return;
            }

            // Using .Date drops the time of day, so the check and the request work on whole days;
            // a start equal to the end is allowed and covers one day.
            var from = fromDateTimePicker.Value.Date;
            var to = toDateTimePicker.Value.Date;
            if (from > to)
            {
                _view.ShowErrorDialog("期間の開始日が終了日より後になっています。");
                return;
            }

            // Progress is shown inside the try, so the finally hides it on every path after this
            // point, including the early returns and exceptions.
            try
            {
                _view.VisibleProgress();

                var result = await _repository.LoadPlanRegisterHistoriesAsync(_facilityId, from, to, _cancellation.Token);
                // When the HTTP status is not successful, the method returns without showing a
                // dialog of its own.
                if (!result.IsSuccessfulStatusCode)
                {
                    return;
                }
                if (!result.Result.IsSuccess)
                {
                    _view.ShowErrorDialog(result.Result.UserMessage);
                    return;
                }

                // A null list counts as empty, so SetGrid still clears the old rows and rebuilds
                // the headers.
                SetGrid(result.Result.Histories ?? Array.Empty<PlanRegisterHistoryLoadRestOutDto.PlanRegisterHistoryLoadRestItem>());
            }
            catch (OperationCanceledException)
            {
                // 画面を閉じた
            }
            catch (Exception ex)
            {
                // Any other failure is shown to the user as the exception's message.
                _view.ShowErrorDialog(ex.Message);
            }
            finally
            {
                _view.InvisibleProgress();
            }
        }

        private void SetGrid(PlanRegisterHistoryLoadRestOutDto.PlanRegisterHistoryLoadRestItem[] items)
        {
            // Rows and columns are both cleared, so every load rebuilds the column set from
            // scratch and nothing is left over from the previous load.
            grid.Rows.Clear();
            grid.Columns.Clear();

            grid.Columns.Add("RegisterDate", "登録日");
            grid.Columns.Add("RegisterKind", "処方登録区分");
            grid.Columns.Add("ResidentName", "氏名");
            grid.Columns.Add("TakeTimingName", "服用時点");
            grid.Columns.Add("FromDate", "開始日");
            grid.Columns.Add("ToDate", "終了日");
            grid.Columns.Add("IntervalDay", "投薬間隔(日)");
            grid.Columns.Add("RegisterAccountLoginId", "登録者");

            // Sorts by registration time, newest first; entries with the same time show the larger
            // LogRowNo first, so row 7 comes before row 5.
            foreach (var item in items.OrderByDescending(x => x.RegisterDate).ThenByDescending(x => x.LogRowNo))
            {
                // A true RegisterKind shows as ○ and false as an empty cell; the registration time
                // keeps minutes, while the start and end dates show the date only.
                grid.Rows.Add(
                    item.RegisterDate.ToString("yyyy/MM/dd HH:mm"),
                    item.RegisterKind ? "○" : string.Empty,
                    item.ResidentName,
                    item.TakeTimingName,
                    item.FromDate.ToString("yyyy/MM/dd"),
                    item.ToDate.ToString("yyyy/MM/dd"),
                    item.IntervalDay.ToString(),
                    item.RegisterAccountLoginId);
            }

            // Column widths are fitted after the rows are added, so they match the longest header
            // or cell.
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }
    }
}
