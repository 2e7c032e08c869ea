/*
 * Requests per-day counts of residents with a plan for the chosen range and facility, and shows
 * them in a matrix control. Each summary item is mapped to the matrix's receive model. Unlike the
 * grid-based summaries, export and copy build their text here from the matrix's CSV rows, one
 * comma-joined line per row. The matrix is cleared before each load and filled only on a
 * successful status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DosingChecker.Summaries.ReNew
{
    /// <summary>
    /// 日次 用法別予定件数サマリー
    /// 日付×服用時点ごとの予定のある入居者数
    /// </summary>
    public class UmtCustomPlanResidentCountSummaryControl : SummaryPeriodControlBase
    {
        private readonly UmtDosingKindMatrixControl _matrix = new UmtDosingKindMatrixControl { Dock = DockStyle.Fill };

        public UmtCustomPlanResidentCountSummaryControl() : base(false)
        {
            ResultPanel.Controls.Add(_matrix);
        }

        public override SummaryKind Kind => SummaryKind.UmtPlanCount;

        protected override async Task LoadAsync()
        {
            _matrix.Clear();
            var result = await Repository.GetDailyPlanResidentCountSummariesAsync(FromDate, ToDate, CurrentFacility.FacilityId, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }

            // Each item's date, facility, row number, sort order, kind name, daily total and value
            // are copied one to one into the matrix's model.
            _matrix.SetData(result.Result.Summaries.Select(x => new UmtDosingKindMatrixControl.ReceiveModel
            {
                Date = x.PlanDate,
                FacilityName = x.FacilityName,
                DosingTimeKindRowNo = x.DosingTimeKindRowNo,
                SortOrder = x.SortOrder(),
                DosingTimeKindName = x.DosingTimeKindName,
                TotalCount = x.DailyTotalPlanResidentCount,
                Value = x.TotalPlanResidentCount,
            }));
        }

        public override bool ExportCsv(string filePath, Encoding encoding)
        {
            // This method returns true after writing; a write failure comes back as an exception
            // from File.WriteAllLines, not as false.
            File.WriteAllLines(filePath, CsvLines(), encoding);
            return true;
        }

        public override bool CopyToClipBoard(Encoding encoding)
        {
            // Lines are joined with Environment.NewLine into one text block for the clipboard.
            Clipboard.SetText(string.Join(Environment.NewLine, CsvLines()));
            return true;
        }

        /// <summary>
        /// Each row of the matrix's CSV data becomes one line, with its fields joined by commas.
        /// </summary>
        private IEnumerable<string> CsvLines() => _matrix.GetCsvData().Select(x => string.Join(",", x));
    }
}
