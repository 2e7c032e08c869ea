/*
 * Shows the staff of one facility in a grid and returns the chosen person through SelectedStaff.
 * Its overrides give the shared base its columns, loaded rows, the "選択しない" row, the test for the
 * row to select first, and the mapping of the picked row to the result. LoadRowsAsync fetches the
 * staff list through the REST repository, builds display names, and sorts the rows. SelectedStaff
 * starts as the empty model, so a dialog closed without a choice returns Guid.Empty and an empty
 * name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 職員選択画面。施設の職員一覧から1名を選択し、<see cref="SelectedStaff"/> で返す。
    /// 先頭行の「選択しない」は職員ID Guid.Empty・氏名空文字で返す。
    /// </summary>
    public class StaffSelectCommonDialog : MasterSelectCommonDialogBase<StaffSelectCommonDialog.BindModel>
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>初期選択の職員ID</summary>
        private readonly Guid _initialStaffId;

        /// <summary>BFFリポジトリ</summary>
        private readonly IStaffMasterRestRepository _staffRepository;

        /// <summary>選択された職員（OKで閉じた場合のみ有効）</summary>
        public StaffModel SelectedStaff { get; private set; } = new StaffModel(Guid.Empty, string.Empty);

        /// <summary>コンストラクタ</summary>
        public StaffSelectCommonDialog(Guid facilityId, Guid? currentStaffId)
        {
            // The repository is given a behaviour object that is bound to this form and handles a
            // failed HTTP status.
            _staffRepository = new StaffMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _facilityId = facilityId;
            // A null current staff becomes Guid.Empty, which is the StaffId of the "選択しない" row, so
            // IsInitialRow then matches that row.
            _initialStaffId = currentStaffId ?? Guid.Empty;
        }

        /// <summary>画面タイトル</summary>
        protected override string DialogTitle => "職員選択";

        /// <summary>画面のクライアントサイズ</summary>
        protected override Size DialogClientSize => new Size(640, 550);

        /// <summary>一覧のフォント</summary>
        protected override Font GridFont => new Font("ＭＳ ゴシック", 11.25F);

        /// <summary>一覧のタブインデックス</summary>
        protected override int GridTabIndex => 2;

        /// <summary>一覧の列</summary>
        protected override DataGridViewColumn[] CreateColumns()
        {
            // Each column is bound by property name to BindModel; the job column passes null for
            // its width, unlike the fixed widths of the others.
            return new DataGridViewColumn[]
            {
                CreateColumn("localIdColumn", nameof(BindModel.LocalId), "職員ID", 100),
                CreateColumn("fullNameColumn", nameof(BindModel.FullName), "氏名", 160),
                CreateColumn("fullNamePhoneticColumn", nameof(BindModel.FullNamePhonetic), "氏名（フリガナ）", 180),
                CreateColumn("jobNameColumn", nameof(BindModel.JobName), "職種", null),
            };
        }

        /// <summary>職員一覧を取得する</summary>
        protected override async Task<BindModel[]> LoadRowsAsync()
        {
            // CancellationToken.None is passed, so the load can't be cancelled from here.
            var result = await _staffRepository.StaffMastersLoadAsync(_facilityId, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                // A failed status returns null, not an empty array, so the base can tell a failure
                // apart from an empty list.
                return null;
            }

            // A null Staffs list is treated as empty, and rows sort by phonetic name, then by
            // LocalId as a string, so two people with the same reading and IDs "10" and "9" list
            // "10" first.
            return (result.Result.Staffs ?? Array.Empty<StaffMastersLoadRestOutDto.StaffItem>())
                .Select(x => new BindModel
                {
                    StaffId = x.StaffId,
                    LocalId = x.LocalId,
                    FullName = Logic.FullName(x.LastName, x.FirstName),
                    FullNamePhonetic = Logic.FullName(x.LastNamePhonetic, x.FirstNamePhonetic),
                    JobName = x.JobName,
                })
                .OrderBy(x => x.FullNamePhonetic)
                .ThenBy(x => x.LocalId)
                .ToArray();
        }

        /// <summary>「選択しない」行</summary>
        protected override BindModel CreateEmptyRow()
        {
            // The "選択しない" row has Guid.Empty as its ID, and its display text is only in FullName.
            return new BindModel { StaffId = Guid.Empty, LocalId = string.Empty, FullName = "選択しない", FullNamePhonetic = string.Empty, JobName = string.Empty };
        }

        /// <summary>現在の職員の行かどうか</summary>
        protected override bool IsInitialRow(BindModel row)
        {
            // Matches by StaffId alone, so when the ID passed in isn't in the list, this returns
            // false for every staff row.
            return row.StaffId == _initialStaffId;
        }

        /// <summary>選択結果を設定する</summary>
        protected override void SetResult(BindModel row)
        {
            // For the "選択しない" row, an empty name is returned rather than its display text, so
            // callers test StaffUid for Guid.Empty.
            SelectedStaff = row.StaffId != Guid.Empty
                ? new StaffModel(row.StaffId, row.FullName)
                : new StaffModel(Guid.Empty, string.Empty);
        }

        /// <summary>選択結果の職員</summary>
        public class StaffModel
        {
            /// <summary>職員ID（選択しない場合はGuid.Empty）</summary>
            public Guid StaffUid { get; }

            /// <summary>職員氏名（選択しない場合は空文字）</summary>
            public string FullName { get; }

            /// <summary>
            /// A null name is stored as an empty string, so FullName never returns null.
            /// </summary>
            public StaffModel(Guid staffUid, string fullName)
            {
                StaffUid = staffUid;
                FullName = fullName ?? string.Empty;
            }
        }

        /// <summary>一覧の行</summary>
        public class BindModel
        {
            /// <summary>職員ID（「選択しない」はGuid.Empty）</summary>
            public Guid StaffId { get; set; }

            /// <summary>
            /// LocalId is shown as the staff ID column and is the second sort key after the
            /// phonetic name.
            /// </summary>
            public string LocalId { get; set; }

            public string FullName { get; set; }

            public string FullNamePhonetic { get; set; }

            public string JobName { get; set; }
        }
    }
}
