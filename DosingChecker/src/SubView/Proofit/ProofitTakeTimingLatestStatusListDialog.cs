/*
 * Shows, for one facility, one row per latest received take-timing master with its last completion
 * time, and opens a compare dialog that can apply the selected row to the facility's master.
 * ReFleshAsync loads the list on Shown, on the refresh button and after a compare that reports a
 * change; a failed or refused first load closes the dialog. Compare is reached from the button or
 * by a grid double-click, both through CompareInternal. IsChanged tells the caller whether any
 * compare in this session reported a change. A second button shows the raw received rows for
 * diagnosis in a throwaway grid window.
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
using LatestStatusItem = WebService.Rest.Dto.TakeTimingMasterLatestStatusLoadRestOutDto.TakeTimingMasterLatestStatusLoadRestLoadRestItem;

namespace DosingChecker.SubView.Proofit
{
    /// <summary>
    /// 受信した服用時点マスタの最終取込状態一覧ダイアログ
    /// 分包機ごとの最新の受信マスタを一覧し、比較画面で施設の服用時点マスタへ反映する。
    /// </summary>
    public partial class ProofitTakeTimingLatestStatusListDialog : BaseClass
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>リポジトリ</summary>
        private readonly IProofitRestRepository _repository;

        /// <summary>服用時点マスタへ反映したか</summary>
        public bool IsChanged { get; private set; }

        /// <summary>コンストラクタ</summary>
        public ProofitTakeTimingLatestStatusListDialog(Guid facilityId)
        {
            InitializeComponent();
            _facilityId = facilityId;
            // The repository reports through a behavior bound to this form; the callers here
            // return quietly when IsSuccessfulStatusCode is false.
            _repository = new ProofitRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        private void ProofitTakeTimingLatestStatusListDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                DataGridViewHelper.SetDefault(grid);
                // Compare and receive-data stay off until the loaded result grants them.
                CompareButton.Enabled = ReceiveDataButton.Enabled = false;
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        private async void ProofitTakeTimingLatestStatusListDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                VisibleToProgressLock();
                // False means a failed status, a refusal by the server or no read permission, and
                // in each case the dialog closes.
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
            var restOut = await _repository.TakeTimingMasterLatestStatusLoadAsync(_facilityId, CancellationToken.None);
            if (!restOut.IsSuccessfulStatusCode)
            {
                return false;
            }
            // The success flag is checked before the permission flag, so a server refusal shows
            // its own message instead of the permission warning.
            if (!restOut.Result.IsSuccess)
            {
                ShowWarningDialog(restOut.Result.UserMessage);
                return false;
            }
            if (!restOut.Result.CanRead)
            {
                ShowWarningDialog("服用時点マスタの受信情報を参照する権限がありません。");
                return false;
            }

            // Rows keep the server's order. A null list binds as empty, and a missing CompletedJst
            // shows as 未取込 instead of a time.
            bindingSource.DataSource = (restOut.Result.Items ?? Array.Empty<LatestStatusItem>())
                .Select(x => new BindModel
                {
                    Item = x,
                    IdentCode = x.IdentCode,
                    PharmacyCode = x.TakeTimingMasterPharmacyCode,
                    CompletedJst = x.CompletedJst.HasValue ? x.CompletedJst.Value.ToString("yyyy/MM/dd HH:mm") : "未取込",
                })
                .ToArray();

            // Button availability comes from list-wide flags in the result, not from the selected
            // row.
            CompareButton.Enabled = restOut.Result.CanCompare;
            ReceiveDataButton.Enabled = restOut.Result.CanDiagnostics;
            return true;
        }

        private void CompareButton_Click(object sender, EventArgs e)
        {
            CompareInternal();
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click compares only while the compare button is enabled, so it needs the
            // same permission as the button.
            if (!Dgv.Has(grid, e) || !CompareButton.Enabled)
            {
                return;
            }
            CompareInternal();
        }

        /// <summary>選択行の受信マスタを比較画面で開く</summary>
        private async void CompareInternal()
        {
            try
            {
                // This uses the current row; with an empty list Current is null and the warning is
                // shown.
                if (!(bindingSource.Current is BindModel m))
                {
                    ShowWarningDialog("対象の行を選択してください。");
                    return;
                }

                bool isChanged;
                using (var dialog = new ProofitTakeTimingCompareDialog(
                    _facilityId,
                    m.Item.ProcessingId,
                    m.Item.TakeTimingReceiveId,
                    m.Item.TakeTimingMasterPharmacyCode,
                    m.Item.IdentCode))
                {
                    dialog.ShowDialog(this);
                    // IsChanged is read inside the using block, before the compare dialog is
                    // disposed.
                    isChanged = dialog.IsChanged;
                }

                // When no change is reported, the list is not reloaded.
                if (!isChanged)
                {
                    return;
                }

                // This is set before the reload and never reset, so one applied compare marks the
                // whole session as changed even if the reload then fails.
                IsChanged = true;
                try
                {
                    VisibleToProgressLock();
                    // The bool result is ignored, so a refused reload keeps the old rows.
                    await ReFleshAsync();
                }
                finally
                {
                    InvisibleToProgressUnlock();
                }
            }
            catch (Exception ex)
            {
                // Errors from the compare dialog or the reload end here, because CompareInternal
                // is async void and nothing awaits it.
                LogError(ex, MethodBase.GetCurrentMethod(), "服用時点マスタ比較画面の表示に失敗しました。");
                ShowErrorDialog("服用時点マスタ比較画面の表示に失敗しました。");
            }
        }

        /// <summary>受信データボタンクリック(診断用に受信した服用時点の明細を表示)</summary>
        private async void ReceiveDataButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(bindingSource.Current is BindModel m))
                {
                    ShowWarningDialog("対象の行を選択してください。");
                    return;
                }

                BffRestResult<TakeTimingMasterReceiveDataListLoadRestDto> restOut;
                try
                {
                    VisibleToProgressLock();
                    // The request is keyed by the row's TakeTimingReceiveId. The lock covers only
                    // the request, so it is released before any dialog.
                    restOut = await _repository.TakeTimingMasterReceiveDataLoadAsync(_facilityId, m.Item.TakeTimingReceiveId, CancellationToken.None);
                }
                finally
                {
                    InvisibleToProgressUnlock();
                }

                if (!restOut.IsSuccessfulStatusCode)
                {
                    return;
                }
                // A refusal shows the server's message and opens no list.
                if (!restOut.Result.IsSuccess)
                {
                    ShowWarningDialog(restOut.Result.UserMessage);
                    return;
                }

                // Rows are ordered by IndexFromOne. The anonymous property names become the column
                // headers, and IsTimeSet shows as ○ or blank.
                var rows = (restOut.Result.Items ?? Array.Empty<TakeTimingMasterReceiveDataListLoadRestDto.TakeTimingMasterReceiveDataListLoadRestItem>())
                    .OrderBy(x => x.IndexFromOne)
                    .Select(x => new
                    {
                        番号 = x.IndexFromOne,
                        服用時点コード = x.TakeTimingCode,
                        服用時点名称 = x.TakeTimingName,
                        ラベル名称 = x.TakeTimingLabelName,
                        取込名称 = x.ImportTimingName,
                        時間指定 = x.IsTimeSet ? "○" : string.Empty,
                        薬局コード = x.PharmacyCode,
                        受信日時 = x.ReceiveJst.ToString("yyyy/MM/dd HH:mm"),
                    })
                    .ToArray();

                ShowListDialog("受信データ [" + m.IdentCode + "]", rows);
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), "受信データの表示に失敗しました。");
                ShowErrorDialog("受信データの表示に失敗しました。");
            }
        }

        /// <summary>読取専用の一覧を表示する</summary>
        private void ShowListDialog(string title, object dataSource)
        {
            // This builds a throwaway 900 by 500 form with a read-only grid; the using blocks
            // dispose both when the modal window closes.
            using (var f = new Form())
            using (var g = new DataGridView())
            {
                f.Text = title;
                f.ShowIcon = false;
                f.StartPosition = FormStartPosition.CenterParent;
                f.Size = new System.Drawing.Size(900, 500);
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

        private async void ReFleshButton_Click(object sender, EventArgs e)
        {
            try
            {
                VisibleToProgressLock();
                // The result is ignored, so a refused load leaves the previous rows in place.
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
            /// <summary>受信した最終取込状態</summary>
            public LatestStatusItem Item { get; set; }

            /// <summary>
            /// The three string properties are what the designer's columns bind to by
            /// DataPropertyName. Item keeps the source record for the ids passed to the compare and
            /// receive-data calls.
            /// </summary>
            public string IdentCode { get; set; }

            public string PharmacyCode { get; set; }

            /// <summary>
            /// This is already-formatted text, or 未取込 when the item has no completion time.
            /// </summary>
            public string CompletedJst { get; set; }
        }
    }
}
