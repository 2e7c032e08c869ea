/*
 * Fetches employees and job types and syncs them through the REST repository, job types first and
 * then staff, showing the per-employee results. In XML-read mode the data is read from XML instead
 * of fetched. Loading only checks the permission flag and shows an empty grid with the last sync
 * time; the work happens on execute.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.FdsServer;
using Velnelin.Fukuyakkun.DataModels.Master;
using WebService.Rest.Dto;

namespace DosingChecker.Fds
{
    /// <summary>
    /// FDS従業員同期ダイアログ
    /// FDSから従業員・職種を取得してBFFへ同期し、従業員ごとの結果を表示する
    /// </summary>
    public class FdsStaffSyncForm : FdsSyncFormBase
    {
        public FdsStaffSyncForm(ShortFacility facility, ChojuDataSoapClient fdsRepository)
            : base(facility, fdsRepository, "FDS従業員同期", "同期")
        {
        }

        protected override void ConfigureGrid(DataGridView dataGridView)
        {
            dataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                TextColumn(nameof(FdsSyncStaffRestOutDto.FdsSyncStaffRestItem.LocalId), "職員ID", 120),
                TextColumn(nameof(FdsSyncStaffRestOutDto.FdsSyncStaffRestItem.LastName), "姓", 150),
                TextColumn(nameof(FdsSyncStaffRestOutDto.FdsSyncStaffRestItem.FirstName), "名", 150),
                TextColumn(nameof(FdsSyncStaffRestOutDto.FdsSyncStaffRestItem.Remarks), "備考", 250),
                TextColumn(nameof(FdsSyncStaffRestOutDto.FdsSyncStaffRestItem.ResultDescription), "結果", 340),
            });
        }

        protected override Task<bool> LoadInternalAsync()
        {
            if (!Settings.CanSyncStaff)
            {
                ShowWarningDialog("この施設では従業員のFDS同期を利用できません。");
                return Task.FromResult(false);
            }

            // The empty typed array fixes the binding's item type, so the columns bind before
            // results arrive.
            SetGrid($"最終同期日時：{Settings.LastSyncStaff:yyyy/MM/dd HH:mm}　「同期」でFDSの従業員を取り込みます。",
                new FdsSyncStaffRestOutDto.FdsSyncStaffRestItem[0]);
            return Task.FromResult(true);
        }

        protected override async Task ExecuteInternalAsync()
        {
            if (!ShowYesNoDialogIsYes("FDSから従業員を同期します。よろしいですか？"))
            {
                return;
            }

            // ok is false when either data set is missing. In XML-read mode the data comes from
            // the helper instead of the SOAP service.
            var (ok, staffs, jobs) = await LoadFdsStaffsAsync();
            if (!ok)
            {
                ShowWarningDialog("FDSから従業員を取得できませんでした。");
                return;
            }
            // One timestamp, taken after both fetches, is shared by the job and staff requests.
            var retrieveJst = DateTimeOffset.Now;

            // 職種を先に同期して、従業員の職種が参照できるようにする
            var jobResult = await Repository.SyncJobAsync(Facility.FacilityId, new FdsSyncJobRestInDto
            {
                FdsApiDataSet = ToFdsApiDataSet(jobs),
                RetrieveJst = retrieveJst,
            }, CancellationToken.None);
            // Stopping here keeps staff from being synced when the job sync failed. Error
            // reporting is left to the repository's status-code behavior.
            if (!jobResult.IsSuccessfulStatusCode)
            {
                return;
            }

            var staffResult = await Repository.SyncStaffAsync(Facility.FacilityId, new FdsSyncStaffRestInDto
            {
                FdsApiDataSet = ToFdsApiDataSet(staffs),
                RetrieveJst = retrieveJst,
                BaseJst = BaseJst,
            }, CancellationToken.None);
            if (!staffResult.IsSuccessfulStatusCode)
            {
                return;
            }

            // A null result body shows an empty grid rather than failing.
            SetGrid("同期が完了しました。", staffResult.Result?.SyncItems ?? new FdsSyncStaffRestOutDto.FdsSyncStaffRestItem[0]);
            // This form does not enable the button again, so syncing again requires reopening the
            // dialog.
            ExecuteButton.Enabled = false;
            ShowInfoDialog("従業員の同期が完了しました。");
        }
    }
}
