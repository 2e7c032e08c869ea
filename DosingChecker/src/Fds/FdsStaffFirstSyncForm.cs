/*
 * Lets the user match employees fetched from the SOAP service against already registered staff
 * before a first sync. On load it fetches staff and job data and encodes them once. It sends the
 * staff set to the repository's cleansing call and fills a combo column with the registered staff,
 * so each row shows the suggested link. The user may change links in the grid. On execute, each
 * row's chosen text is turned back into a row number and sent with the same encoded staff set, and
 * the job set is synced only after the server reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// FDS従業員初回同期ダイアログ
    /// FDSの従業員と登録済の職員を突合して表示し、連携先を確認・変更してから初回同期する
    /// </summary>
    public class FdsStaffFirstSyncForm : FdsSyncFormBase
    {
        /// <summary>FDSから取得した従業員 (BFF送信形式)</summary>
        private string _staffDataSet;

        /// <summary>FDSから取得した職種 (BFF送信形式)</summary>
        private string _jobDataSet;

        /// <summary>FDSから取得した日時</summary>
        private DateTimeOffset _retrieveJst;

        /// <summary>一覧の行</summary>
        private RowModel[] _rows = new RowModel[0];

        /// <summary>連携先の選択肢</summary>
        private List<LinkChoice> _choices = new List<LinkChoice>();

        /// <summary>連携先職員の列</summary>
        private DataGridViewComboBoxColumn _linkColumn;

        public FdsStaffFirstSyncForm(ShortFacility facility, ChojuDataSoapClient fdsRepository)
            : base(facility, fdsRepository, "FDS従業員初回同期", "初回同期")
        {
        }

        protected override void ConfigureGrid(DataGridView dataGridView)
        {
            dataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                TextColumn(nameof(RowModel.StfCd), "FDS職員CD", 120),
                TextColumn(nameof(RowModel.Name), "FDS氏名", 200),
                TextColumn(nameof(RowModel.JobCd), "職種CD", 80),
                TextColumn(nameof(RowModel.State), "状態", 60),
                _linkColumn = LinkColumn(nameof(RowModel.Link), "連携先職員", 520),
            });
        }

        protected override async Task<bool> LoadInternalAsync()
        {
            if (!Settings.CanFirstSyncStaff)
            {
                ShowWarningDialog("この施設では従業員のFDS初回同期を利用できません。");
                return false;
            }

            var (ok, staffs, jobs) = await LoadFdsStaffsAsync();
            if (!ok)
            {
                ShowWarningDialog("FDSから従業員を取得できませんでした。");
                return false;
            }
            // Captured once here and sent with both the first sync and the job sync, so both carry
            // the same retrieval time.
            _retrieveJst = DateTimeOffset.Now;
            // Encoded here and reused on execute, so the data sent matches what the server matched
            // and what the grid shows.
            _staffDataSet = ToFdsApiDataSet(staffs);
            _jobDataSet = ToFdsApiDataSet(jobs);

            // 登録済の職員との突合
            var result = await Repository.CleansingStaffsAsync(Facility.FacilityId,
                new FdsCleansingStaffRestInDto { FdsApiDataSet = _staffDataSet }, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return false;
            }
            // An empty cleansing result still continues, giving only the no-link choice and no
            // rows.
            var cleansing = result.Result?.Cleansing ?? new FdsStaffCleansingDto();

            // SetLinkChoices must run before SetGrid, since a combo cell whose bound text is
            // missing from the column's items raises a grid data error. Deleted staff stay
            // selectable, marked by a suffix.
            _choices = SetLinkChoices(_linkColumn, (cleansing.FukuyakkunStaffs ?? new FdsFukuyakkunStaffDto[0]).Select(x => new LinkChoice
            {
                RowNo = x.RowNo,
                Text = $"{x.LocalId} {x.LastName} {x.FirstName}{(x.DeleteFlag ? " (削除)" : string.Empty)}",
            }));

            // Relations without an employee are dropped. A null or unknown registered-staff row
            // number falls back to the first choice, the no-link entry.
            _rows = (cleansing.Relations ?? new FdsStaffCleansingRelationDto[0])
                .Where(x => x.FdsStaff != null)
                .Select(x => new RowModel(x.FdsStaff, LinkChoice.TextOf(_choices, x.FukuyakkunStaff?.RowNo)))
                .ToArray();

            SetGrid("連携先職員を確認し、「初回同期」を押してください。", _rows);
            return true;
        }

        protected override async Task ExecuteInternalAsync()
        {
            if (!_rows.Any())
            {
                ShowWarningDialog("同期する従業員がありません。");
                return;
            }
            if (!ShowYesNoDialogIsYes("表示中の連携先で従業員の初回同期を行います。よろしいですか？"))
            {
                return;
            }

            // Link holds the combo text, committed by the base click handler's EndEdit. RowNoOf
            // maps it back, and the no-link entry or an unknown text gives null.
            var result = await Repository.FirstSyncStaffAsync(Facility.FacilityId, new FdsFirstSyncStaffRestInDto
            {
                RetrieveJst = _retrieveJst,
                BaseJst = BaseJst,
                Items = _rows.Select(x => new SaveSyncStaffRelationShredItem
                {
                    FdsStaff = x.Staff,
                    FukuyakkunStaffRowNo = LinkChoice.RowNoOf(_choices, x.Link),
                }).ToArray(),
                FdsApiDataSet = _staffDataSet,
            }, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }
            // A refused first sync shows the server's messages one per line, or a fallback text
            // when there are none, and leaves the dialog open.
            if (!result.Result.IsSyncSuccess)
            {
                var messages = result.Result.SyncFailedMessages ?? new string[0];
                ShowErrorDialog(messages.Any() ? string.Join(Environment.NewLine, messages) : "従業員の初回同期に失敗しました。");
                return;
            }

            // 職種は初回同期が受け付けられてから同期する (拒否された初回同期では何も保存しない)
            var jobResult = await Repository.SyncJobAsync(Facility.FacilityId, new FdsSyncJobRestInDto
            {
                FdsApiDataSet = _jobDataSet,
                RetrieveJst = _retrieveJst,
            }, CancellationToken.None);
            // If the job sync fails, the staff first sync has already been accepted. The method
            // then returns without the completion dialog, and the form stays open.
            if (!jobResult.IsSuccessfulStatusCode)
            {
                return;
            }

            ShowInfoDialog("従業員の初回同期が完了しました。");
            // For a form shown with ShowDialog, setting DialogResult closes it and hands OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 一覧の行 (FDSの従業員と連携先職員)
        /// </summary>
        public class RowModel
        {
            /// <summary>
            /// Rows are only built from relations whose employee is non-null, which the display
            /// properties below rely on.
            /// </summary>
            public RowModel(FdsApiStaffDto staff, string link)
            {
                Staff = staff;
                Link = link;
            }

            internal FdsApiStaffDto Staff { get; }

            /// <summary>
            /// Property names match the columns' DataPropertyName through nameof in ConfigureGrid,
            /// so renaming one renames the binding.
            /// </summary>
            public string StfCd => Staff.StfCd;

            public string Name => $"{Staff.Family} {Staff.Given}";

            public string JobCd => Staff.JobCd;

            public string State => Staff.IsDisabled() ? "無効" : "有効";

            /// <summary>連携先職員 (選択肢の表示)</summary>
            public string Link { get; set; }
        }
    }
}
