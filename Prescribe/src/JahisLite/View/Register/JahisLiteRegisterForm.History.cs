/*
 * Handles the history list of the registration form. A click in the settings column of a history
 * row opens the expiry allocation dialog, saves the chosen condition through the repository and
 * then refreshes the history summary. A click in the viewer column opens a viewer for that row.
 * The remove button passes the checked rows to the view model. Dispose releases the designer
 * components.
 */
using Common;
using Prescribe.JahisLite.View.Register.SubView;
using static Prescribe.JahisLite.View.Register.SubView.ExpireAllocationEditor;
using PrescribeCommon.Jahis.Lite.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WebService.Rest.Dto;

namespace Prescribe.JahisLite.View.Register
{
    public partial class JahisLiteRegisterForm : BaseClass, IJahisLiteRegisterView
    {
        private async void HistoryListDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.IsNothing(sender))
            {
                return;
            }

            var dataGridView = (DataGridView)sender;
            var item = dataGridView.Rows[e.RowIndex].DataBoundItem;
            // Rows not bound to a History, such as an empty row, are ignored.
            if (item is not History history)
            {
                return;
            }

            var columnName = Dgv.ColumnName(dataGridView, e);
            if (columnName == nameof(this.SettingButtonColumn))
            {
                // The allocation period can be edited only in register call mode; in any other mode
                // the click is ignored.
                if (this._viewModel.CurrentCallMode != CallMode.Register)
                {
                    return;
                }

                // The dialog starts from the row's saved condition, so unchanged fields are saved
                // again as they were.
                var editAllocationConditionViewModel = new JahisLiteEditAllocationConditionViewModel
                {
                    IsAllocation = history.Condition.ExpireAllocation,
                    FromDate = history.Condition.From.ExpireDate,
                    FromKind = history.Condition.From.ExpireAllocationKind,
                    ToDate = history.Condition.To.ExpireDate,
                    ToKind = history.Condition.To.ExpireAllocationKind,
                    AllocationRowNo = history.JahisLiteAllocationRowNo,
                };

                // The dialog writes the user's choices back into this view model. That is why its
                // properties are read after the form is disposed.
                var expireAllocationEditorViewModel = new ExpireAllocationEditorViewModel(0, string.Empty, editAllocationConditionViewModel, false, DateTime.Today.AddDays(-1));
                using (var expireAllocationForm = new ExpireAllocationSettingsForm(expireAllocationEditorViewModel, false, false, false))
                {
                    // If the dialog is cancelled or closed, nothing is saved and the summary is
                    // not refreshed.
                    if (expireAllocationForm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                var inDto = new JahisLiteSaveAllocationRestInDto
                {
                    JahisInfoRowNo = history.JahisInfoRowNo,
                    AllocationRowNo = history.JahisLiteAllocationRowNo,
                    Condition = new JahisLiteCondition
                    {
                        ExpireAllocation = expireAllocationEditorViewModel.IsAllocation,
                        From = new JahisLiteExpireAllocation(expireAllocationEditorViewModel.FromKind, expireAllocationEditorViewModel.FromDate),
                        To = new JahisLiteExpireAllocation(expireAllocationEditorViewModel.ToKind, expireAllocationEditorViewModel.ToDate),
                    },
                };

                // CancellationToken.None means the save cannot be cancelled once it starts.
                var result = await this._viewModel.Repository.SaveAllocationAsync(this._viewModel.CurrentFacilityId, this._viewModel.ResidentRowNo, inDto, CancellationToken.None);
                // A failed HTTP status returns without a dialog. A request that reaches the server
                // but is refused shows the server's message below.
                if (!result.IsSuccessfulStatusCode)
                {
                    return;
                }

                if (!result.Result.IsSuccess)
                {
                    this.ShowErrorDialog(result.Result.Message);
                    return;
                }

                // The edit is applied to the form's own allocation fields only when the edited row
                // is the JAHIS info currently loaded. This keeps the screen in step with what was
                // just saved, and edits to other rows leave the screen alone.
                if (history.JahisInfoRowNo == this._viewModel.CurrentJahisInfo.RowNo)
                {
                    this.ExecuteEditLumpAllocation(expireAllocationEditorViewModel);
                }

                // The summary is refreshed for every successful save, whichever row was edited.
                await this._viewModel.ExecuteReFleshHistorySummary();
            }
            else if (columnName == nameof(this.ViewerColumn))
            {
                // The viewer is modeless and owned by this form, so several viewers can stay open
                // while the list is still used.
                var form = new JahisLiteBookViewerDialog(this._facilityId, history.JahisInfoRowNo, this._viewModel.ResidentRowNo);
                form.Show(this);
            }
        }

        private async void HistoryRemoveButton_Click(object sender, EventArgs e)
        {
            if (this.historyBindingSource.DataSource is not IList<History> list)
            {
                return;
            }

            // Only rows whose Select box is checked are taken. When none are checked, an empty
            // array is still passed on.
            var histories = list.Where(x => x.Select).ToArray();
            await this._viewModel.ExecuteRemoveByHistories(histories);
        }

        private void ExecuteEditLumpAllocation(ExpireAllocationEditorViewModel vm)
        {
            // This also forwards IsOldDeallocate and OldDeallocateExpiredToDate, which the saved
            // DTO above does not carry.
            this._viewModel.ExecuteEditLumpAllocation(vm.IsAllocation, vm.FromKind, vm.FromDate, vm.ToKind, vm.ToDate, vm.IsOldDeallocate, vm.OldDeallocateExpiredToDate);
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The components field is checked for null because it is created only when the
            // designer adds components.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
