/*
 * Fetches residents from the SOAP service and sends them, encoded by ToFdsApiDataSet, to the REST
 * repository's resident sync. It then lists the per-resident results the server returns. The base
 * form's Shown handler loads Settings and then calls LoadInternalAsync, which only checks the
 * permission flag and shows an empty grid with the last sync time. ExecuteInternalAsync does the
 * actual fetch and sync when the execute button is pressed.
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
    /// FDS利用者(入居者)同期ダイアログ
    /// FDSから利用者を取得してBFFへ同期し、入居者ごとの結果を表示する
    /// </summary>
    public class FdsResidentSyncForm : FdsSyncFormBase
    {
        public FdsResidentSyncForm(ShortFacility facility, ChojuDataSoapClient fdsRepository)
            : base(facility, fdsRepository, "FDS利用者同期", "同期")
        {
        }

        protected override void ConfigureGrid(DataGridView dataGridView)
        {
            dataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                TextColumn(nameof(FdsSyncResidentRestOutDto.FdsSyncResidentRestItem.LocalId), "利用者ID", 100),
                TextColumn(nameof(FdsSyncResidentRestOutDto.FdsSyncResidentRestItem.Room), "居室", 100),
                TextColumn(nameof(FdsSyncResidentRestOutDto.FdsSyncResidentRestItem.LastName), "姓", 100),
                TextColumn(nameof(FdsSyncResidentRestOutDto.FdsSyncResidentRestItem.FirstName), "名", 100),
                TextColumn(nameof(FdsSyncResidentRestOutDto.FdsSyncResidentRestItem.LastNamePhonetic), "姓(カナ)", 100),
                TextColumn(nameof(FdsSyncResidentRestOutDto.FdsSyncResidentRestItem.FirstNamePhonetic), "名(カナ)", 100),
                TextColumn(nameof(FdsSyncResidentRestOutDto.FdsSyncResidentRestItem.Birthday), "生年月日", 90),
                TextColumn(nameof(FdsSyncResidentRestOutDto.FdsSyncResidentRestItem.Remarks), "備考", 150),
                TextColumn(nameof(FdsSyncResidentRestOutDto.FdsSyncResidentRestItem.ResultDescription), "結果", 180),
            });
            // Columns are found by the name TextColumn builds, DataPropertyName plus "Column", so
            // renaming either side breaks this lookup.
            dataGridView.Columns[nameof(FdsSyncResidentRestOutDto.FdsSyncResidentRestItem.Birthday) + "Column"].DefaultCellStyle.Format = "yyyy/MM/dd";
        }

        protected override Task<bool> LoadInternalAsync()
        {
            if (!Settings.CanSyncResident)
            {
                ShowWarningDialog("この施設では利用者のFDS同期を利用できません。");
                return Task.FromResult(false);
            }

            // The empty typed array gives the binding source its item type, so the columns bind
            // before any result exists.
            SetGrid($"最終同期日時：{Settings.LastSyncResident:yyyy/MM/dd HH:mm}　「同期」でFDSの利用者を取り込みます。",
                new FdsSyncResidentRestOutDto.FdsSyncResidentRestItem[0]);
            return Task.FromResult(true);
        }

        protected override async Task ExecuteInternalAsync()
        {
            if (!ShowYesNoDialogIsYes("FDSから利用者を同期します。よろしいですか？"))
            {
                return;
            }

            // Null means the SOAP call returned nothing; unlike the staff fetch, this fetch has no
            // XML-read branch.
            var residents = await LoadFdsResidentsAsync();
            if (residents == null)
            {
                ShowWarningDialog("FDSから利用者を取得できませんでした。");
                return;
            }

            // RetrieveJst is the time right after the fetch. BaseJst is today at 15:30, the same
            // reference date LoadFdsResidentsAsync passed to the SOAP call.
            var result = await Repository.SyncResidentAsync(Facility.FacilityId, new FdsSyncResidentRestInDto
            {
                FdsApiDataSet = ToFdsApiDataSet(residents),
                RetrieveJst = DateTimeOffset.Now,
                BaseJst = BaseJst,
            }, CancellationToken.None);
            // No dialog is shown here; status-code failures are left to the behavior the base
            // constructor gave the repository.
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }

            SetGrid("同期が完了しました。", result.Result?.SyncItems ?? new FdsSyncResidentRestOutDto.FdsSyncResidentRestItem[0]);
            // This form never enables the button again, so a second sync needs the dialog
            // reopened.
            ExecuteButton.Enabled = false;
            ShowInfoDialog("利用者の同期が完了しました。");
        }
    }
}
