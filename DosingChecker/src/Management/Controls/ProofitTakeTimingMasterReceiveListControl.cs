/*
 * Shows the latest take-timing master received for each pharmacy, with when it was taken in.
 * Selecting one lists the timings it holds. LoadAsync fills the upper grid and records whether the
 * account may see the received data. SelectAsync reads that flag before asking for the selected
 * master's timings. Both methods clear their grids first, so a failure or refusal leaves them
 * empty rather than stale.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Repository;
using LatestStatusItem = WebService.Rest.Dto.TakeTimingMasterLatestStatusLoadRestOutDto.TakeTimingMasterLatestStatusLoadRestLoadRestItem;

namespace DosingChecker.Management.Controls
{
    /// <summary>
    /// PROOFIT 受信一覧: the take-timing masters the facility received from PROOFIT, the latest of each
    /// pharmacy with when it was taken in, and the timings the selected one holds.
    /// </summary>
    public class ProofitTakeTimingMasterReceiveListControl : ManagementPageControl
    {
        private readonly IProofitRestRepository _repository;
        private readonly DataGridView _receiveGrid;
        private readonly DataGridView _dataGrid;
        private bool _canDiagnostics;

        public override ManagementKind Kind => ManagementKind.ProofitTakeTimingMasterReceiveList;

        public ProofitTakeTimingMasterReceiveListControl()
        {
            _repository = new ProofitRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            // The Fill data grid is added before the Top receive grid, so the receive grid is
            // docked above it and the data grid takes the rest.
            _dataGrid = AddGrid(Body, "receiveDataGrid", DockStyle.Fill, "IndexFromOne", "番号", "TakeTimingCode", "服用時点コード", "TakeTimingName", "服用時点名称",
                "TakeTimingLabelName", "ラベル名称", "ImportTimingName", "取込名称", "IsTimeSet", "?時間指定", "ReceiveJst", "受信日時");
            _receiveGrid = AddGrid(Body, "receiveGrid", DockStyle.Top, "IdentCode", "識別コード", "TakeTimingMasterPharmacyCode", "薬局コード", "CompletedJst", "取込日時");
            _receiveGrid.Height = 220;
            // A master not yet taken in has no CompletedJst and shows 未取込.
            _receiveGrid.Columns["CompletedJst"].DefaultCellStyle.NullValue = "未取込";
            // Mono hands a column's NullValue to no cell (a null shows empty), so the column's is put in here.
            _receiveGrid.CellFormatting += (sender, e) => { if (e.Value == null && e.ColumnIndex >= 0) { e.Value = _receiveGrid.Columns[e.ColumnIndex].DefaultCellStyle.NullValue; e.FormattingApplied = true; } };
            // Both date columns share the same minute-precision format.
            _receiveGrid.Columns["CompletedJst"].DefaultCellStyle.Format = _dataGrid.Columns["ReceiveJst"].DefaultCellStyle.Format = "yyyy/MM/dd HH:mm";
            _receiveGrid.SelectionChanged += async (sender, e) => await RunAsync(SelectAsync, ErrorMessageResource.GetFailed);
            // This page has no commands, so the bottom bar is hidden.
            CommandBar.Visible = false;
            Initialize();
        }

        protected override async Task LoadAsync()
        {
            _receiveGrid.DataSource = _dataGrid.DataSource = null;
            var result = await _repository.TakeTimingMasterLatestStatusLoadAsync(CurrentFacility.FacilityId, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode) return;
            // There are two refusals. A failed request shows the server's message, while a
            // successful one without the read right shows the fixed message.
            if (!result.Result.IsSuccess || !result.Result.CanRead)
            {
                ShowWarningDialog(result.Result.IsSuccess ? "服用時点マスタの受信情報を参照する権限がありません。" : result.Result.UserMessage);
                return;
            }
            // Kept for SelectAsync, which asks for timings only when this is true.
            _canDiagnostics = result.Result.CanDiagnostics;
            _receiveGrid.DataSource = result.Result.Items ?? Array.Empty<LatestStatusItem>();
        }

        /// <summary>The timings of the current row's master, for an account that may see the received data.</summary>
        private async Task SelectAsync()
        {
            var item = Current<LatestStatusItem>(_receiveGrid);
            // Cleared before any check, so without the right, or with no current row, the lower
            // grid stays empty.
            _dataGrid.DataSource = null;
            if (item == null || !_canDiagnostics) return;
            var result = await _repository.TakeTimingMasterReceiveDataLoadAsync(CurrentFacility.FacilityId, item.TakeTimingReceiveId, CancellationToken.None);
            // A reply for a row that is no longer current is dropped.
            if (!result.IsSuccessfulStatusCode || Current<LatestStatusItem>(_receiveGrid) != item) return;
            if (!result.Result.IsSuccess)
            {
                ShowWarningDialog(result.Result.UserMessage);
                return;
            }
            // Rows are shown in IndexFromOne order. A null item list shows as empty.
            _dataGrid.DataSource = (result.Result.Items ?? Array.Empty<WebService.Rest.Dto.TakeTimingMasterReceiveDataListLoadRestDto.TakeTimingMasterReceiveDataListLoadRestItem>())
                .OrderBy(x => x.IndexFromOne).ToArray();
        }
    }
}
