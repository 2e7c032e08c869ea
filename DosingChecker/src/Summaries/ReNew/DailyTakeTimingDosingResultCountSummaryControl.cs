/*
 * Requests a per-day result count summary for the chosen date range and facility, and shows it in
 * a common grid. The base control calls LoadAsync when its show button is pressed. LoadAsync
 * clears the grid first and fills it only on a successful status, so a failure leaves it empty.
 * CSV export and clipboard copy both read whatever the grid currently holds.
 */
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DosingChecker.Summaries.ReNew
{
    /// <summary>
    /// 日次 実績件数サマリー
    /// 日付×服用時点ごとの服用結果の件数
    /// </summary>
    public class DailyTakeTimingDosingResultCountSummaryControl : SummaryPeriodControlBase
    {
        private readonly SummaryCommonGridControl _grid = new SummaryCommonGridControl { Dock = DockStyle.Fill };

        /// <summary>
        /// Passing false gives a day-based range with both the from and to pickers shown.
        /// </summary>
        public DailyTakeTimingDosingResultCountSummaryControl() : base(false)
        {
            ResultPanel.Controls.Add(_grid);
        }

        public override SummaryKind Kind => SummaryKind.UmtDosingKindResultErrorKind;

        protected override async Task LoadAsync()
        {
            _grid.Clear();
            var result = await Repository.GetDailyResultCountSummariesAsync(FromDate, ToDate, CurrentFacility.FacilityId, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }

            _grid.Set(result.Result.Summary, null, true);
        }

        public override bool ExportCsv(string filePath, Encoding encoding) => _grid.ExportCsv(filePath, encoding);

        public override bool CopyToClipBoard(Encoding encoding) => _grid.CopyToClipBoard(encoding);
    }
}
