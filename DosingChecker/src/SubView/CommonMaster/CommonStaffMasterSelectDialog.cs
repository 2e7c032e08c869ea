/*
 * Fills the overridable members of the shared master-select base so that it lists one facility's
 * staff. These supply header controls showing the facility name, three grid columns, rows from the
 * common master repository, a blank row, a test for the starting row and the recording of the
 * result. Only staff marked alive are kept, ordered by phonetic name and then by local ID. The
 * caller's current staff ID is compared with every row, the blank row included, to pick the
 * starting row.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView.CommonMaster
{
    /// <summary>
    /// 職員マスタ選択画面。施設の職員一覧から1名を選択する。
    /// 先頭行の「選択しない」は職員ID Guid.Empty で、選択結果は null になる。
    /// </summary>
    public class CommonStaffMasterSelectDialog : MasterSelectCommonDialogBase<CommonStaffMasterSelectDialog.BindModel>
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>初期選択の職員ID</summary>
        private readonly Guid _initialStaffId;

        /// <summary>BFFリポジトリ</summary>
        private readonly ICommonMasterRepository _commonMasterRepository;

        /// <summary>施設名称の表示欄</summary>
        private TextBox facilityTextBox;

        /// <summary>選択された職員ID（選択しない場合はnull）</summary>
        public Guid? SelectStaffId { get; private set; }

        /// <summary>選択された職員氏名（選択しない場合は空文字）</summary>
        public string SelectStaffName { get; private set; }

        /// <summary>コンストラクタ</summary>
        public CommonStaffMasterSelectDialog(Guid facilityId, string facilityName, Guid? currentStaffId)
        {
            // LoadRowsAsync uses this repository, so it must not run before this constructor body
            // has assigned it.
            _commonMasterRepository = new CommonMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _facilityId = facilityId;
            // Mapping null to Guid.Empty lets IsInitialRow match the blank row, so a caller with
            // no current staff starts on that row.
            _initialStaffId = currentStaffId ?? Guid.Empty;
            // facilityTextBox is assigned only in CreateHeaderControls, so this line needs that
            // method to have run before this constructor body.
            facilityTextBox.Text = facilityName ?? string.Empty;
        }

        /// <summary>画面タイトル</summary>
        protected override string DialogTitle => "職員マスタ選択画面";

        /// <summary>画面のクライアントサイズ</summary>
        protected override Size DialogClientSize => new Size(640, 550);

        /// <summary>一覧のフォント</summary>
        protected override Font GridFont => new Font("ＭＳ ゴシック", 11.25F);

        /// <summary>一覧のタブインデックス（施設名称の後）</summary>
        protected override int GridTabIndex => 2;

        /// <summary>施設名称欄の高さ</summary>
        protected override int HeaderHeight => 34;

        /// <summary>施設名称のラベルと表示欄</summary>
        protected override Control[] CreateHeaderControls()
        {
            var facilityLabel = new Label
            {
                AutoSize = true,
                Font = new Font("ＭＳ ゴシック", 11.25F),
                Location = new Point(12, 17),
                Name = "facilityLabel",
                TabIndex = 0,
                Text = "施設名称",
            };
            facilityTextBox = new TextBox
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Font = new Font("ＭＳ ゴシック", 11.25F),
                Location = new Point(90, 14),
                Name = "facilityTextBox",
                ReadOnly = true,
                Size = new Size(538, 22),
                TabIndex = 1,
                TabStop = false,
            };
            // The text box is also kept in a field so that the constructor can write the facility
            // name into it.
            return new Control[] { facilityTextBox, facilityLabel };
        }

        /// <summary>一覧の列</summary>
        protected override DataGridViewColumn[] CreateColumns()
        {
            return new DataGridViewColumn[]
            {
                CreateColumn("localIdColumn", nameof(BindModel.LocalId), "職員ID", 120),
                CreateColumn("fullNameColumn", nameof(BindModel.FullName), "氏名", 200),
                CreateColumn("fullNamePhoneticColumn", nameof(BindModel.FullNamePhonetic), "氏名（フリガナ）", null),
            };
        }

        /// <summary>職員一覧を取得する（削除済みの職員は選択対象外）</summary>
        protected override async Task<BindModel[]> LoadRowsAsync()
        {
            // A failed status returns null rather than an empty array, which keeps a failure
            // distinct from an empty staff list.
            var result = await _commonMasterRepository.GetStaffMastersAsync(_facilityId, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return null;
            }

            // A null Staffs list is treated as empty, giving a zero-length array rather than null.
            // For example, living staff with phonetic names B, A, A and local IDs 1, 3, 2 come out
            // as A/2, A/3, B/1.
            return (result.Result.Staffs ?? Array.Empty<GetStaffMastersResponseDto.StaffItem>())
                .Where(x => x.IsAlive)
                .OrderBy(x => x.FullNamePhonetic)
                .ThenBy(x => x.LocalId)
                .Select(x => new BindModel
                {
                    StaffId = x.StaffId,
                    LocalId = x.LocalId,
                    FullName = x.FullName,
                    FullNamePhonetic = x.FullNamePhonetic,
                })
                .ToArray();
        }

        /// <summary>「選択しない」行</summary>
        protected override BindModel CreateEmptyRow()
        {
            return new BindModel { StaffId = Guid.Empty, LocalId = string.Empty, FullName = "選択しない", FullNamePhonetic = string.Empty };
        }

        /// <summary>現在の職員の行かどうか</summary>
        protected override bool IsInitialRow(BindModel row)
        {
            // Both sides are non-null Guids, so a caller with no current staff matches the blank
            // row.
            return row.StaffId == _initialStaffId;
        }

        /// <summary>選択結果を設定する</summary>
        protected override void SetResult(BindModel row)
        {
            var hasStaffId = row.StaffId != Guid.Empty;
            // The ID and the name come from the same test, so a null ID always comes with an empty
            // name, and a real ID always comes with that row's FullName.
            SelectStaffId = hasStaffId ? row.StaffId : (Guid?)null;
            SelectStaffName = hasStaffId ? row.FullName : string.Empty;
        }

        /// <summary>一覧の行</summary>
        public class BindModel
        {
            /// <summary>職員ID（「選択しない」はGuid.Empty）</summary>
            public Guid StaffId { get; set; }

            public string LocalId { get; set; }

            public string FullName { get; set; }

            public string FullNamePhonetic { get; set; }
        }
    }
}
