/*
 * Loads a comparison between received take-timing entries and the take-timing master through the
 * REST repository, and lists every row whose status is not ExistsMatch. For the selected row, the
 * action is chosen by its status: rename, code allocation, new registration, or asking for the
 * setting kind first. After a successful action the list is loaded again. ReFleshAsync fills
 * _models and _restOutDto, and the action methods read them, so they only work after a successful
 * load. When the server reports that nothing is left to merge, the dialog calls the completion
 * endpoint, sets IsChanged and closes itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using static DosingChecker.SubView.Proofit.ProofitTakeTimingCompareDialog.CompareDisplayKind;

namespace DosingChecker.SubView.Proofit
{
    /// <summary>
    /// 服用時点受信情報 比較結果一覧ダイアログ
    /// </summary>
    public partial class ProofitTakeTimingCompareDialog : BaseClass
    {
        /// <summary>
        /// Shown by ReFleshAsync when the server reports that merge items remain, together with
        /// enabling the select button.
        /// </summary>
        public const string FindMargeItemsMessage = "反映されていない最新の服用時点マスタが存在します。";
        /// <summary>
        /// Shown when the server reports no remaining merge items, just before the completion
        /// request is sent.
        /// </summary>
        public const string EmptyMessage = "服用時点マスタの内容は全て反映されています。";

        /// <summary>リポジトリ</summary>
        private readonly IProofitRestRepository _repository;

        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>処理ID</summary>
        private readonly Guid _processingId;

        /// <summary>服用時点受信ID</summary>
        private readonly Guid _timingReceiveId;

        /// <summary>薬局コード</summary>
        private string _proofitPharmacyCode;

        /// <summary>分包機製造番号</summary>
        private string _proofitIdentCode;

        /// <summary>
        /// Holds every converted row from the last load, including ExistsMatch rows that the grid
        /// does not show; IsLastChange counts over this array.
        /// </summary>
        private BindModel[] _models;

        /// <summary>
        /// Result of the last load; the action methods take PharmacyId.Value and
        /// PackingMachineId.Value from it, so they expect both to be set.
        /// </summary>
        private ProofitTakeTimingsCompareListRestOutDto _restOutDto;

        // 結果を外部に知らせるプロパティ
        public bool IsChanged { get; set; }

        /// <summary>コンストラクタ</summary>
        public ProofitTakeTimingCompareDialog(Guid facilityId, Guid processingId, Guid timingReceiveId, string proofitPharmacyCode, string identCode)
        {
            // Must run first so the grid, buttons and binding source exist before anything else
            // touches them.
            InitializeComponent();

            //通信ハンドラ
            _repository = new ProofitRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

            // These values are fixed for the dialog's lifetime; every repository call reuses
            // _facilityId, and the load and completion calls also use the receive and processing
            // IDs.
            _facilityId = facilityId;
            _processingId = processingId;
            _timingReceiveId = timingReceiveId;
            _proofitPharmacyCode = proofitPharmacyCode;
            _proofitIdentCode = identCode;
        }

        //画面初期表示
        private async void ProofitTakeTimingCompareDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Registers the delegates the base class runs around long work. Lock detaches all
                // three click handlers so clicks during a request do nothing; unlock re-attaches
                // them.
                base.Init(
                    lockAction: () =>
                    {
                        grid.Enabled = false;
                        ReFleshButton.Click -= ReFleshButton_Click;
                        SelectExecuteButton.Click -= SelectExecuteButton_Click;
                        CloseButton.Click -= CloseButton_Click;
                    },
                    unlockAction: () =>
                    {
                        grid.Enabled = true;
                        // Removing before adding keeps each handler attached exactly once, even if
                        // unlock runs more than once, because removing a handler that is not
                        // attached does nothing.
                        ReFleshButton.Click -= ReFleshButton_Click;
                        ReFleshButton.Click += ReFleshButton_Click;
                        SelectExecuteButton.Click -= SelectExecuteButton_Click;
                        SelectExecuteButton.Click += SelectExecuteButton_Click;
                        CloseButton.Click -= CloseButton_Click;
                        CloseButton.Click += CloseButton_Click;
                    }
                );

                // The progress lock goes up before the first load so the buttons cannot be used
                // while data is missing.
                base.VisibleToProgressLock();

                // False only means the HTTP status was not successful, so the dialog closes. On
                // the all-merged path ReFleshAsync closes the form itself and returns true, so
                // Close is not called twice.
                bool result = await ReFleshAsync();
                if (!result)
                {
                    Close();
                }
                return;
            }
            catch (Exception err)
            {
                // Any exception during the first load is logged as an initialisation error,
                // reported with a generic message, and the dialog closes.
                LogInitializeError(err, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
                return;
            }
            finally
            {
                // Runs on every path, including after Close, so the lock taken before the load is
                // always released.
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>データ表示</summary>
        private async Task<bool> ReFleshAsync()
        {
            // Asks the server for the comparison list for this facility and receive ID; no
            // cancellation is possible.
            BffRestResult<ProofitTakeTimingsCompareListRestOutDto> restOut = await _repository.TakeTimingMasterMargeLoadAsync(
                _facilityId,
                _timingReceiveId,
                CancellationToken.None);
            // A failed HTTP status returns false without showing a message here; callers decide
            // what to do, and Load closes the dialog.
            if (!restOut.IsSuccessfulStatusCode)
            {
                return false;
            }
            // A business-level failure only shows the server's message; processing continues with
            // whatever items the result carries.
            if (!restOut.Result.IsSuccess)
            {
                ShowErrorDialog(restOut.Result.UserMessage);
            }

            // The whole list is converted and kept, and the DTO is stored for later actions,
            // before any filtering is applied.
            _models = ConvertToBinds(restOut.Result.CompareItems);
            _restOutDto = restOut.Result;

            // Matching rows are hidden. For example, with five items of which three are
            // ExistsMatch, the grid shows two rows.
            var ts = _models.Where(x => x.CompareStatus != CompareDisplayKind.ExistsMatch).ToArray();
            // Back to the first row first: Mono's grid throws when a new list ends above its current row.
            bindingSource.Position = 0;
            bindingSource.DataSource = ts;

            // EmptyMargeItems false means work remains, so the dialog stays open with the select
            // button enabled.
            if (!restOut.Result.EmptyMargeItems)
            {
                SetMessage(FindMargeItemsMessage, Color.Black);
                SelectExecuteButton.Enabled = true;
                return true;
            }
            // From here the server says everything is merged: selecting is disabled and the
            // completion request is sent without asking for confirmation.
            SetMessage(EmptyMessage, Color.Black);
            SelectExecuteButton.Enabled = false;
            ShowInfoDialog($"分包機[{restOut.Result.ProofitIdentCode}]の変更内容が全て反映されましたので、完了処理を行います。");
            // The completion call uses the processing ID rather than the receive ID.
            var restOut2 = await _repository.TakeTimingMasterMargeSaveCompleteAsync(_facilityId, _processingId, CancellationToken.None);
            if (!restOut2.IsSuccessfulStatusCode)
            {
                return true; //完了処理できなかったが終了時にやってくれると信じる
            }
            if (!restOut2.Result.IsSuccess)
            {
                ShowErrorDialog($"完了処理に失敗しました。{Environment.NewLine}{restOut2.Result.UserMessage}");
                return true;  //完了処理できなかったが終了時にやってくれると信じる
            }
            // IsChanged becomes true only after the completion request succeeds; failed completion
            // keeps the dialog open and IsChanged unchanged.
            IsChanged = true;
            ShowInfoDialog("処理が完了しました。");

            // Closing here still returns true, so the Load handler does not treat it as a failure.
            Close(); //全部反映されているので処理が完了しただけで終わり

            return true;
        }

        /// <summary>最後の変更か？</summary>
        private bool IsLastChange()
        {
            // Before the first load, or with an empty list, there is no last change.
            if (_models == null || !_models.Any())
            {
                return false;
            }
            // Counts non-matching rows and answers true only for exactly one. For example, a count
            // of 1 gives true, while 0 or 2 give false.
            var sum = _models.Count(x => x.CompareStatus != CompareDisplayKind.ExistsMatch);
            return sum == 1;
        }

        /// <summary>表示更新ボタンクリック</summary>
        private async void ReFleshButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The base lock runs the lock delegate, so the buttons stay inert until the
                // finally block unlocks them.
                base.VisibleToProgressLock();
                // The bool result is ignored here; if the load fails, the previous rows stay on
                // screen.
                await ReFleshAsync();
                return;
            }
            catch (Exception err)
            {
                // Exceptions are logged and shown as a refresh failure instead of reaching the
                // async void caller.
                LogError(err, MethodBase.GetCurrentMethod(), ErrorMessageResource.ReFleshFailed);
                ShowErrorDialog(ErrorMessageResource.ReFleshFailed);
                return;
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>選択処理ボタンクリック</summary>
        private async void SelectExecuteButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Locks the form for the whole chain: confirmation, server call, any sub-dialog,
                // and the reload that follows.
                base.VisibleToProgressLock();
                await SelectExecuteInternalAsync();
                return;
            }
            catch (Exception err)
            {
                LogError(err, MethodBase.GetCurrentMethod(), ErrorMessageResource.ReFleshFailed);
                ShowErrorDialog(ErrorMessageResource.ReFleshFailed);
                return;
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>閉じるボタンクリック</summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closes without changing IsChanged, so the caller sees whatever the completion step
            // last set.
            Close();
        }

        /// <summary>選択行の内容で選択処理</summary>
        private async Task SelectExecuteInternalAsync()
        {
            // Current is null when the grid has no rows, so nothing happens.
            BindModel m = (BindModel)bindingSource.Current;
            if (m == null)
            {
                return;
            }

            bool result = false;
            // Dispatches on the row's status. ExistsMatch and any value outside the enum return
            // without reloading.
            switch (m.CompareStatus)
            {
                case ExistsNameMissMatch:
                    result = await ExistsNameChangeAsync(m);
                    break;

                case TimeSetCodeAllocation:
                    result = await ExistsCodeAllocationAsync(m);
                    break;

                case TimeSetNewRegister:
                    result = await ExistsTimeSetRegisterMasterAsync(m);
                    break;

                case KindUnknownCodeAllocationOrNewRegister:
                    result = await SelectKindUnknownAsync(m);
                    break;

                default:
                    return;
            }

            // Reloads only after a successful action; cancelling a confirmation or sub-dialog
            // leaves the list as it is.
            if (result)
            {
                await ReFleshAsync(); //リフレッシュする
            }
        }

        /// <summary>名称変更</summary>
        private async Task<bool> ExistsNameChangeAsync(BindModel m)
        {
            // Guard so this method does nothing if it is called for a row of another status; it
            // returns true, which triggers a reload.
            if (m.CompareStatus != ExistsNameMissMatch)
            {
                return true;
            }
            // The confirmation shows the current master name, then an arrow, then the received
            // name.
            var message = "名称を変更します。" + Environment.NewLine + m.FkTakeTimingName + " → " + m.ProofitTakeTimingName;
            // ConfirmIsCancel returning true means the user declined, so nothing is sent.
            if (MsgBox.ConfirmIsCancel(this, message, "確認"))
            {
                return false;
            }

            // The rename targets the row's existing master ID, so this status needs FkTakeTimingId
            // to be set.
            var input = new TakeTimingMargeNameChangeV2RestInDto
            {
                FkTakeTimingId = m.FkTakeTimingId.Value,
                ProofitReceiveDataId = m.ReceiveDataId,
                AfterName = m.ProofitTakeTimingName,
                PharmacyId = _restOutDto.PharmacyId.Value
            };
            var restOut = await _repository.TakeTimingMasterMargeNameChangeAsync(_facilityId, input, CancellationToken.None);
            if (!restOut.IsSuccessfulStatusCode)
            {
                return false;
            }
            // A server-side rejection shows the failure message as a warning and reports failure,
            // so no reload happens.
            if (!restOut.Result.IsSuccess)
            {
                ShowWarningDialog(restOut.FailedUserMessage);
                return false;
            }

            return true;
        }

        /// <summary>既存マスタへのコード割当</summary>
        private async Task<bool> ExistsCodeAllocationAsync(BindModel m)
        {
            // Unlike CodeAllocationAsync, the target is the row's own FkTakeTimingId and the
            // message names the current master entry.
            var message = "既存のマスタへコード割当を実行します。"
                        + Environment.NewLine + "割当コード：" + m.ProofitTakeTimingCode
                        + Environment.NewLine + "割当先名称：" + m.FkTakeTimingName;
            if (MsgBox.ConfirmIsCancel(this, message, "確認"))
            {
                return false;
            }

            // The received code is attached to the existing master entry for this pharmacy and
            // packing machine.
            var input = new TakeTimingMargeCodeAllocationV2RestInDto
            {
                TakeTimingCode = m.ProofitTakeTimingCode,
                FkTakeTimingId = m.FkTakeTimingId.Value,
                ProofitReceiveDataId = m.ReceiveDataId,
                PackingMachineId = _restOutDto.PackingMachineId.Value,
                PharmacyId = _restOutDto.PharmacyId.Value
            };
            var restOut = await _repository.TakeTimingMasterMargeCodeAllocationAsync(_facilityId, input, CancellationToken.None);
            if (!restOut.IsSuccessfulStatusCode)
            {
                return false;
            }
            if (!restOut.Result.IsSuccess)
            {
                ShowWarningDialog(restOut.FailedUserMessage);
                return false;
            }

            return true;
        }

        /// <summary>設定種別を選択してコード割当または新規登録</summary>
        private async Task<bool> SelectKindUnknownAsync(BindModel m)
        {
            // 設定種別の選択
            bool isTimeSet;
            // The user picks the setting kind first; closing the dialog with anything other than
            // OK cancels the whole action.
            using (var f = new ProofitTimingSelectTimeSettingKindDialog())
            {
                var fRes = f.ShowDialog(this);
                if (fRes != DialogResult.OK)
                {
                    return false;
                }
                // Read before the using block disposes the dialog.
                isTimeSet = f.IsTimeSet;
            }

            // 設定種別に従った割当・新規登録
            if (isTimeSet)
            {
                // If the server found a time-set master to allocate to, the code is attached to
                // it; otherwise the registration dialog opens with isTimeSet true.
                if (m.TimeSetFindAllocationTakeTimingId.HasValue)
                {
                    if (!await CodeAllocationAsync(m.ReceiveDataId, m.TimeSetFindAllocationTakeTimingId.Value, m.ProofitTakeTimingCode, m.ProofitTakeTimingName, true))
                    {
                        return false;
                    }
                }
                else
                {
                    using (var f = new ProofitTakeTimingRegisterDialog(_facilityId, m.ReceiveDataId, _restOutDto.PharmacyId.Value, _restOutDto.PackingMachineId.Value, m.ProofitTakeTimingCode, m.ProofitTakeTimingName, true))
                    {
                        if (f.ShowDialog(this) != DialogResult.OK)
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                // Same choice for the other kind: allocate to the server-suggested entry if there
                // is one, else register with isTimeSet false.
                if (m.PotionCodeAllocationTakeTimingId.HasValue)
                {
                    if (!await CodeAllocationAsync(m.ReceiveDataId, m.PotionCodeAllocationTakeTimingId.Value, m.ProofitTakeTimingCode, m.ProofitTakeTimingName, false))
                    {
                        return false;
                    }
                }
                else
                {
                    using (var f = new ProofitTakeTimingRegisterDialog(_facilityId, m.ReceiveDataId, _restOutDto.PharmacyId.Value, _restOutDto.PackingMachineId.Value, m.ProofitTakeTimingCode, m.ProofitTakeTimingName, false))
                    {
                        if (f.ShowDialog(this) != DialogResult.OK)
                        {
                            return false;
                        }
                    }
                }
            }
            // Reached only when the allocation or registration went through, which makes the
            // caller reload.
            return true;
        }

        /// <summary>コード割当実行</summary>
        private async Task<bool> CodeAllocationAsync(Guid receiveDataId, Guid takeTimingId, string code, string name, bool isTimeSet)
        {
            // The kind label comes from isTimeSet: true gives 定期薬 and false gives 頓服薬.
            var message = "既存のマスタへコード割当を実行します。"
                        + Environment.NewLine + "設定種別："+(isTimeSet ? "定期薬" : "頓服薬") + "割当コード：" + code
                        + Environment.NewLine + "割当先名称：" + name;
            if (MsgBox.ConfirmIsCancel(this, message, "確認"))
            {
                return false;
            }

            // Builds the same request as ExistsCodeAllocationAsync, but the target ID comes from
            // the caller instead of the row.
            var input = new TakeTimingMargeCodeAllocationV2RestInDto
            {
                TakeTimingCode = code,
                FkTakeTimingId = takeTimingId,
                ProofitReceiveDataId = receiveDataId,
                PackingMachineId = _restOutDto.PackingMachineId.Value,
                PharmacyId = _restOutDto.PharmacyId.Value
            };
            var restOut = await _repository.TakeTimingMasterMargeCodeAllocationAsync(_facilityId, input, CancellationToken.None);
            if (!restOut.IsSuccessfulStatusCode)
            {
                return false;
            }
            if (!restOut.Result.IsSuccess)
            {
                ShowWarningDialog(restOut.FailedUserMessage);
                return false;
            }

            return true;
        }

        /// <summary>新規登録</summary>
        private async Task<bool> ExistsTimeSetRegisterMasterAsync(BindModel m)
        {
            // The registration dialog does the saving; it gets the row's own ProofitIsTimeSet as
            // the kind, and OK is taken as success.
            using (var f = new ProofitTakeTimingRegisterDialog(_facilityId, m.ReceiveDataId, _restOutDto.PharmacyId.Value, _restOutDto.PackingMachineId.Value, m.ProofitTakeTimingCode, m.ProofitTakeTimingName, m.ProofitIsTimeSet))
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
            }
            // Wraps a constant true so the method keeps the same Task<bool> shape as the other
            // actions.
            return await Task.FromResult(true);
        }

        /// <summary>バインド変換</summary>
        private BindModel[] ConvertToBinds(IEnumerable<ProofitTakeTimingsCompareListRestOutDto.ProofitTakeTimingsCompareListRestItem> sources)
        {
            // The integer status is cast without any check, so unknown numbers become enum values
            // with no name. Allocation IDs and names are null when the server sent no suggestion
            // item.
            return sources.Select(x => new BindModel 
            {
                CompareStatus = (CompareDisplayKind)x.CompareStatus,
                ReceiveDataId = x.ReceiveDataId,
                No = x.No,
                FkTakeTimingCode = x.FkTakeTimingCode,
                FkTakeTimingName = x.FkTakeTimingName,
                ProofitTakeTimingCode = x.ProofitTakeTimingCode,
                ProofitTakeTimingName = x.ProofitTakeTimingName,
                ProofitIsTimeSet = x.ProofitIsTimeSet,
                FkIsTimeSet = x.FkIsTimeSet,
                FkSortOrder = x.FkSortOrder,
                FkTakeTimingId = x.FkTakeTimingId,
                TimeSetFindAllocationTakeTimingId = x.TimeSetCodeAllocationItem?.FkTakeTimingId,
                TimeSetFindAllocationTakeTimingName = x.TimeSetCodeAllocationItem?.FkTakeTimingName,
                PotionCodeAllocationTakeTimingId = x.PotionCodeAllocationItem?.FkTakeTimingId,
                PotionCodeAllocationTakeTimingName = x.PotionCodeAllocationItem?.FkTakeTimingName,
            }).ToArray();
        }

        /// <summary>【差分】は色変更</summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Leaves the cell alone when Dgv.Nothing reports true for this event.
            if (Dgv.Nothing(this.grid, e)) return;

            // Only the status column is rewritten; its bound value is the enum, so it is cast
            // before the switch.
            if (Dgv.ColumnName(this.grid, e) == "compareStatusDataGridViewTextBoxColumn")
            {
                CompareDisplayKind v = (CompareDisplayKind)e.Value;

                string displayValue;
                // Black stays for matching rows. Every actionable status turns red, and values
                // outside the enum show 不明 in blue.
                Color foreColor = Color.Black;
                switch (v)
                {
                    case ExistsMatch:
                        displayValue = "一致";
                        break;
                    case ExistsNameMissMatch:
                        displayValue = "名称変更";
                        foreColor = Color.Red;
                        break;
                    case TimeSetCodeAllocation:
                        displayValue = "コード割当";
                        foreColor = Color.Red;
                        break;
                    case TimeSetNewRegister:
                        displayValue = "新規登録";
                        foreColor = Color.Red;
                        break;
                    case KindUnknownCodeAllocationOrNewRegister:
                        displayValue = "設定種別選択";
                        foreColor = Color.Red;
                        break;
                    default:
                        displayValue = "不明";
                        foreColor = Color.Blue;
                        break;
                }
                // The selection colour is set too, so the status keeps its colour in the selected
                // row. FormattingApplied tells the grid the value is already the final display
                // text.
                e.Value = displayValue;
                e.CellStyle.ForeColor = foreColor;
                e.CellStyle.SelectionForeColor = foreColor;
                e.FormattingApplied = true; //フォーマット完了
            }
        }

        /// <summary>情報表示</summary>
        private void SetMessage(string s, Color foreColor)
        {
            // The message is prefixed with the local time as year-month-day and 24-hour clock, and
            // a null message becomes empty text.
            messageLabel.Text = string.Format(@"{0:yyyy-MM-dd HH:mm:ss} - {1}", DateTime.Now, s ?? string.Empty);
            messageLabel.ForeColor = foreColor;
        }
        /// <summary>バインド用モデル</summary>
        public class BindModel
        {
            /// <summary>
            /// Bound to the status column, where Grid_CellFormatting turns it into text; it is also
            /// the switch key in SelectExecuteInternalAsync.
            /// </summary>
            public CompareDisplayKind CompareStatus { get; set; }

            public Guid ReceiveDataId { get; set; }

            public int No { get; set; }

            public string ProofitTakeTimingCode { get; set; }

            public string ProofitTakeTimingName { get; set; }

            public bool ProofitIsTimeSet { get; set; }

            /// <summary>
            /// Null when the row has no existing master entry; the rename and direct allocation
            /// actions take .Value from it.
            /// </summary>
            public Guid? FkTakeTimingId { get; set; }

            public string FkTakeTimingCode { get; set; }

            public string FkTakeTimingName { get; set; }

            public bool? FkIsTimeSet { get; set; }

            public int? FkSortOrder { get; set; }

            /// <summary>
            /// Taken from the server's time-set allocation suggestion. When it is null,
            /// SelectKindUnknownAsync opens the registration dialog instead of allocating.
            /// </summary>
            public Guid? TimeSetFindAllocationTakeTimingId { get; set; }
            public string TimeSetFindAllocationTakeTimingName { get; set; }

            /// <summary>
            /// Taken from the server's potion allocation suggestion; it is used the same way in the
            /// non-time-set branch.
            /// </summary>
            public Guid? PotionCodeAllocationTakeTimingId { get; set; }
            public string PotionCodeAllocationTakeTimingName { get; set; }
        }

        /// <summary>
        /// The numbers match the integer statuses that ConvertToBinds casts from the server result;
        /// only ExistsMatch rows are hidden from the grid.
        /// </summary>
        public enum CompareDisplayKind
        {
            /// <summary>現存と一致するため比較対象外</summary>
            ExistsMatch = 1,

            /// <summary>現存に存在し、名称が異なる場合（名称変更）</summary>
            ExistsNameMissMatch = 2,

            /// <summary>既存マスタへのコード割当</summary>
            TimeSetCodeAllocation = 3,

            /// <summary>新規登録</summary>
            TimeSetNewRegister = 4,

            /// <summary>設定種別を選択してコード割当または新規登録</summary>
            KindUnknownCodeAllocationOrNewRegister = 5,
        }
    }
}
