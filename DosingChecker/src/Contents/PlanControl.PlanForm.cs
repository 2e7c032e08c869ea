/*
 * Rebuilds the resident's plan grid for a date range. It asks the repository for that resident's
 * plans. A failed HTTP status leaves the grid untouched and returns false. A server refusal shows
 * a dialog and returns true so the caller redraws the whole screen. On success it clears the
 * resident's cells and drops each plan into the cell whose column matches its date and whose row's
 * tag matches its take-timing id. It then refreshes the hospitalization, auto-batch and
 * row-visibility UI.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using WebService.Rest.Dto;
using WebService.Rest.Dto.Shared;
using WebService.Rest.Repository;

namespace DosingChecker.Contents
{
    public partial class PlanControl
    {
        /// <summary>
        /// 個人別タブ・プラン列を、入居者の表示期間の服薬予定で作り直す
        /// </summary>
        /// <returns>画面全体の再表示が必要ならtrue (サーバーが予定の読込を断った)</returns>
        private async Task<bool> ReFleshPlanFormBuildAsync(IPlanRepository repository, ResidentBindModel resident, DateTime from, DateTime to, bool requiredAutoBatch)
        {
            // 入居者がなければ表示するものはない
            if (resident == null)
            {
                return false;
            }

            var result = await repository.PlanByResidentReFleshAsync(CurrentFacilityId, resident.ResidentId, from, to, requiredAutoBatch, CancellationToken.None);
            // A transport-level failure shows no dialog and keeps whatever the grid held before.
            if (!result.IsSuccessfulStatusCode)
            {
                return false;
            }
            if (!result.Result.IsSuccess)
            {
                // 入居者一覧が古い可能性があるため、呼び出し元で画面全体を再表示する
                ShowErrorDialog(result.Result.UserMessage);
                return true;
            }

            // Layout is suspended while many cells change, and the finally block resumes it even
            // if a cast below throws.
            dataGridView_Plan.SuspendLayout();
            try
            {
                // Columns are brought up to date before the lookup dictionaries are built, so date
                // keys match the current columns.
                PlanColumnReFleshIfChanged();
                ClearPlanAllCell(resident.ResidentId);

                // ToDictionary throws on a duplicate key, so each plan column needs a distinct
                // date and each tagged row a distinct TakeTimingId.
                var columns = dataGridView_Plan.Columns.OfType<PlanByResidentColumn>().ToDictionary(x => x.PlanDate.Date);
                var rows = dataGridView_Plan.Rows.Cast<DataGridViewRow>()
                    .Where(x => x.Tag is PlanTakeTimingRestItem)
                    .ToDictionary(x => ((PlanTakeTimingRestItem)x.Tag).TakeTimingId);
                // A null plan list is treated as empty, which leaves the freshly cleared grid.
                foreach (var plan in result.Result.Plans ?? Array.Empty<PlanByResidentRestResponseDto.PlanByResidentItem>())
                {
                    // 表示期間外の日付、表示していない服用時点の予定は置く場所がない
                    if (!columns.TryGetValue(plan.PlanDate.Date, out var column) || !rows.TryGetValue(plan.TakeTimingId, out var row))
                    {
                        continue;
                    }

                    // Two plans with the same date and timing land in the same cell, and the later
                    // one overwrites the earlier.
                    var cell = (PlanByResidentCell)row.Cells[column.Index];
                    cell.Set(plan.ResidentId, plan.PlanRowNo, plan.PlanId, plan.PlanMemo ?? string.Empty, plan.ReasonId, plan.Reason, plan.Remarks);
                    cell.IsResult = plan.IsResult;
                }
            }
            finally
            {
                dataGridView_Plan.ResumeLayout();
            }

            var hospitalization = result.Result.HospitalizationSettings;
            // A null setting means not hospitalized, and the out date can be null even when an in
            // date exists.
            ReFleshHospitalizationUi(resident.ResidentId, hospitalization != null, hospitalization?.In.Date, hospitalization?.Out?.Date);
            SetAutoBatchSettings(result.Result.AutoBatchKind, result.Result.AutoBatchSettings);
            ReFleshVisibleRows();
            dataGridView_Plan.Visible = true;

            // False tells the caller only this grid needed rebuilding.
            return false;
        }
    }
}
