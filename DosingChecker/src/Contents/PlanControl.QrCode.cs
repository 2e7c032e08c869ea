using Common;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebService.Rest.Repository;
using WebService.Rest.Dto;

namespace DosingChecker.Contents
{
    /// <summary>
    /// 服薬予定一覧画面イベント定義クラス
    /// </summary>
    public partial class PlanControl : BaseContentControl, IContentControl
    {
        /// <summary>
        /// 服薬予定一覧の列インデックス
        /// </summary>
        public enum PlanGridIndex : int
        {
            /// <summary>
            /// These values are used as column indices, so they must follow the grid's column
            /// order. Plan date columns start at PlanStart.
            /// </summary>
            Name = 0,
            PharmacyName = 1,
            AutoBatchButton = 2,
            PlanStart = 3,
        }

        /// <summary>
        /// The signature must match ReFleshPlanGridAsync, because Invoke binds this delegate to
        /// that method.
        /// </summary>
        private delegate Task PlanGridReFlashDelegate(ResidentBindModel resident, DateTime from, DateTime to, bool requiredAutoBatch);

        private enum PlanVisibleType : int
        {
            All = 0,
            PlanOnly = 1,
        }

        /// <summary>
        /// 利用者一覧の列インデックス
        /// </summary>
        private enum ResidentGridIndex : int
        {
            /// <summary>
            /// These values are used as column indices and must follow the resident grid's column
            /// order.
            /// </summary>
            RowNo = 0,
            Hospitalization = 1,
            ResidentId = 2,
            RoomNo = 3,
            FullName = 4,
            LastNamePhonetic = 5,
            FirstNamePhonetic = 6,
        }

        /// <summary>
        /// 服薬予定のQRコードの読み取りの処理を実施します。
        /// </summary>
        /// <param name="qrText">QRコードの文字列</param>
        private async void EntryPlanQrCodeRead(string qrText)
        {
            if (this.Parent != null)
            {
                // The QR reader reports from its own thread; the text is handled again on the UI
                // thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => { this.EntryPlanQrCodeRead(qrText); }));
                    return;
                }
                else if (HasIgnoreNotPlanOption())
                {
                    this.LogGuidance("服薬予定除外オプションが適用されているため、QRコードの読み取り処理を終了しました。");
                    return;
                }
            }

            try
            {
                // The scan time is stamped locally, with its UTC offset, at the moment of the
                // request.
                var t_requiest = new PlanRegisterSingleQrRestInDto() { Qr = qrText, QrScanJst = DateTimeOffset.Now, };

                var f_result = await this._repository.PlanRegisterSingleQrAsync(this.CurrentFacilityId, t_requiest, System.Threading.CancellationToken.None);

                var f_result_dto = f_result.Result;

                // A failed HTTP status ends here without any message to the user.
                if (!f_result.IsSuccessfulStatusCode)
                {
                    return;
                }

                // The request went through but the registration was refused, so the server's
                // message is shown as an error.
                if (!f_result_dto.IsSuccess)
                {
                    this.LogError(f_result_dto.UserMessage);
                    return;
                }
                try
                {
                    // No server message means a plain completion, shown as guidance. Any message
                    // is shown as a warning with the same resident, date and timing details.
                    var f_msg1 = string.IsNullOrWhiteSpace(f_result_dto.UserMessage) ? "登録完了" : f_result_dto.UserMessage;
                    var f_msg2 = "氏名：" + (f_result_dto.ResidentName ?? string.Empty) + " 様　服用日：" + (f_result.Result?.PlanDate?.ToString("yyyy/MM/dd") ?? string.Empty) + "　服用時点：" + (f_result_dto.TakeTimingName ?? string.Empty);
                    var f_msg = f_msg1 + " " + f_msg2;
                    if (string.IsNullOrWhiteSpace(f_result_dto.UserMessage))
                    {
                        this.LogGuidance(f_msg);
                    }
                    else
                    {
                        this.LogWarning(f_msg);
                    }
                }
                catch 
                {

                }

                //QRコードで読んだデータを表示する
                if (f_result_dto.VisibleChange)
                {
                    // Plan rows carry their take timing in Tag; the row of the registered take timing
                    // is shown. SingleOrDefault throws if two rows share a take timing, and the outer
                    // catch logs that as an error.
                    var f_row = this.dataGridView_Plan.Rows.Cast<DataGridViewRow>().SingleOrDefault(x => x.Tag is WebService.Rest.Dto.Shared.PlanTakeTimingRestItem t && t.RowNo == f_result_dto.TakeTimingRowNo);
                    if (f_row != null)
                    {
                        f_row.Visible = true;
                    }
                }

                // The grid is redrawn for the currently selected resident, not the scanned one,
                // over the last selected date range. Automatic single-dose packaging is not
                // re-detected here.
                var f_resident = this._currentResident?.Resident;
                if (f_resident != null)
                {
                    await this.ReFleshPlanGridAsync(f_resident, this._lastSelectDataFrom, this._lastSelectDataTo, false);
                }
            }
            catch (Exception ex)
            {
                this.LogError(ex, MethodInfo.GetCurrentMethod(), "QRコードでの予定登録処理時に異常が発生しました。");
            }
        }

#if PLANCONTROL_REFLESH_REPEAT
        // ReFleshPlanGridAsync stands twice: the one built is in PlanControl.cs. This repeat is
        // written against plan result members (ResultTimingTransitions, PlanTagModel, Pair) that
        // PlanByResidentRestResponseDto does not have, so it stays out of the build.
        /// <summary>
        /// 現在の服薬予定一覧表示情報・自動一包化プロパティ情報を再表示します。
        /// </summary>
        /// <param name="resident">利用者情報</param>
        /// <param name="from">表示開始日</param>
        /// <param name="to">表示終了日</param>
        /// <param name="requiredAutoBatch">自動一包化の再検知を要求する</param>
        /// <returns></returns>
        private async Task ReFleshPlanGridAsync(ResidentBindModel resident, DateTime from, DateTime to, bool requiredAutoBatch)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PlanGridReFlashDelegate(this.ReFleshPlanGridAsync), resident, from, to, requiredAutoBatch);
                return;
            }
            // With no resident there is nothing to redraw, and the grid is left as it is.
            if (resident == null)
            {
                return;
            }

            this.dataGridView_Plan.SuspendLayout();

            var f_planResult = await this._repository.PlanByResidentReFleshAsync(this.CurrentFacilityId, resident.ResidentId, this._lastSelectDataFrom, this._lastSelectDataTo, requiredAutoBatch, System.Threading.CancellationToken.None);
            // A failed status throws, and the caller's catch reports it.
            if (!f_planResult.IsSuccessfulStatusCode)
            {
                throw new InvalidOperationException();
            }

            this.dataGridView_Plan.ClearSelection();

            //表示枠に対象日付が無い時は更新かけます(表示開始が変わらないときは列更新が走らないので)
            this.PlanColumnReFleshIfChanged();
            // Each plan date must appear in only one column, or ToDictionary throws. A plan date
            // outside the shown columns causes a KeyNotFoundException when its cell is looked up.
            var f_columnsDic = this.dataGridView_Plan.Columns.OfType<PlanByResidentColumn>().ToDictionary(x => x.PlanDate);
            // Rows without a Pair tag map to Guid.Empty, so two untagged rows would collide and
            // throw.
            var f_rowsDic = this.dataGridView_Plan.Rows.Cast<DataGridViewRow>().ToDictionary(x => x.Tag is Pair<Guid?, Guid> ? ((Pair<Guid?, Guid>)x.Tag).Key.Value : Guid.Empty);

            //前回の情報をクリアー
            this.ClearPlanAllCell(resident.ResidentId);
            this.PotionGridNumberClear();

            await PlanByResidentCoreResult();

            this.dataGridView_Plan.ResumeLayout();


            // Hospitalization is on only when settings are returned. Only the date parts of the in
            // and out times are used, and an open stay has no out date.
            this.ReFleshHospitalizationUi(resident.ResidentId, f_planResult.Result.HospitalizationSettings != null, f_planResult.Result.HospitalizationSettings?.In.Date, f_planResult.Result.HospitalizationSettings?.Out?.Date);
            this.SetAutoBatchSettings(f_planResult.Result.AutoBatchKind, f_planResult.Result.AutoBatchSettings);
            SelectRowRestore();
            // 表示枠の変更による入院中情報の再描画
            this.ReFleshVisibleRows();

            // Columns 0 and 1 are Name and PharmacyName, resized to their new contents.
            this.dataGridView_Plan.AutoResizeColumn(0, DataGridViewAutoSizeColumnMode.AllCells);
            this.dataGridView_Plan.AutoResizeColumn(1, DataGridViewAutoSizeColumnMode.AllCells);

            this.dataGridView_Plan.Visible = true;

            return;

            async Task PlanByResidentCoreResult()
            {
                // Only the selected resident's row is filled. If the row is not shown, nothing is
                // written.
                var f_row = this.dataGridView_Plan.Rows.Cast<DataGridViewRow>().SingleOrDefault(x => x.Tag is Pair<Guid?, Guid> && ((Pair<Guid?, Guid>)x.Tag).Key == resident.ResidentId);

                if (f_row != null)
                {
                    f_planResult.Result.ResultTimingTransitions.ForEach(async set =>
                    {
                        //ここで一覧表の処理を書く
                        this.Invoke(new MethodInvoker(() =>
                        {
                            var f_cells = set.ResultOfEachPlanRelatedToSameDateAndTime.Select(set =>
                            {
                                var f_color = this.GetMedicationHistoryGridCellColor(set.AllResultStatus);
                                var f_resultBrush = this.GetMedicationHistoryGridCellStringBrush(f_columnsDic[set.PlanDate], f_color);

                                var f_cell = f_row.Cells[f_columnsDic[set.PlanDate].Index];
                                // With no begin time, the cell shows the default text.
                                f_cell.Value = set.BeginsTimeOfDay?.ToTextWithoutSecondsJapanese() ?? this._cellFontDefaultText;
                                f_cell.Tag = new PlanTagModel(false, set.AuthenticationCheck, set.PlanSettingGuid, set.ResultOfEachPlanRelatedToSameDateAndTime?.Select(set => set.Result) ?? Array.Empty<PlanResultType>());
                                // The row's colours are reused so that result status shows only
                                // through the text colour.
                                f_cell.Style.BackColor = f_cell.OwningRow.DefaultCellStyle.BackColor;
                                f_cell.Style.ForeColor = f_resultBrush;
                                if (f_columnsDic[set.PlanDate].Tag is GridColumnTagModel f_tag)
                                {
                                    // This marks that the date column holds at least one plan.
                                    f_tag.ExistsRow = true;
                                    f_cell.Style.SelectionBackColor = f_cell.OwningRow.DefaultCellStyle.SelectionBackColor;
                                }
                                f_cell.Tag = new PlanTagModel(false, set.AuthenticationCheck, set.PlanSettingGuid, set.ResultOfEachPlanRelatedToSameDateAndTime?.Select(set => set.Result) ?? Array.Empty<PlanResultType>());
                                return f_cell;
                            }).ToList();
                        }));
                    });
                }
            }
        }
#endif
    }
}
