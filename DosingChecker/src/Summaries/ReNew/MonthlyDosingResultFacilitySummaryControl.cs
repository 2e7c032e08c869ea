/*
 * Requests a monthly result count summary grouped by facility and shows it in a common grid.
 * LoadAsync clears the grid and fills it only when the status is successful. Export and copy read
 * the grid's current contents.
 */
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DosingChecker.Summaries.ReNew
{
    /// <summary>
    /// 月次 施設別実績件数サマリー
    /// 施設ごとの月間の服用結果の件数
    /// </summary>
    public class MonthlyDosingResultFacilitySummaryControl : SummaryPeriodControlBase
    {
        private readonly SummaryCommonGridControl _grid = new SummaryCommonGridControl { Dock = DockStyle.Fill };

        /// <summary>
        /// True gives a single year/month picker, so only FromDate's Year and Month reach the
        /// request, and no facility id is passed.
        /// </summary>
        public MonthlyDosingResultFacilitySummaryControl() : base(true)
        {
            ResultPanel.Controls.Add(_grid);
        }

        public override SummaryKind Kind => SummaryKind.DosingResultMonthlyFacilityErrorKind;

        protected override async Task LoadAsync()
        {
            _grid.Clear();
            var result = await Repository.GetMonthlyResultCountGroupByFacilitySummariesAsync(FromDate.Year, FromDate.Month, CancellationToken.None);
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
