/*
 * Fetches the facility's residents from FDS and has the server match them against registered
 * residents. The user can then confirm or change each row's linked resident before running the
 * first sync. LoadInternalAsync fills the state fields (data set, retrieval time, matching result,
 * rows, choices) that ExecuteInternalAsync reads, so it must succeed first. Each row holds the
 * same relation object as the matching result, so links written back through the rows are what
 * validation and the sync request see.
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
    /// FDS利用者(入居者)初回同期ダイアログ
    /// FDSの利用者と登録済の入居者を突合して表示し、連携先を確認・変更してから初回同期する
    /// </summary>
    public class FdsResidentFirstSyncForm : FdsSyncFormBase
    {
        /// <summary>FDSから取得した利用者 (BFF送信形式)</summary>
        private string _residentDataSet;

        /// <summary>FDSから取得した日時</summary>
        private DateTimeOffset _retrieveJst;

        /// <summary>突合結果</summary>
        private FdsResidentCleansingDto _cleansing;

        /// <summary>一覧の行</summary>
        private RowModel[] _rows = new RowModel[0];

        /// <summary>連携先の選択肢</summary>
        private List<LinkChoice> _choices = new List<LinkChoice>();

        /// <summary>連携先入居者の列</summary>
        private DataGridViewComboBoxColumn _linkColumn;

        public FdsResidentFirstSyncForm(ShortFacility facility, ChojuDataSoapClient fdsRepository)
            : base(facility, fdsRepository, "FDS利用者初回同期", "初回同期")
        {
        }

        protected override void ConfigureGrid(DataGridView dataGridView)
        {
            // The link column is created with the name of RowModel.Link and kept in _linkColumn,
            // so LoadInternalAsync can fill its choices.
            dataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                TextColumn(nameof(RowModel.DaiCd), "FDS利用者CD", 110),
                TextColumn(nameof(RowModel.Name), "FDS氏名", 160),
                TextColumn(nameof(RowModel.KanaName), "FDSカナ", 160),
                TextColumn(nameof(RowModel.Birth), "生年月日", 90),
                TextColumn(nameof(RowModel.State), "状態", 50),
                _linkColumn = LinkColumn(nameof(RowModel.Link), "連携先入居者", 440),
            });
        }

        protected override async Task<bool> LoadInternalAsync()
        {
            // Returns false without contacting FDS when the facility settings disallow the first
            // sync.
            if (!Settings.CanFirstSyncResident)
            {
                ShowWarningDialog("この施設では利用者のFDS初回同期を利用できません。");
                return false;
            }

            var residents = await LoadFdsResidentsAsync();
            if (residents == null)
            {
                ShowWarningDialog("FDSから利用者を取得できませんでした。");
                return false;
            }
            // Taken right after the fetch and sent later as RetrieveJst.
            _retrieveJst = DateTimeOffset.Now;
            // The same string goes to the matching call here and again with the first sync
            // request.
            _residentDataSet = ToFdsApiDataSet(residents);

            // 登録済の入居者との突合
            var result = await Repository.CleansingResidentsAsync(Facility.FacilityId,
                new FdsCleansingResidentRestInDto { FdsApiDataSet = _residentDataSet }, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return false;
            }
            // A missing body becomes an empty matching result.
            _cleansing = result.Result?.Cleansing ?? new FdsResidentCleansingDto();

            // Each choice shows local ID, family name, given name, birthday as yyyy/MM/dd and
            // room, separated by spaces. Deleted residents stay selectable, with a marker appended
            // to their text.
            _choices = SetLinkChoices(_linkColumn, _cleansing.FukuyakkunResidents.Select(x => new LinkChoice
            {
                RowNo = x.RowNo,
                Text = $"{x.LocalId} {x.LastName} {x.FirstName} {x.Birthday:yyyy/MM/dd} {x.Room}{(x.DeleteFlag ? " (削除)" : string.Empty)}",
            }));

            // Each row starts with the text of the resident the server matched, looked up by
            // RowNo; a relation without a match passes a null RowNo.
            _rows = _cleansing.Relations
                .Select(x => new RowModel(x, LinkChoice.TextOf(_choices, x.FukuyakkunResident?.RowNo)))
                .ToArray();

            SetGrid("連携先入居者を確認し、「初回同期」を押してください。全ての利用者に連携先が必要です。", _rows);
            return true;
        }

        protected override async Task ExecuteInternalAsync()
        {
            // 一覧で選んだ連携先を突合結果へ反映して検査する
            foreach (var row in _rows)
            {
                // Maps the shown text back to a RowNo; FirstOrDefault leaves the relation without
                // a resident when no registered resident has that RowNo.
                var rowNo = LinkChoice.RowNoOf(_choices, row.Link);
                row.Relation.FukuyakkunResident = _cleansing.FukuyakkunResidents.FirstOrDefault(x => x.RowNo == rowNo);
            }
            // Only the three listed results stop here; every other result goes on to confirmation.
            switch (_cleansing.ValidateRelation())
            {
                case FdsResidentCleansingDto.ValidateRelationResultKind.InvalidFdsMaster:
                    ShowWarningDialog("FDSの利用者情報が正しくありません。");
                    return;
                case FdsResidentCleansingDto.ValidateRelationResultKind.NotRelationResident:
                    ShowWarningDialog("連携先が選ばれていない利用者があります。");
                    return;
                case FdsResidentCleansingDto.ValidateRelationResultKind.DuplicateRelation:
                    ShowWarningDialog("同じ入居者が複数の利用者の連携先に選ばれています。");
                    return;
            }
            if (!ShowYesNoDialogIsYes("表示中の連携先で利用者の初回同期を行います。よろしいですか？"))
            {
                return;
            }

            // Each relation is sent with its FDS resident and the chosen RowNo, or null when
            // unlinked, together with the fetched data set and both timestamps.
            var result = await Repository.FirstSyncResidentAsync(Facility.FacilityId, new FdsFirstSyncResidentRestInDto
            {
                RetrieveJst = _retrieveJst,
                BaseJst = BaseJst,
                Items = _cleansing.Relations.Select(x => new SaveSyncResidentRelationShredItem
                {
                    FdsResident = x.FdsResident,
                    FukuyakkunResidentRowNo = x.FukuyakkunResident?.RowNo,
                }).ToArray(),
                FdsApiDataSet = _residentDataSet,
            }, CancellationToken.None);
            // On an unsuccessful status the dialog stays open, so the user can retry.
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }
            if (!result.Result.IsSyncSuccess)
            {
                var messages = result.Result.SyncFailedMessages ?? new string[0];
                // Server failure messages are shown one per line, with a fixed message when none
                // are returned.
                ShowErrorDialog(messages.Any() ? string.Join(Environment.NewLine, messages) : "利用者の初回同期に失敗しました。");
                return;
            }

            ShowInfoDialog("利用者の初回同期が完了しました。");
            // Closing with OK is what FdsResidentSyncFacade.ExecuteFirstSync reports as success.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 一覧の行 (FDSの利用者と連携先入居者)
        /// </summary>
        public class RowModel
        {
            public RowModel(FdsResidentCleansingRelationDto relation, string link)
            {
                Relation = relation;
                Link = link;
            }

            internal FdsResidentCleansingRelationDto Relation { get; }

            public string DaiCd => Relation.FdsResident?.DaiCd;

            /// <summary>
            /// With no FDS resident, Name and KanaName are a single space, Birth is null and State
            /// is empty.
            /// </summary>
            public string Name => $"{Relation.FdsResident?.Family} {Relation.FdsResident?.Given}";

            public string KanaName => $"{Relation.FdsResident?.KanaFamily} {Relation.FdsResident?.KanaGiven}";

            public string Birth => Relation.FdsResident?.Birth.ToString("yyyy/MM/dd");

            public string State => Relation.FdsResident == null ? string.Empty : Relation.FdsResident.IsDisabled() ? "無効" : "有効";

            /// <summary>連携先入居者 (選択肢の表示)</summary>
            public string Link { get; set; }
        }
    }
}
