/*
 * Lists received plan data for one facility that has not yet been taken in, lets the user check
 * rows, and either starts their import or moves them to the trash through the REST repository. The
 * Shown handler loads the list once the form is visible, and a failed or forbidden load closes the
 * dialog. Start and trash both go through ExecuteAsync, which holds the progress lock, reports the
 * server's success flag and reloads the list on success. The grid is bound through bindingSource
 * to an array of BindModel rows. GetSelectedModels reads that same array back, so the checked
 * state lives in the row objects.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using ReceiveItem = WebService.Rest.Dto.PlanReceiveListLoadRestOutDto.PlanReceiveListLoadRestItem;

namespace DosingChecker.SubView.Proofit
{
    /// <summary>
    /// 保留中予定一覧ダイアログ
    /// 分包機から受信した予定データのうち取り込まれていないものを一覧し、処理開始またはゴミ箱へ移動する。
    /// </summary>
    public partial class ProofitPlanPendingListDialog : BaseClass
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>リポジトリ</summary>
        private readonly IProofitRestRepository _repository;

        /// <summary>コンストラクタ</summary>
        public ProofitPlanPendingListDialog(Guid facilityId)
        {
            InitializeComponent();
            _facilityId = facilityId;
            // The repository is given this form through the notify behavior, so whatever it does
            // for an unexpected HTTP status is tied to this dialog. The callers here only test
            // IsSuccessfulStatusCode and return quietly when it is false.
            _repository = new ProofitRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        private void ProofitPlanPendingListDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                DataGridViewHelper.SetDefault(grid);
                // Only the selection check box is editable; SetDefault makes the whole grid read-only.
                grid.ReadOnly = false;
                isSelectColumn.ReadOnly = false;
                // All three action buttons stay off until ReFleshAsync sets them from the
                // permission flags in the loaded result.
                StartButton.Enabled = TrashButton.Enabled = DetailButton.Enabled = false;
            }
            catch (Exception ex)
            {
                // If setup fails, the error is logged and shown and then the dialog closes.
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        private async void ProofitPlanPendingListDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                // The lock is released in finally, so it is let go whether the load returns false,
                // throws or succeeds.
                VisibleToProgressLock();
                // A false result means a failed HTTP status or no read permission; either way
                // there is nothing to show, so the dialog closes.
                if (!await ReFleshAsync())
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>一覧を取得して表示する</summary>
        private async Task<bool> ReFleshAsync()
        {
            // The token is CancellationToken.None, so the load cannot be cancelled from this
            // dialog and runs until the repository returns or throws.
            var restOut = await _repository.PlanReceiveListLoadAsync(_facilityId, CancellationToken.None);
            if (!restOut.IsSuccessfulStatusCode)
            {
                return false;
            }
            // The permission check comes before binding, so a user without read rights sees the
            // warning and the grid keeps whatever it held.
            if (!restOut.Result.CanRead)
            {
                ShowWarningDialog("保留中予定を参照する権限がありません。");
                return false;
            }

            // Back to the first row first: Mono's grid throws when a new list ends above its current row.
            bindingSource.Position = 0;
            // A null list binds as empty. Rows are sorted on the DateTime ReceiveJst before it is
            // turned into text, so the order is by time rather than by the formatted string. Each
            // row keeps its source item in Item for the later permission and id lookups.
            bindingSource.DataSource = (restOut.Result.ReceiveList ?? Array.Empty<ReceiveItem>())
                .OrderBy(x => x.ReceiveJst)
                .Select(x => new BindModel
                {
                    Item = x,
                    ReceiveJst = x.ReceiveJst.ToString("yyyy/MM/dd HH:mm"),
                    StatusDisplay = x.StatusDisplay,
                    ErrorStatusDisplay = x.ErrorStatusDisplay,
                    PatientCode = x.PatientCode,
                    PatientName = x.PatientName,
                    PharmacyName = x.PharmacyName,
                    PlanCount = x.PlanCount,
                    PlanDateSummary = x.PlanDateSummary,
                    TakeTimingSummary = x.TakeTimingSummary,
                    Message = x.Message,
                })
                .ToArray();

            // These are list-wide flags from the server; the per-row CanStart and CanTrash are
            // checked again when a button is pressed.
            StartButton.Enabled = restOut.Result.CanStart;
            TrashButton.Enabled = restOut.Result.CanTrash;
            DetailButton.Enabled = restOut.Result.CanDiagnostics;
            return true;
        }

        /// <summary>チェックされた行</summary>
        private BindModel[] GetSelectedModels()
        {
            // EndEdit first commits a check box that is still being edited, so a click that has
            // not left the cell is counted.
            grid.EndEdit();
            // If DataSource is not a BindModel array, as before the first successful load, this
            // yields no rows and the callers warn that nothing is selected.
            return (bindingSource.DataSource as BindModel[] ?? Array.Empty<BindModel>()).Where(x => x.IsSelect).ToArray();
        }

        /// <summary>処理開始ボタンクリック</summary>
        private async void StartButton_Click(object sender, EventArgs e)
        {
            var selected = GetSelectedModels();
            if (!selected.Any())
            {
                ShowWarningDialog("処理対象の行を選択してください。");
                return;
            }
            // One checked row that cannot start blocks the whole request: with three rows checked
            // and one of them not startable, only the warning is shown and nothing is sent.
            if (selected.Any(x => !x.Item.CanStart))
            {
                ShowWarningDialog("処理開始できない行が選択されています。");
                return;
            }
            if (!ShowYesNoDialogIsYes($"選択した{selected.Length}件の予定の取込処理を開始しますか？"))
            {
                return;
            }

            await ExecuteAsync(async () =>
            {
                // The request carries one ReceiveId per checked row, in the grid's order.
                var req = new PlanReceiveListStartRestInDto { ReceiveIds = selected.Select(x => x.Item.ReceiveId).ToArray() };
                var restOut = await _repository.PlanReceiveListProcessingStartAsync(_facilityId, req, CancellationToken.None);
                return (restOut.IsSuccessfulStatusCode, restOut.Result);
            }, "取込処理を開始しました。");
        }

        /// <summary>ゴミ箱ボタンクリック</summary>
        private async void TrashButton_Click(object sender, EventArgs e)
        {
            var selected = GetSelectedModels();
            if (!selected.Any())
            {
                ShowWarningDialog("処理対象の行を選択してください。");
                return;
            }
            if (selected.Any(x => !x.Item.CanTrash))
            {
                ShowWarningDialog("ゴミ箱へ移動できない行が選択されています。");
                return;
            }
            if (!ShowYesNoDialogIsYes($"選択した{selected.Length}件の予定をゴミ箱へ移動しますか？"))
            {
                return;
            }

            // Checked rows with timing indices A, A and B send two ids, A and B, while the
            // confirmation above still counts three rows.
            await ExecuteAsync(async () =>
            {
                // Trashing is keyed by timing index, so rows of the same index are sent once.
                var req = new PlanReceiveListTrashRestInDto { TimingIndexIds = selected.Select(x => x.Item.TimingIndexId).Distinct().ToArray() };
                var restOut = await _repository.PlanReceiveListProcessingTrashAsync(_facilityId, req, CancellationToken.None);
                return (restOut.IsSuccessfulStatusCode, restOut.Result);
            }, "ゴミ箱へ移動しました。");
        }

        /// <summary>更新処理を実行し、成功したら再表示する</summary>
        private async Task ExecuteAsync(Func<Task<(bool isSuccessfulStatusCode, SuccessFlagBaseRestOutDto result)>> action, string completedMessage)
        {
            try
            {
                VisibleToProgressLock();

                // The action only makes the REST call. The tuple carries the HTTP outcome and the
                // server's success flag, so start and trash share the reporting below.
                var (isSuccessfulStatusCode, result) = await action();
                // On a failed status nothing is shown here and the list is not reloaded.
                if (!isSuccessfulStatusCode)
                {
                    return;
                }
                // The server can refuse with a message of its own; the list is then left as it
                // was, without a reload.
                if (!result.IsSuccess)
                {
                    ShowErrorDialog(result.UserMessage);
                    return;
                }

                // The reload runs after the info dialog is closed and is still under the progress
                // lock. Its bool result is ignored, so a refused reload just leaves the old rows
                // on screen.
                ShowInfoDialog(completedMessage);
                await ReFleshAsync();
            }
            catch (Exception ex)
            {
                // Exceptions from the request or from the reload end here, so the async void click
                // handlers that await this method do not let them escape.
                LogError(ex, MethodBase.GetCurrentMethod(), "保留中予定の処理に失敗しました。");
                ShowErrorDialog("保留中予定の処理に失敗しました。");
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>詳細ボタンクリック(診断用に受信データの明細を表示)</summary>
        private async void DetailButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The detail follows the current row of the binding source, not the checked boxes.
                if (!(bindingSource.Current is BindModel m))
                {
                    ShowWarningDialog("対象の行を選択してください。");
                    return;
                }

                BffRestResult<PlanReceiveDataByTimingIndexLoadRestOutDto> restOut;
                try
                {
                    // The lock covers only the request, so it is released before any warning or
                    // the list window opens.
                    VisibleToProgressLock();
                    restOut = await _repository.PlanReceiveDataByTimingIndexLoadAsync(_facilityId, m.Item.TimingIndexId, CancellationToken.None);
                }
                finally
                {
                    InvisibleToProgressUnlock();
                }

                if (!restOut.IsSuccessfulStatusCode)
                {
                    return;
                }

                var rows = (restOut.Result.Data ?? Array.Empty<PlanReceiveDataByTimingIndexLoadRestOutDto.PlanReceiveDataByTimingIndexLoadRestItem>())
                    .OrderBy(x => x.IndexFromOne)
                    .Select(x => new
                    {
                        番号 = x.IndexFromOne,
                        服用時点コード = x.TakeTimingCode,
                        予定日 = x.PlanDate.ToString("yyyy/MM/dd"),
                        完了 = x.IsCompleted ? "○" : string.Empty,
                        完了日時 = x.CompleteJst.HasValue ? x.CompleteJst.Value.ToString("yyyy/MM/dd HH:mm") : string.Empty,
                        メッセージ = x.Messages,
                    })
                    .ToArray();

                ShowListDialog("受信データ詳細 [" + m.PatientName + "]", rows);
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "受信データ詳細の表示に失敗しました。");
                ShowErrorDialog("受信データ詳細の表示に失敗しました。");
            }
        }

        /// <summary>読取専用の一覧を表示する</summary>
        private void ShowListDialog(string title, object dataSource)
        {
            // This builds a throwaway form holding a read-only grid; the using blocks dispose both
            // once the modal window is closed.
            using (var f = new Form())
            using (var g = new DataGridView())
            {
                f.Text = title;
                f.ShowIcon = false;
                f.StartPosition = FormStartPosition.CenterParent;
                f.Size = new System.Drawing.Size(800, 500);
                g.Dock = DockStyle.Fill;
                g.ReadOnly = true;
                g.AllowUserToAddRows = false;
                g.AllowUserToDeleteRows = false;
                g.RowHeadersVisible = false;
                g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                g.DataSource = dataSource;
                f.Controls.Add(g);
                f.ShowDialog(this);
            }
        }

        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The check box is committed at once, so the selection is current without leaving the cell.
            if (grid.IsCurrentCellDirty)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private async void ReFleshButton_Click(object sender, EventArgs e)
        {
            try
            {
                VisibleToProgressLock();
                // The bool result is ignored, so on a refused load the previous rows stay.
                await ReFleshAsync();
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.ReFleshFailed);
                ShowErrorDialog(ErrorMessageResource.ReFleshFailed);
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>一覧の1行</summary>
        public class BindModel
        {
            /// <summary>
            /// This is the only value the user edits, through the check box; GetSelectedModels
            /// filters on it.
            /// </summary>
            public bool IsSelect { get; set; }

            /// <summary>受信データ</summary>
            public ReceiveItem Item { get; set; }

            /// <summary>
            /// This is display text only; sorting was done on the DateTime before it was formatted.
            /// </summary>
            public string ReceiveJst { get; set; }

            public string StatusDisplay { get; set; }

            public string ErrorStatusDisplay { get; set; }

            public string PatientCode { get; set; }

            public string PatientName { get; set; }

            public string PharmacyName { get; set; }

            public int PlanCount { get; set; }

            public string PlanDateSummary { get; set; }

            public string TakeTimingSummary { get; set; }

            public string Message { get; set; }
        }
    }
}
