/*
 * Saves a resident's edited plan cells to the server, edits plan cells from the keyboard, and
 * prints QR labels from the plan or potion grids. DataUpdateAsync sorts changed cells into create,
 * update and remove lists and sends them in one save request. When asked to refresh, it reloads
 * the grid and restores the earlier cell selection from the shared `_selectColumnList` and
 * `_selectRowList`. Printing first saves through DataUpdateIfConfirmedAsync unless
 * HasIgnoreNotPlanOption is true, then builds label data for the selected tab. Holding Control
 * when a print button is clicked switches to patient-code mode, which asks the server for a code
 * per pharmacy and machine pair.
 */
namespace DosingChecker.Contents
{
    using Common;
    using Config;
    using DosingChecker.SubView.LabelSheet;
    using Velnelin.Fukuyakkun.DataModels;
    using Prescribe;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using WebService;
    using WebService.Rest.Dto;
    using WebService.Rest.Dto.Shared;
    using WebService.Rest.Repository;

    public partial class PlanControl : BaseContentControl, IContentControl
    {
        /// <returns>実行の成否</returns>
        private async Task<bool> DataUpdateAsync(ResidentBindModel resident, bool isReFlesh)
        {
            // The selection is recorded before saving because the refresh below rebuilds the grid.
            // The two lists are parallel, so entry i of each forms one row and column pair.
            _selectColumnList.Clear();
            _selectRowList.Clear();
            for (int i = 0; i < dataGridView_Plan.SelectedCells.Count; i++)
            {
                _selectColumnList.Add(dataGridView_Plan.SelectedCells[i].ColumnIndex);
                _selectRowList.Add(dataGridView_Plan.SelectedCells[i].RowIndex);
            }

            // 作成処理対象
            var createItems = new List<PlanByResidentSaveRev2RestInDto.PlanSaveByResidentCreateRev2RestItem>();
            // 更新処理対象
            var updateItems = new List<PlanByResidentSaveRev2RestInDto.PlanSaveByResidentUpdateRev2RestItem>();
            // 削除処理対象
            var removeItems = new List<PlanByResidentSaveRev2RestInDto.PlanSaveByResidentRemoveRev2RestItem>();

            long ridx = resident.RowNo;
            // Each changed cell goes into at most one list. A plan change on a cell that still has
            // a plan becomes a create item, which carries the memo. A plan change on a cell with
            // no plan becomes a remove item keyed by DosingId. A memo-only change becomes an
            // update item. A cell with both flags is treated only as a plan change.
            foreach (var cell in GetChangePlanOrMemoCells())
            {
                var planDate = ((PlanByResidentColumn)cell.OwningColumn).PlanDate;
                // The row's Tag holds the take-timing setting, which supplies the pharmacy and
                // timing ids sent with a created plan.
                var takingPoint = GetPlanTakingPointByIndex(cell.OwningRow.Index);
                var memoText = cell.ToolTipTextEx;

                if (cell.IsChangePlan)
                {
                    if (cell.IsAnyPlan)
                    {
                        // 予定作成処理
                        createItems.Add(new WebService.Rest.Dto.PlanByResidentSaveRev2RestInDto.PlanSaveByResidentCreateRev2RestItem(takingPoint.PharmacyId, takingPoint.TakeTimingId, planDate, memoText));
                    }
                    else
                    {
                        // 予定削除処理
                        removeItems.Add(new WebService.Rest.Dto.PlanByResidentSaveRev2RestInDto.PlanSaveByResidentRemoveRev2RestItem(cell.DosingId.GetValueOrDefault()));
                    }
                }
                else if (cell.IsChangeMemo)
                {
                    // メモ更新処理
                    updateItems.Add(new WebService.Rest.Dto.PlanByResidentSaveRev2RestInDto.PlanSaveByResidentUpdateRev2RestItem(cell.DosingId.GetValueOrDefault(), cell.ToolTipTextEx));
                }
            }

            // 更新処理対象がない場合でも、呼び出すようにする
            var param = new PlanByResidentSaveRev2RestInDto
            {
                CreateItems = createItems.ToArray(),
                UpdateItems = updateItems.ToArray(),
                RemoveItems = removeItems.ToArray(),
            };
            // CancellationToken.None means nothing in this control can cancel the request once it
            // has started.
            var result = await _repository.PlanByResidentSaveAsync(CurrentFacilityId, resident.ResidentId, param, System.Threading.CancellationToken.None);
            // The error dialog depends only on the body's IsSuccess flag. A failed status code
            // whose body reports success returns false below without showing a dialog.
            if (!result.Result.IsSuccess)
            {
                ShowErrorDialog(result.Result.UserMessage);
            }
            if (!result.IsSuccessfulStatusCode || !result.Result.IsSuccess)
            {
                return false;
            }

            // The reload reuses the date range from the last search, so the grid shows the same
            // period after saving.
            if (isReFlesh)
            {
                await ReFleshPlanGridAsync(resident, _lastSelectDataFrom, _lastSelectDataTo, true);
                // After the reload the grid may have fewer rows or columns than before. An index
                // that no longer exists throws, the exception is swallowed, and the remaining
                // recorded cells are still reselected.
                for (int i = 0; i < _selectColumnList.Count; i++)
                {
                    try
                    {
                        dataGridView_Plan.Rows[_selectRowList[i]].Cells[_selectColumnList[i]].Selected = true;
                    }
                    catch { }
                }
                LogGuidance(ProcessingMessageResource.PlanUpdateCompleted);
            }
            return true;
        }

        /// <summary>
        /// 指定行から服薬予定時間設定を取得する
        /// </summary>
        /// <param name="idx">行索引</param>
        /// <returns>設定がなければnull</returns>
        private PlanTakeTimingRestItem GetPlanTakingPointByIndex(int idx)
        {
            return (PlanTakeTimingRestItem)dataGridView_Plan.Rows[idx].Tag;
        }

        /// <summary>
        /// The processing overlay is shown before saving. The finally block hides it and realigns
        /// the plan and potion grid scrollbars even when the save throws.
        /// </summary>
        private async void Button_Update_Click(object sender, EventArgs e)
        {
            try
            {
                VisibleToProcessing();

                // When no resident is current, null is passed on to the confirm-and-save step.
                await DataUpdateIfConfirmedAsync(_currentResident?.Resident, true);
            }
            catch (Exception exception)
            {
                LogError(exception, MethodBase.GetCurrentMethod(), ErrorMessageResource.RegistButtonClickError);
            }
            finally
            {
                InvisibleToProcessing();
                Common.Dgv.ReFleshScrollBar(dataGridView_Plan, dataGridView_Potions);
            }
        }

        private IEnumerable<PlanByResidentCell> GetSelectedPlanCell()
        {
            // OfType drops any selected cell that is not a plan cell, so cells in other column
            // types never reach the callers.
            return dataGridView_Plan.SelectedCells.OfType<PlanByResidentCell>();
        }

        private IEnumerable<PlanByResidentCell> GetSelectedExistsPlanCells()
        {
            return GetSelectedPlanCell().Where(x => x.IsAnyPlan);
        }

        private IEnumerable<PlanByResidentCell> GetExistsPlanCells()
        {

            // Scans every row regardless of selection or row visibility and keeps only cells that
            // currently hold a plan. It is used when the ignore option makes printing cover the
            // whole grid.
            return dataGridView_Plan.Rows.Cast<DataGridViewRow>()
                .SelectMany(x => x.Cells.OfType<PlanByResidentCell>())
                .Where(x => x.IsAnyPlan);
        }
        /// <summary>
        /// 予定セルの編集を行ってよいか
        /// </summary>
        private bool CanInputPlanCell(DataGridViewCell cell)
        {
            // The checks short-circuit in order. A non-plan cell stops before the edit check, and
            // cells in hidden rows are refused even when their date and pharmacy allow editing.
            return IsPlanCell(cell) && IsCanEditPlanCell(cell) && cell.OwningRow.Visible;
        }

        /// <summary>
        /// 予定セルである
        /// </summary>
        private static bool IsPlanCell(DataGridViewCell cell)
        {
            return cell is PlanByResidentCell;
        }

        /// <summary>
        /// 予定編集を行ってよいか
        /// </summary>
        private bool IsCanEditPlanCell(DataGridViewCell cell)
        {
            var planCell = cell as PlanByResidentCell;
            if (planCell == null)
            {
                return false;
            }

            //本日より過去を選択している場合
            if (planCell.PlanDate < DateTime.Today)
            {
                return false;
            }

            // A non-pharmacy login may edit any cell dated today or later. A pharmacy login may
            // edit only rows whose setting belongs to its own pharmacy, and a missing login
            // pharmacy id refuses every row.
            if (!LoginInfo.GetInstance().LoginArea.IsPharmacy)
            {
                return true;
            }

            var pharmacyId = LoginInfo.GetInstance().LoginArea.PharmacyId;
            var selectedDetailId = ((PlanTakeTimingRestItem)cell.OwningRow.Tag).PharmacyId;

            return pharmacyId.HasValue && pharmacyId.Value == selectedDetailId;
        }

        /// <summary>
        /// 服用時間割当編集を行ってよいか
        /// </summary>
        private bool IsCanEditPotionCell(DataGridViewCell cell)
        {
            // Applies the same pharmacy ownership rule as plan cells but has no date check,
            // because potion rows carry no plan date.
            if (!LoginInfo.GetInstance().LoginArea.IsPharmacy)
            {
                return true;
            }

            var pharmacyId = LoginInfo.GetInstance().LoginArea.PharmacyId;
            var selectedDetailId = ((PlanTakeTimingRestItem)cell.OwningRow.Tag).PharmacyId;

            return pharmacyId.HasValue && pharmacyId.Value == selectedDetailId;
        }

        private long SelectedResidentRowNo()
        {
            // Returns 0 when nothing is selected. With one row selected, the first cell's text is
            // parsed as the resident number, and long.Parse throws if that text is not a whole
            // number. Two or more selected rows throw.
            var residentRowCollection = dataGridView_Resident.SelectedRows;
            if (residentRowCollection.Count == 0)
            {
                return 0;
            }
            else if (residentRowCollection.Count == 1)
            {
                return long.Parse(residentRowCollection[0].Cells[0].Value.ToString());
            }

            throw new InvalidOperationException("選択中の入居者情報が複数件存在します。");
        }

        private void DataGridView_Plan_KeyDown(object sender, KeyEventArgs e)
        {
            //操作禁止であった場合
            if (!CanGridEdit())
            {
                return;
            }

            //CTRLコード
            if (e.KeyCode == Keys.ControlKey)
            {
                _ctrlPress = true;
                return;
            }

            //ctrlが押されているならば終了
            if (_ctrlPress)
            {
                return;
            }

            //Delete、もしくはBackspaceの事項のみ
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // Delete or Backspace clears the plan in each selected cell that passes
                // CanInputPlanCell.
                foreach (var selectedQty in WhereCanRemovePlanCell())
                {
                    //削除
                    ((PlanByResidentCell)selectedQty).ClearPlan();
                }
            }
            else if (48 <= (int)e.KeyCode && (int)e.KeyCode <= 90 ||
                96 <= (int)e.KeyCode && (int)e.KeyCode <= 105)
            {
                // The two ranges cover the top-row digits (48–57), the letters (65–90) and the
                // number-pad digits (96–105). Any of these keys turns each editable selected cell
                // into a normal plan.
                foreach (var selectedQty in WhereCanInputPlanCell())
                {
                    //数字、アルファベットを入力したら、通常予定に変える
                    ((PlanByResidentCell)selectedQty).SetNormalPlan();
                }
            }

            // The local functions are re-evaluated against the current selection each time they
            // are enumerated. Removing uses exactly the same eligibility rule as input.
            IEnumerable<DataGridViewCell> WhereCanInputPlanCell()
            {
                return dataGridView_Plan.SelectedCells.Cast<DataGridViewCell>()
                     .Where(CanInputPlanCell);
            }

            IEnumerable<DataGridViewCell> WhereCanRemovePlanCell()
            {
                return WhereCanInputPlanCell();
            }
        }

        private void DataGridView_Plan_KeyUp(object sender, KeyEventArgs e)
        {
            //操作禁止であった場合
            if (!CanGridEdit())
            {
                return;
            }

            //CTRLコード
            if (e.KeyCode == Keys.ControlKey)
            {
                // Only releasing Control clears the flag that KeyDown set.
                _ctrlPress = false;
            }
        }

        private bool CanGridEdit()
        {
            // Editing needs both a current facility and the grid edit permission flag. KeyDown and
            // KeyUp both consult this check.
            return CurrentFacility != null && _gridEditPermission;
        }

        /// <summary>
        /// The order matters. Pending edits are saved against the old date range first, then the
        /// search dates are updated, then the grid is reloaded with the new range.
        /// </summary>
        private async void Button_DisplayReFlash_Click(object sender, EventArgs e)
        {

            try
            {
                VisibleToProcessing();
                var resident = _currentResident?.Resident;
                //登録ボタンを押しておく
                await DataUpdateIfConfirmedAsync(resident, true);

                //日付、最後に検索したデータを更新しておく
                UpdateLatestSelectDate();

                // The reload runs whatever the save step returned, so the grid always reflects the
                // newly chosen dates.
                await ReFleshPlanGridAsync(resident, _lastSelectDataFrom, _lastSelectDataTo, true);
            }
            catch (Exception exception)
            {
                LogError(exception, MethodBase.GetCurrentMethod(), "表示更新ボタンクリック時に異常が発生しました。");
            }
            finally
            {
                InvisibleToProcessing();
                Common.Dgv.ReFleshScrollBar(dataGridView_Plan, dataGridView_Potions);
            }
        }

        private QrPrintDataClass CreateTimeSettingQrPrintData(PlanByResidentCell planCell, bool isWeekQr)
        {
            // The row Tag gives the take-timing setting and the cell gives the date. The data is
            // built as a time-setting label (isTimeSet true).
            var dtk = (PlanTakeTimingRestItem)planCell.OwningRow.Tag;
            return CreateQrPrintData(_currentResident.Resident, dtk, planCell.PlanDate, true, isWeekQr);
        }

        private IEnumerable<QrPrintDataClass> CreatePotionQrPrintDataList()
        {
            var list = new List<QrPrintDataClass>();
            // Only rows whose count cell parses as an integer contribute. For example, a count of
            // 3 adds the same data object three times, while 0 or a negative count adds nothing.
            dataGridView_Potions.Rows.Cast<DataGridViewRow>()
                .Where(x => int.TryParse(x.Cells[NumberColumnName].Value?.ToString(), out _))
                .ToList()
                .ForEach(row =>
                {
                    int number = int.Parse(row.Cells[NumberColumnName].Value.ToString());
                    var dtk = (PlanTakeTimingRestItem)row.Tag;
                    // Potion labels are dated today and built with isTimeSet false. The week flag
                    // keeps its default of false.
                    var data = CreateQrPrintData(_currentResident.Resident, dtk, DateTime.Today,false);
                    for (int i = 0; i < number; i++)
                    {
                        list.Add(data);
                    }
                });
            return list;
        }
        private static QrPrintDataClass CreateQrPrintData(ResidentBindModel resident, PlanTakeTimingRestItem dtk, DateTime planDate, bool isTimeSet, bool isWeekQr = false)
        {
            // Passes LocalId with the flag set to true, which matches the fallback the
            // patient-code path uses when no code was found.
            return PlanManagerLogic.CreateQrPrintData(resident.FullName, dtk, planDate, resident.LocalId,true, isTimeSet, isWeekQr);
        }

        private async Task QrPrintInternalAsync(bool isWeekQr, bool isPatientCodeMode)
        {
            var resident = _currentResident?.Resident;
            // With the ignore option on, nothing is saved before printing.
            if (!HasIgnoreNotPlanOption())
            {
                if (!await DataUpdateIfConfirmedAsync(resident, true))
                {
                    //未処理の入居者が存在して、では登録しない。を押した場合
                    return;
                }
            }

            // The resident check comes after the save attempt, so the save step also runs when no
            // resident is selected.
            if (resident == null)
            {
                LogGuidance("QR印刷を行う入居者が選択されておりません。");
                return;
            }

            IList<QrPrintDataClass> qrPrintDataArray;
            if (isPatientCodeMode)
            {
                qrPrintDataArray = await GetPatientCodeModeQrPrintDataAsync(isWeekQr);
            }
            else
            {
                qrPrintDataArray = GetQrPrintData(isWeekQr);
            }

            // Both builders can return an empty list, for example when no selected cell holds a
            // plan or another tab is active, and that case stops here with guidance.
            var labelList = qrPrintDataArray.ToList();
            if (labelList.Count <= 0)
            {
                LogGuidance("印刷可能な服薬予定が選択されておりません。");
                return;
            }

            // Sorts by display index, then dosing kind, then date. For example, two labels with
            // the same display index print in kind order, and within one kind in date order.
            var list = labelList.OrderBy(x => x.displayIndex)
                .ThenBy(x => x.dosingKind)
                .ThenBy(x => x.date)
                .ToList();

            // Only one print route runs, checked in this order: label printer, new label sheet,
            // then the older print dialog. The potion counts are cleared only after a successful
            // print or an OK result.
            if (Param.param.useLabelPrinter)
            {
                QrPrintDataClass.SetMedicationQrNameSuffix(list, 1);

                if (QrLabelPrint.PrintMedicineAndConfirm("服薬予定",list))
                {
                    PotionGridNumberClear();
                }
            }
            else if (Param.param.UseNewPrintLabelSheet)
            {
                //QR印刷登録
                var printItem = list.Select(x => new MedicationQrLabelSheetCreateItem
                {
                    FullName = x.name,
                    QrText = x.qrData,
                    BarColor = x.barColor,
                    DosingName = x.dosingKindName,
                    // TONPUKUの場合は、薬袋がないので服薬日は印刷データで使用しない
                    // また、週予定QR印刷の場合も服薬日は使用しない
                    PlanDatePrintData = x.isTonpuku || isWeekQr ? default(DateTime?) : x.date,
                }).ToArray();

                //QR印刷登録
                using (var dialog = new MedicationQrLabelSheetDialog(CurrentFacilityId, printItem))
                {
                    // Cancelling the dialog returns before the completion guidance, so the potion
                    // counts stay in place for another try.
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        Log.Write(ThisName + " QR印刷ボタン キャンセルされました。");
                        return;
                    }
                    PotionGridNumberClear();
                }
            }
            else
            {
                using (var printform = new QRPrintDialog(QRPrintDialog.PrintType.Medicine, list))
                {
                    if (printform.ShowDialog(this) != DialogResult.OK)
                    {
                        Log.Write(ThisName + " QR印刷ボタン キャンセルされました。");
                        return;
                    }

                    PotionGridNumberClear();
                }
            }
            LogGuidance(ProcessingMessageResource.QrPrintCompleted);
        }

        private async Task<IList<QrPrintDataClass>> GetPatientCodeModeQrPrintDataAsync(bool isWeekQr)
        {
            try
            {
                // The overlay covers the server request, and the finally block hides it on every
                // exit path, including the throw for an unknown tab.
                VisibleToProcessing();
                //指示ラベル一覧
                if (tabControl1.SelectedTab == timeSetTabPage)
                {
                    // Same cell choice as GetQrPrintData: every cell holding a plan when the
                    // ignore option is on, otherwise only selected cells holding a plan.
                    var planList = HasIgnoreNotPlanOption() ?
                        GetExistsPlanCells().ToArray() :
                        GetSelectedExistsPlanCells().ToArray();

                    // KeyValuePair is a struct compared field by field, so the set keeps one entry
                    // per pharmacy id and machine id combination. Each pair is requested once
                    // however many cells share it.
                    var needPharmacyKeys = new HashSet<KeyValuePair<Guid, string>>();
                    foreach (var p in planList)
                    {
                        var takingPoint = (PlanTakeTimingRestItem)p.OwningRow.Tag;
                        var key = new KeyValuePair<Guid, string>(takingPoint.PharmacyId, takingPoint.HighPriorityMachineId);
                        needPharmacyKeys.Add(key);
                    }

                    var param = new PlanByResidentPrintPatientCodesRestInDto
                    {
                        Items = needPharmacyKeys.Select(x => new PlanByResidentPrintPatientCodesRestInItem
                        {
                            PharmacyId = x.Key,
                            MachineCode = x.Value,
                        }).ToArray(),
                    };
                    var result = await _repository.PlanByResidentPrintPatientCodesAsync(CurrentFacilityId, _currentResident.Resident.ResidentId, param, System.Threading.CancellationToken.None);
                    // 取得した利用者コードが見つからない場合は、入居者コードを使用するのでnullになる
                    var restRet = result.Result.Items;
                    return planList.Select(p =>
                    {
                        var takingPoint = (PlanTakeTimingRestItem)p.OwningRow.Tag;
                        // SingleOrDefault throws if the reply holds two items for the same pair. A
                        // missing code becomes an empty string, which sets usePatientCode to true.
                        // In that case LocalId is sent instead of a code, so the label falls back
                        // to the resident's own id.
                        var patientCode = restRet.SingleOrDefault(x => x.PharmacyId == takingPoint.PharmacyId && x.MachineCode == takingPoint.HighPriorityMachineId)?.PatientCode ?? string.Empty;
                        var resident = _currentResident.Resident;
                        var usePatientCode = string.IsNullOrEmpty(patientCode);
                        // NOTE 指示ラベル一覧のQRだが、タイトルを変更し内部で時間設定用の印刷かどうかのフラグで内部でタイトルを変更して対応
                        // NOTE PatienCodeが取得できなかった場合、旧々QRでの読込を継続するため、入居者コードを渡す
                        return PlanManagerLogic.CreateQrPrintData(resident.FullName, takingPoint, p.PlanDate, usePatientCode ? resident.LocalId : patientCode, usePatientCode, true, isWeekQr);
                    }).ToList();
                }
                //薬包割り当て
                else if (tabControl1.SelectedTab == potionTabPage)
                {
                    // Uses the same integer count filter as the print loop below, so keys are
                    // requested only for rows that will produce labels.
                    var takingPointList = dataGridView_Potions.Rows.Cast<DataGridViewRow>()
                        .Where(x => int.TryParse(x.Cells[NumberColumnName].Value?.ToString(), out _))
                        .Select(x => (PlanTakeTimingRestItem)x.Tag).ToList();
                    var needPharmacyKeys = new HashSet<KeyValuePair<Guid, string>>();
                    foreach (var x in takingPointList)
                    {
                        var key = new KeyValuePair<Guid, string>(x.PharmacyId, x.HighPriorityMachineId);
                        needPharmacyKeys.Add(key);
                    }

                    var param = new PlanByResidentPrintPatientCodesRestInDto
                    {
                        Items = needPharmacyKeys.Select(x => new PlanByResidentPrintPatientCodesRestInItem
                        {
                            PharmacyId = x.Key,
                            MachineCode = x.Value,
                        }).ToArray(),
                    };
                    var result = await _repository.PlanByResidentPrintPatientCodesAsync(CurrentFacilityId, _currentResident.Resident.ResidentId, param, System.Threading.CancellationToken.None);
                    // 取得した利用者コードが見つからない場合は、入居者コードを使用するのでnullになる
                    var restRet = result.Result.Items;

                    // NOTE Patient情報から値を取り出してQRPrintDataListを作成
                    var qrPrintDataList = new List<QrPrintDataClass>();
                    dataGridView_Potions.Rows.Cast<DataGridViewRow>()
                    .Where(x => int.TryParse(x.Cells[NumberColumnName].Value?.ToString(), out _))
                    .ToList()
                    .ForEach(row =>
                    {
                        int number = int.Parse(row.Cells[NumberColumnName].Value.ToString());
                        var takingPoint = (PlanTakeTimingRestItem)row.Tag;
                        var patientCode = restRet.SingleOrDefault(x => x.PharmacyId == takingPoint.PharmacyId && x.MachineCode == takingPoint.HighPriorityMachineId)?.PatientCode ?? string.Empty;
                        var resident = _currentResident.Resident;
                        var usePatientCode = string.IsNullOrEmpty(patientCode);
                        // Potion labels here are always dated today and built with both the
                        // time-setting flag and the week flag false, whatever isWeekQr was passed.
                        var data = PlanManagerLogic.CreateQrPrintData(resident.FullName, takingPoint, DateTime.Today, usePatientCode ? resident.LocalId : patientCode, usePatientCode, false, false);
                        for (int i = 0; i < number; i++)
                        {
                            qrPrintDataList.Add(data);
                        }
                    });
                    return qrPrintDataList;
                }
                else
                {
                    // Any other tab throws, and the print button handlers catch and log the
                    // exception.
                    throw new InvalidOperationException();
                }
            }
            finally
            {
                InvisibleToProcessing();
            }
        }

        private IList<QrPrintDataClass> GetQrPrintData(bool isWeekQr)
        {
            // Stays empty when neither known tab is selected, which leads the caller to report
            // that nothing printable is selected.
            var qrDataList = new List<QrPrintDataClass>();

            //指示ラベル一覧
            if (tabControl1.SelectedTab == timeSetTabPage)
            {
                var selectedPlanCellList = HasIgnoreNotPlanOption()
                    ? GetExistsPlanCells().ToArray()
                    : GetSelectedExistsPlanCells().ToArray();
                var timeSetQrPrintDataList = selectedPlanCellList.Select(selectCell => CreateTimeSettingQrPrintData(selectCell, isWeekQr)).ToList();

                qrDataList.AddRange(timeSetQrPrintDataList);
            }

            //薬包割り当て
            else if (tabControl1.SelectedTab == potionTabPage)
            {
                qrDataList.AddRange(CreatePotionQrPrintDataList());
            }

            return qrDataList;
        }

        private async void Button_QrPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // PressControlKey is read while the click is handled, so Control must be held at
                // the moment of clicking to get patient-code mode.
                await QrPrintInternalAsync(false, PressControlKey);
            }
            catch (Exception exception)
            {
                LogError(exception, MethodBase.GetCurrentMethod(), ErrorMessageResource.QrPrintButtonClickError);
            }
        }

        private async void Button_WeekQrPrint_Click(object sender, EventArgs e)
        {
            try
            {
                await QrPrintInternalAsync(true, PressControlKey);
            }
            catch (Exception exception)
            {
                LogError(exception, MethodBase.GetCurrentMethod(), ErrorMessageResource.QrPrintButtonClickError);
            }
        }

        /// <summary>
        /// Reads the current modifier keys directly, independent of the `_ctrlPress` flag kept by
        /// the grid key handlers.
        /// </summary>
        private bool PressControlKey => (ModifierKeys & Keys.Control) == Keys.Control;

        private void Button_BlockRegister_Click(object sender, EventArgs e)
        {
            try
            {
                Log.Write(ThisName + " 一括登録ボタンクリック");

                //指示ラベル一覧タブの状況確認
                if (HasIgnoreNotPlanOption())
                {
                    // With the ignore option on, the method returns silently and no dialog opens.
                    return;
                }

                // QR receive handling is detached and the parent is locked before the dialog
                // opens. Both happen inside the try, so a failure partway through is only logged.
                RemoveQrCodeReceiveEvent();

                EventDelegate.OnParentLockEvent();

                //ブロック登録ダイアログを開く
                _blockRegisterDialog = new BlockResist(CurrentFacility.FacilityId, CurrentFacility.FacilityName);

                panel_All.Enabled = false;

                //ダイアログを表示
                _blockRegisterDialog.TopMost = true;
                // The handlers are attached before Show. Show is modeless, so this method returns
                // at once and later work depends on the dialog's exit and data-update events.
                _blockRegisterDialog.DialogExitEvent += BlockResistDialog_DialogExitEvent;
                _blockRegisterDialog.DataUpdateNotifyEvent += BlockResistDialog_DataUpdateNotifyEvent;
                _blockRegisterDialog.Show();
            }
            catch (Exception exception)
            {
                LogError(exception, MethodBase.GetCurrentMethod(), "一括登録ボタンクリック時に異常が発生しました。");
            }
        }
    }
}
