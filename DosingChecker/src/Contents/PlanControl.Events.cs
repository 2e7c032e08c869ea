/*
 * Handles events and helpers for a WinForms control that shows one resident's dosing plan. It
 * covers selecting and searching residents, formatting the plan grid and deciding which rows show,
 * entering memos, showing hospitalization state, and opening modal dialogs. When the resident list
 * moves to a new position, the position-changed handler runs under Semaphore: it saves pending
 * edits for the previous resident, clears the plan state and reloads the plan grid for the last
 * selected date range. The QR-code receive handler is detached while other screens are open and
 * reattached afterwards, and AddQrCodeReceiveEvent leaves at most one subscription. The shared
 * state is _currentResident, residentBindingSource and the last selected date range, and every
 * reload is wrapped in VisibleToProcessing/InvisibleToProcessing.
 */
using System.Runtime.InteropServices;
using Common;
using DosingChecker.SubView;
using DosingChecker.SubView.Proofit;
using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.DataModels;
using PrescribeCommon;
using WebService.Rest.Config;
using WebService.Rest.Dto.Shared;

namespace DosingChecker.Contents
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DosingChecker.Config;
    using JetBrains.Annotations;
    using static WebService.Rest.Dto.PlanByResidentInitializeRestOutDto;
    using Prescribe.JahisLite.View.History;
    using Prescribe.JahisLite.View.Register;
    

    public partial class PlanControl : BaseContentControl, IContentControl
    {
        /// <summary>
        /// The block-register dialog can raise this from another thread, so the handler re-invokes
        /// itself on the UI thread and returns. The UI-thread call then casts the row number to
        /// long and selects that resident, which reloads its plan.
        /// </summary>
        private void BlockResistDialog_DataUpdateNotifyEvent(ulong residentRow)
        {
            if (InvokeRequired)
            {
                Invoke(new BlockResist.DataUpdateNotifyEventDelegate(BlockResistDialog_DataUpdateNotifyEvent), residentRow);
                return;
            }
            this.SelectResident((long)residentRow);
        }

        /// <summary>
        /// Reattaches QR handling and unlocks the parent form. It then unsubscribes both handlers
        /// from _blockRegisterDialog before disposing it, so the disposed dialog can no longer call
        /// back into this control. Any exception from Dispose is swallowed so that panel_All is
        /// still re-enabled.
        /// </summary>
        private void BlockResistDialog_DialogExitEvent()
        {
            if (InvokeRequired)
            {
                Invoke(new BlockResist.DialogExitEventDelegate(BlockResistDialog_DialogExitEvent));
                return;
            }

            Log.Write(ThisName + " 一括登録ダイアログ終了通知を受信");
            // リーダー情報を再登録
            this.AddQrCodeReceiveEvent();
            // 親フォーム情報をアンロックする
            EventDelegate.OnParentUnlockEvent();
            // ダイアログ処理をクリア
            _blockRegisterDialog.DialogExitEvent -= new BlockResist.DialogExitEventDelegate(BlockResistDialog_DialogExitEvent);
            _blockRegisterDialog.DataUpdateNotifyEvent -= new BlockResist.DataUpdateNotifyEventDelegate(BlockResistDialog_DataUpdateNotifyEvent);
            try
            {
                _blockRegisterDialog.Dispose();
            }
            catch { }

            this.panel_All.Enabled = true;

        }

        /// <summary>
        /// Sets one memo on the selected future plan cells, and only on the time-setting tab. If
        /// the cells already carry two or more different memos, nothing is overwritten. Otherwise
        /// the dialog starts with the one existing memo, or empty, and on OK the new memo goes to
        /// every collected cell, including cells that had no memo.
        /// </summary>
        private void Button_Memo_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsSelectTimeSetPage)
                    return;

                Log.Write(ThisName + " 服薬メモ追加ボタンクリック");

                if (HasIgnoreNotPlanOption())
                    return;

                // Keeps only plan cells dated today or later that are not yet recorded results;
                // past cells and result cells never receive a memo.
                var planCells = this
                    .GetSelectedExistsPlanCells()
                    .Where(x => x.PlanDate >= DateTime.Today)
                    .Where(x => !x.IsResult)
                    .ToArray();

                if (!planCells.Any())
                {
                    LogWarning("メモを記入する服薬予定が選択されておりません。");
                    return;
                }

                var distinctTexts =
                    planCells.Where(x => !string.IsNullOrEmpty(x.ToolTipTextEx))
                        .Select(x => x.ToolTipTextEx)
                        .Distinct()
                        .ToArray();
                // Empty memos are ignored when counting. For example, memos "A", "", "A" give one
                // distinct text and the dialog opens with "A", while "A" and "B" give two and the
                // edit is refused.
                if (distinctTexts.Length > 1)
                {
                    LogWarning("複数件の設定済みメモを同時に上書きする事はできません。");
                    return;
                }

                using (var dlg = new MemoAddDialog(distinctTexts.FirstOrDefault() ?? string.Empty, button_Memo.Visible))
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return;

                    foreach (var planCell in planCells)
                    {
                        planCell.ToolTipTextEx = dlg.Memo;
                    }
                }
            }
            catch (Exception error)
            {
                this.LogError(error, System.Reflection.MethodBase.GetCurrentMethod(), ErrorMessageResource.MemoAddButtonClickError);
            }
            
        }

        /// <summary>
        /// Skips header rows (RowIndex &lt; 0). Columns from index 3 up are plan cells cast to
        /// PlanByResidentCell and always drawn with black text. Column 2 shows the text and back
        /// colour of the AutoBatchSettings stored in its Tag. Setting FormattingApplied stops the
        /// grid from formatting e.Value any further; columns 0 and 1 keep the default formatting.
        /// </summary>
        private void DataGridView_Plan_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            

            if (e.ColumnIndex >= 3 && e.RowIndex < this.dataGridView_Plan.RowCount)
            {
                // The cast assumes every column from index 3 holds a PlanByResidentCell; any other
                // cell type there would throw.
                var cell = (PlanByResidentCell)this.dataGridView_Plan.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.Style.ForeColor = Color.Black;
                e.FormattingApplied = true;
                return;
            }

            if (e.ColumnIndex == 2 && e.RowIndex < this.dataGridView_Plan.RowCount)
            {
                var tag = this.dataGridView_Plan[e.ColumnIndex, e.RowIndex].Tag;
                if (tag is AutoBatchSettings settings)
                {
                    e.Value = settings.Text;
                    var cell = (DataGridViewButtonCell)this.dataGridView_Plan[e.ColumnIndex, e.RowIndex];
                    cell.Style.BackColor = settings.BackColor;
                }

                e.FormattingApplied = true;
            }

        }

        /// <summary>
        /// Clears the selection in the other grid, so only one of the plan and potion grids shows a
        /// selection at a time.
        /// </summary>
        private void DataGridView_Plan_Enter(object sender, EventArgs e)
        {
            this.dataGridView_Potions.ClearSelection();
        }

        /// <summary>
        /// Mirror of DataGridView_Plan_Enter: entering the potion grid clears the plan grid's
        /// selection.
        /// </summary>
        private void DataGridView_Potions_Enter(object sender, EventArgs e)
        {
            this.dataGridView_Plan.ClearSelection();
            
        }

        private void DataGridView_Resident_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //エラー無効化
        }

        private void DataGridView_Plan_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //エラー無効化
        }

        /// <summary>
        /// 変更履歴ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_RegisterHistory_Click(object sender, EventArgs e)
        {
            // Opens the change history for the current facility; the using block disposes the
            // dialog once it closes.
            using (var historyDialog = new SubView.PlanHistory.PlanHistoryDialog(this.CurrentFacilityId, this.CurrentFacility.FacilityName, _planStatusPermission))
            {
                historyDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// 一覧セルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void DataGridView_Plan_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // 処理対象外セルクリック時には何もしない
            if (Dgv.Nothing(this.dataGridView_Plan, e.ColumnIndex, e.RowIndex))
                return;

            // 飲み時設定以外クリック時には何もしない
            if (!(this.dataGridView_Plan.Rows[e.RowIndex].Tag is PlanTakeTimingRestItem row))
                return;

            // 入居者情報
            var resident = this.GetCurrentResident();
            // A row click means nothing without a current resident, so the handler stops here.
            if (resident == null)
                return;


            // 実施予定の自動一括登録設定ボタンクリック
            if (string.Equals(Dgv.ColumnName(this.dataGridView_Plan, e), nameof(PlanAutoBatchClumn)))
            {
                // Opens the auto-batch setting dialog for the clicked row's take-timing and the
                // current resident. If the dialog reports no change, the grid is not reloaded.
                var auto = new SubView.AutoPlan.AutoPlanToTakeTimingSettingDialog(
                    null,
                    resident.ResidentId,
                    row.TakeTimingId,
                    row.TakeTimingName,
                    row.PharmacyName,
                    resident.FullName,
                    this.CurrentFacilityId);
                using (auto)
                {
                    auto.ShowDialog(this);
                    if (!auto.IsChanged)
                        return;
                }

                // The dialog is already disposed here. The plan grid is reloaded for the last
                // selected date range, failures are logged, and the processing indicator is hidden
                // in finally whether or not the reload succeeded.
                try
                {
                    this.VisibleToProcessing();

                    await ReFleshPlanGridAsync(resident, _lastSelectDataFrom, _lastSelectDataTo, true);
                }
                catch (Exception exception)
                {
                    this.LogError(exception, System.Reflection.MethodBase.GetCurrentMethod(), ErrorMessageResource.ReFleshFailed);
                }
                finally
                {
                    this.InvisibleToProcessing();
                }

                return;
            }

        }

        private void JahisLiteRegisteredButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops QR scans from reaching this plan screen while the modal form is open;
                // finally reattaches the handler even if the form throws.
                this.RemoveQrCodeReceiveEvent();
                
                using (var dialog = new JahisLiteRegisterForm(this.CurrentFacility.FacilityId, new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this)))
                {
                    dialog.ShowDialog(this);
                }
            }
            catch (Exception exception)
            {
                this.LogError(exception, System.Reflection.MethodBase.GetCurrentMethod(), "薬情簡易版管理画面表示時に異常が発生しました。");
            }
            finally
            {
                this.AddQrCodeReceiveEvent();
            }
        }

        private void JahisLiteHistoryButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.RemoveQrCodeReceiveEvent();

                var residentRowNo = this.SelectedResidentRowNo();
                // A default row number means no resident is selected. Returning here still runs
                // finally, so the QR handler is reattached.
                if(residentRowNo == default)
                {
                    LogWarning("入居者が選択されていません。");
                    return;
                }
                using (var dialog = new JahisLiteHistoriesForm(this.CurrentFacilityId, residentRowNo))
                {
                    dialog.ShowDialog(this);
                }
            }
            catch (Exception exception)
            {
                this.LogError(exception, System.Reflection.MethodBase.GetCurrentMethod(), "薬情簡易版管理画面表示時に異常が発生しました。");
            }
            finally
            {
                this.AddQrCodeReceiveEvent();
            }
        }

        /// <summary>
        /// 服薬時間種別と無服薬の一覧表示・非表示切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [UsedImplicitly]
        private void DosingTimeKindFilterRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the radio being cleared and the one being set. Ignoring
            // the cleared one makes the refresh run once per switch.
            var rdo = (RadioButton)sender;
            if(!rdo.Checked)
                return;

            ReFleshVisibleRows();
            // Switching to "all" can reveal rows with longer names, so columns 0 and 1
            // (take-timing name and pharmacy name) are resized to fit every cell.
            if (dosingTimeKindFilterAllRadioButton.Checked)
            {
                dataGridView_Plan.AutoResizeColumn(0, DataGridViewAutoSizeColumnMode.AllCells);
                dataGridView_Plan.AutoResizeColumn(1, DataGridViewAutoSizeColumnMode.AllCells);
            }

        }

        /// <summary>
        /// Only the plan-only radio maps to PlanOnly; any other state, including no radio checked,
        /// gives All.
        /// </summary>
        private PlanVisibleType GetPlanVisibleType()
        {
            if (dosingTimeKindFilterPlanOnlyRadioButton.Checked)
                return PlanVisibleType.PlanOnly;

            return PlanVisibleType.All;
        }

        private void ReFleshVisibleRows()
        {
            // Reapplies SetVisibleRow to every row tagged with a take-timing item; rows without
            // such a tag are left as they are.
            this.dataGridView_Plan.Rows.Cast<DataGridViewRow>()
                .Where(row => row.Tag is PlanTakeTimingRestItem)
                .ToList()
                .ForEach(this.SetVisibleRow);
        }

        /// <summary>
        /// 入居者移動ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResidentMoveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Searches, then gives focus back to the button so repeated clicks move to the
                // next match.
                this.DoResidentSearch();
                this.residentMoveButton.Focus();
            }
            catch (Exception ex)
            {
                this.LogError(ex, System.Reflection.MethodBase.GetCurrentMethod(), ErrorMessageResource.ResidentSerarchError);
            }
            
        }

        /// <summary>
        /// 入居者移動キー入力イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResidentMoveTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter starts a search; every other key is ignored.
            if (e.KeyChar != (char)Keys.Enter)
            {
                return;
            }

            try
            {
                this.DoResidentSearch();
                this.residentMoveTextBox.Focus();
            }
            catch (Exception ex)
            {
                this.LogError(ex, System.Reflection.MethodBase.GetCurrentMethod(), ErrorMessageResource.ResidentSerarchError);
            }

        }

        private void ClearResidentSearchTextBox()
        {
            this.residentMoveTextBox.Clear();
        }

        /// <summary>
        /// 入居者情報の検索・移動
        /// </summary>
        private void DoResidentSearch()
        {

            // Normalises text for matching: passes it through ToWideString, then removes every
            // full-width space. Null input becomes an empty string, so the Contains checks never
            // see null.
            string DoFormat(string t) =>
                t?
                    .ToWideString()?
                    .Replace("　", string.Empty)
                    ?? string.Empty;

            try
            {
                // Disabling the resident grid and button blocks a second search while this one
                // runs; finally re-enables both on every exit path, including the early returns.
                this.dataGridView_Resident.Enabled = false;
                this.residentMoveButton.Enabled = false;

                // Searching is skipped when several rows are selected, when the grid is empty,
                // when the data source is not a ResidentBindModel array, or when there is at most
                // one resident to move to.
                if (this.dataGridView_Resident.SelectedRows.Count > 1)
                    return;

                if (this.dataGridView_Resident.RowCount <= 0)
                    return;

                if (!(residentBindingSource.DataSource is ResidentBindModel[] allResidents))
                    return;

                if (allResidents.Length <= 1)
                    return;

                // searchText is used for room and name matching; searchText2 is its katakana form,
                // used only for the phonetic match.
                var searchText = DoFormat(this.residentMoveTextBox.Text.Trim());
                var searchText2 = StringExtension.ToKatakana(searchText);

                // The emptiness check comes after normalisation, so text that contained only
                // spaces also ends the search.
                if (string.IsNullOrEmpty(searchText))
                    return;

                // Wrap-around order starting just after the current row. For example, 5 residents
                // with position 2 are checked in index order 3, 4, 0, 1, 2, so the current row is
                // checked last and pressing Enter again cycles through the matches.
                var position = this.residentBindingSource.Position;
                var indexedResidents = allResidents
                    .Select((resident, idx) => new KeyValuePair<ResidentBindModel, int>(resident, idx))
                    .ToArray();

                // --- 処理順序
                // 1. 現在位置の下の行から最後の行まで
                // 2. 上の行から現在位置の行まで

                var searchOnceRows =
                    indexedResidents
                        .Skip(position + 1) // 1
                        .Concat(indexedResidents.Take(position + 1)) // 2
                        ;

                // Anonymous types are immutable, so a match replaces the whole object. Index -1
                // and Match false stand for "not found".
                var result = new
                {
                    Match = false,
                    Index = -1,
                    Resident = (ResidentBindModel)null,
                };

                foreach (var pair in searchOnceRows)
                {
                    var roomNo = DoFormat(pair.Key.Room);
                    var fullName = DoFormat(pair.Key.FullName);
                    // Joins last and first phonetic names, treating a null part as empty, and
                    // converts the result to katakana so it can be compared with searchText2.
                    var phonetic = StringExtension.ToKatakana(DoFormat((pair.Key.LastNamePhonetic ?? string.Empty) + (pair.Key.FirstNamePhonetic ?? string.Empty)));
                    // The first hit in wrap-around order wins. The room, the full name or the
                    // phonetic name may each contain the search text.
                    if (fullName.Contains(searchText) || 
                        phonetic.Contains(searchText2) || 
                        roomNo.Contains(searchText))
                    {
                        result = new
                        {
                            Match = true,
                            Index = pair.Value,
                            Resident = pair.Key,
                        };
                        break;
                    }
                }

                if (!result.Match)
                    return;

                // Selects by RowNo rather than by index, then tries to scroll the found row to the
                // top of the grid.
                this.SelectResident(result.Resident.RowNo);

                try
                {
                    this.dataGridView_Resident.FirstDisplayedScrollingRowIndex = result.Index;
                }
                catch
                {
                    // 先頭行のスクロール位置変更失敗時は無視する
                    // 例) 選択行が先頭行の場合
                }

            }
            finally
            {
                this.residentMoveButton.Enabled = true;
                this.dataGridView_Resident.Enabled = true;
            }
        }

        private void AddQrCodeReceiveEvent()
        {
            // Removes the handler before adding it, so calling this twice in a row still leaves a
            // single subscription.
            RemoveQrCodeReceiveEvent();

            EventDelegate.ReceiveQrCodeEvent += EntryPlanQrCodeRead;
        }

        private void RemoveQrCodeReceiveEvent()
        {
            // Each -= removes one subscription of the handler, so five passes clear up to five
            // duplicate subscriptions.
            for (int i = 0; i < 5; i++)
            {
                EventDelegate.ReceiveQrCodeEvent -= EntryPlanQrCodeRead;
            }
        }
        
        /// <summary>
        /// Finds the first resident with the given RowNo and does nothing if none exists. Moving
        /// Position raises PositionChanged, which loads the resident. When the resident is already
        /// current, the handler is called directly instead, so the plan is reloaded anyway.
        /// </summary>
        private void SelectResident(long residentRowNo)
        {
            if(!(residentBindingSource.DataSource is ResidentBindModel[] residents))
                return;

            var beforeIdx = residentBindingSource.Position;

            int? idx = null;
            for (var i = 0; i < residents.Length; i++)
            {
                if(residents[i].RowNo != residentRowNo)
                    continue;

                idx = i;
                break;
            }

            if(!idx.HasValue)
                return;

            if (beforeIdx != idx.Value)
            {
                residentBindingSource.Position = idx.Value;
            }
            else
            {
                ResidentBindingSource_PositionChanged(this.residentBindingSource, EventArgs.Empty);
            }

        }

        private ResidentBindModel GetCurrentResident()
        {
            // Returns null when there is no current item or it is not a ResidentBindModel.
            return residentBindingSource.Current as ResidentBindModel;
        }


        /// <summary>
        /// 入居者選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ResidentBindingSource_PositionChanged(object sender, EventArgs e)
        {
            // Loads the newly selected resident. The Semaphore stops overlapping runs of this
            // async void handler when the position changes quickly.
            var current = this.residentBindingSource.Current;
            if (!(current is ResidentBindModel resident))
                return;

            // The wait is acquired before try, so the Release in finally always matches exactly
            // one acquired wait.
            await Semaphore.WaitAsync();

            try
            {
                this.VisibleToProcessing();

                // Pending edits of the previous resident are saved first; on the first selection
                // _currentResident is null and null is passed. The inner finally switches
                // _currentResident even if saving throws, and the error then reaches the outer
                // catch.
                try
                {
                    // 編集掛かりのデータ保存
                    await DataUpdateIfConfirmedAsync(_currentResident?.Resident, isReFlesh: false);
                }
                finally
                {
                    _currentResident = new CurrentResident
                    {
                        Resident = resident,
                    };
                }

                // 自動一括登録の設定を削除
                this.ClearAutoBatchSettings();

                // 実施予定のクリア
                this.ClearPlanAllCell(resident.ResidentId);

                // The auto-batch settings and plan cells were cleared above, so this reload fills
                // an empty grid for the refreshed date range.
                UpdateLatestSelectDate();
                await ReFleshPlanGridAsync(resident, _lastSelectDataFrom, _lastSelectDataTo, true);

                // Returning from try still runs finally, which releases the semaphore and resyncs
                // the scroll bars.
                return;

            }
            catch (Exception error)
            {
                // On failure the plan grid is hidden so it does not show another resident's data,
                // and the error is logged and shown.
                dataGridView_Plan.Visible = false;
                LogError(error, System.Reflection.MethodBase.GetCurrentMethod(), ErrorMessageResource.PlanSelectResidentError);
                ShowErrorDialog(ErrorMessageResource.PlanSelectResidentError);
            }
            finally
            {
                this.InvisibleToProcessing();

                Semaphore.Release();

                try
                {
                    this.dataGridView_Resident.Focus();
                }
                catch { }

                // Resyncs scroll bars of both grids after the reload or the failure.
                Dgv.ReFleshScrollBar(dataGridView_Plan, dataGridView_Potions);
            }

        }

        private void DataGridView_Resident_CurrentCellChanged(object sender, EventArgs e)
        {
            // 入居者データ無しはNG
            if (residentBindingSource.DataSource == null)
                return;

            try
            {
                // グリッドにフォーカスを戻して、スクロールバーの挙動を通常に戻す
                var g = (DataGridView)sender;
                // Focus is set on the sender grid; an InvalidOperationException from Focus is
                // ignored.
                g.Focus();
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// 検索条件に従った入居者情報のリストを表示する
        /// </summary>
        /// <param name="residents">入居者情報のリスト</param>
        private void ReloadResidentList([NotNull]ResidentRestItem[] residents, [NotNull]Hospitalization[] hospitalizations)
        {
            // Each model carries the resident's row number from the service.
            var resArray = residents
                .Select(x => new ResidentBindModel(x))
                                .OrderBy(x => x.Room)
                                .ThenBy(x => x.LastNamePhonetic)
                                .ThenBy(x => x.FirstNamePhonetic)
                                .ToArray();
            // 入院中・入院予定の入居者に入院アイコンを設定する
            foreach (var hospitalization in hospitalizations)
            {
                // Marks the first model whose ResidentId matches. Admissions for residents not in
                // the list are skipped, and an admission with no discharge date passes null as the
                // end.
                resArray.FirstOrDefault(x => x.ResidentId == hospitalization.ResidentId)?.SetHospitalization(true, hospitalization.In.Date, hospitalization.Out?.Date);
            }
            // Clearing DataSource before assigning the new array forces the grid to rebind even if
            // the values look the same.
            residentBindingSource.DataSource = null;
            residentBindingSource.DataSource = resArray;

        }

        /// <summary>
        /// Resident whose plan is shown. It is set in the position-changed handler and stays null
        /// until the first selection; the hospitalization methods read it.
        /// </summary>
        private CurrentResident _currentResident { get; set; }

        /// <summary>
        /// フィルタ入力欄テキスト変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupFilterTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void dataGridView_Resident_RowValidating(object sender, [NotNull][ItemNotNull]DataGridViewCellCancelEventArgs e)
        {
        }

        /// <summary>
        /// 保留中予定一覧ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProofitButton_Click(object sender, EventArgs e)
        {
            using (var dlg = new ProofitPlanPendingListDialog(CurrentFacility.FacilityId))
            {
                dlg.ShowDialog(this);
            }
        }

        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors get a key filter; other editing controls are left alone.
            var textBox = e.Control as DataGridViewTextBoxEditingControl;

            if (textBox == null)
                return;

            var grid = (DataGridView)sender;

            // イベントの多重添付を防止するため除去後再度追加
            textBox.KeyPress -= dataGridViewTextBox_KeyPress;
            textBox.KeyPress -= dataGridViewTimeTextBox_KeyPress;

            if (grid.CurrentCell.OwningColumn.Name == NumberColumnName)
            {
                textBox.KeyPress -= dataGridViewTextBox_KeyPress;
                textBox.KeyPress += dataGridViewTextBox_KeyPress;
            }
        }

        private void dataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Delegates to Logic.NumericOnlyKeyPressFilter, which decides whether the key goes
            // into the number cell.
            Logic.NumericOnlyKeyPressFilter(e);
        }

        private void dataGridViewTimeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Delegates to Logic.TimeSpanKeyPressFilter. EditingControlShowing only removes this
            // handler from text boxes and never attaches it.
            Logic.TimeSpanKeyPressFilter(e);
        }

        /// <summary>
        /// 現在選択しているタブが飲み時間設定タブか
        /// </summary>
        private bool IsSelectTimeSetPage => this.tabControl1.SelectedTab == this.timeSetTabPage;

        private async void TabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Loads the potion list once, when the potion tab is first shown.
            var grid = this.dataGridView_Potions;

            // 選択タブ以外は何もしない
            if (e.TabPage != this.potionTabPage)
                return;

            // 頓服一覧が表示済ならば何もしない
            if (grid.RowCount > 0)
                return;

            try
            {
                this.VisibleToProcessing();

                await ReFleshPotionGridAsync();

            }
            catch (Exception)
            {
                // On failure the rows are cleared, so RowCount stays 0 and the next selection of
                // the tab tries again.
                grid.Rows.Clear();
                LogWarning("頓服一覧の取得・表示処理に失敗しました。");
            }
            finally
            {
                this.InvisibleToProcessing();
                Dgv.ReFleshScrollBar(grid);
            }

        }

        private async void HospitalizationButton_Click(object sender, EventArgs e)
        {
            // Needs a selected resident. The grid is refreshed only if the dialog reports a
            // change.
            if (_currentResident == null)
                return;

            using (var dlg = new HospitalizationConfirmDialog(this.CurrentFacilityId, _currentResident.Resident.ResidentId, _currentResident.Resident.FullName))
            {
                dlg.ShowDialog(this);

                if (!dlg.IsChanged)
                    return;
            }

            try
            {
                this.VisibleToProcessing();
                var resident = _currentResident?.Resident;

                // 編集掛かりのデータ保存
                await DataUpdateIfConfirmedAsync(resident, isReFlesh: true);

                UpdateLatestSelectDate();
                await ReFleshPlanGridAsync(resident, _lastSelectDataFrom, _lastSelectDataTo, false);
            }
            catch (Exception error)
            {
                LogError(error, System.Reflection.MethodBase.GetCurrentMethod(), "表示更新ボタンクリック時に異常が発生しました。");
            }
            finally
            {
                this.InvisibleToProcessing();
                Dgv.ReFleshScrollBar(dataGridView_Plan, dataGridView_Potions);
            }
        }

        private void ReFleshHospitalizationUi(Guid residentId, bool isEnabled, DateTime? from, DateTime? to)
        {
            // Ignores updates for any resident other than the shown one. _currentResident must
            // already be set when this runs.
            if (_currentResident.Resident.ResidentId != residentId)
                return;

            this.SetHospitalizationButton(isEnabled);
            this.SetHospitalizationIcon(residentId, isEnabled, from, to);
            this.ReFleshPlanGridHeaders(from, to);
        }

        /// <summary>
        /// 入退院設定ボタンの表示を変更する
        /// </summary>
        /// <param name="isEnabled">設定中ならtrue</param>
        private void SetHospitalizationButton(bool isEnabled)
        {
            // true shows an orange discharge-setting button ("退院設定"); false shows a green
            // admission-setting button ("入院設定").
            if (isEnabled)
            {
                HospitalizationButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
                HospitalizationButton.Text = "退院設定";
            }
            else
            {
                HospitalizationButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
                HospitalizationButton.Text = "入院設定";
            }
        }

        /// <summary>
        /// Gridに表示している入居者の入退院状態の表示を更新する
        /// </summary>
        /// <param name="residentId">入居者ID</param>
        /// <param name="isEnabled">入院状態であればtrue</param>
        /// <param name="from">入院日時</param>
        /// <param name="to">退院日時</param>
        private void SetHospitalizationIcon(Guid residentId, bool isEnabled, DateTime? from, DateTime? to)
        {
            if (_currentResident.Resident.ResidentId != residentId)
                return;

            // Updates the bound model, then repaints the resident grid so its icon follows the new
            // state.
            _currentResident.Resident.SetHospitalization(isEnabled, @from, to);

            dataGridView_Resident.Refresh();
        }

        private void ReFleshPlanGridHeaders(DateTime? hospitalizationIn, DateTime? hospitalizationOut)
        {

            // 現在表示中の日付列
            var currentViewPlanColumns = CurrentPlanColumns().ToDictionary(x => x.PlanDate);

            DateTime[] CalcHospitalizationsDates()
            {
                // With no admission time no column is marked. A missing discharge makes the range
                // open-ended, up to the largest date.
                if (!hospitalizationIn.HasValue)
                    return Array.Empty<DateTime>();

                var hospiIn = hospitalizationIn.Value;
                // The discharge is cut to its date, but the admission time is compared as given.
                // For example, admission on the 10th with out on the 12th at 15:00 marks the
                // columns for the 10th, 11th and 12th, unless the admission has a time of day
                // later than the 10th column's value.
                var hospiOut = hospitalizationOut?.Date ?? DateTime.MaxValue.Date;

                // 現在表示中の日付列からさらに病院内の日付列を特定
                var hospitalizationsDates = currentViewPlanColumns.Keys
                    .Where(x => x >= hospiIn)
                    .Where(x => x <= hospiOut)
                    .ToArray();

                return hospitalizationsDates;
            }

            var hDates = CalcHospitalizationsDates();
            foreach (var viewColumn in currentViewPlanColumns)
            {
                // Every displayed column gets its header style reset, marked as hospitalized or
                // not, so columns outside the range lose old marks.
                viewColumn.Value.ReFleshHeaderStyle(viewColumn.Key, hDates.Contains(viewColumn.Key));
            }

        }

        public DataGridViewRow CreateGridRowAndAddLast(DataGridView g, PlanTakeTimingRestItem d)
        {
            // Appends a row, takes the grid's last row and fills it through CreateGridRow.
            g.Rows.Add();

            var row = g.Rows[g.RowCount - 1];
            this.CreateGridRow(row, d);

            return row;
        }

        public void CreateGridRow(DataGridViewRow row, PlanTakeTimingRestItem d)
        {
            // タグに服薬実施区分の情報を設定
            row.Tag = d;
            
            row.Cells[0].Value = d.TakeTimingName;
            // Using the control colour as the selection colour keeps the name and pharmacy cells
            // from looking selected.
            row.Cells[0].Style.SelectionBackColor = SystemColors.Control;

            row.Cells[1].Value = d.PharmacyName;
            row.Cells[1].Style.SelectionBackColor = SystemColors.Control;

            // Visibility is decided at creation using the current filter radio buttons.
            this.SetVisibleRow(row);

        }

        /// <summary>
        /// Rows whose timing kind is not time-set simply follow IsVisible. A time-set row is always
        /// shown when a plan cell has a plan or a dosing row. Otherwise it shows only under the All
        /// filter with IsVisible true; for example, a time-set row with no plans and IsVisible true
        /// shows under All but hides under PlanOnly.
        /// </summary>
        public void SetVisibleRow(DataGridViewRow dosingTimeKindRow)
        {
            if (!(dosingTimeKindRow.Tag is PlanTakeTimingRestItem row))
                return;

            // 時間設定ならば
            if (row.TimeSettingKind.IsTimeSet())
            {
                // 実施予定のセルがあれば常に表示する
                var hasPlan = dosingTimeKindRow.Cells
                    .OfType<PlanByResidentCell>()
                    .Where(IsPlanCell)
                    .Any(c => c.IsAnyPlan || c.DosingRowNo.HasValue);
                if (hasPlan)
                {
                    dosingTimeKindRow.Visible = true;
                    return;
                }



                dosingTimeKindRow.Visible =
                    GetPlanVisibleType() != PlanVisibleType.PlanOnly
                    && row.IsVisible;
                return;
            }

            // 時間設定以外は表示設定に従う
            dosingTimeKindRow.Visible = row.IsVisible;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit dispose, then lets the base
            // class release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }

}
