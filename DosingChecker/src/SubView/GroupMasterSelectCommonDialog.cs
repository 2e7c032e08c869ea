/*
 * Lets the user pick one group of a facility from a list, or pick no group at all. The overrides
 * supply the grid columns, the rows loaded from the group master repository, a row with a null row
 * number that stands for no group, a test for the row matching the current group, and the step
 * that copies the chosen row into SelectGroupId and SelectGroupName for the caller.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DosingChecker.Config;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// グループマスタ選択画面。施設のグループ一覧から1件を選択する。
    /// 先頭行の「選択しない」はグループ行番号 null（絞込み解除）を表す。
    /// </summary>
    public class GroupMasterSelectCommonDialog : MasterSelectCommonDialogBase<GroupMasterSelectCommonDialog.BindModel>
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>初期選択のグループ行番号</summary>
        private readonly long? _initialGroupRowNo;

        /// <summary>BFFリポジトリ</summary>
        private readonly IGroupMasterRepository _repository;

        /// <summary>選択されたグループ行番号（選択しない場合はnull）</summary>
        public long? SelectGroupId { get; private set; }

        /// <summary>選択されたグループ名称（選択しない場合は空文字）</summary>
        public string SelectGroupName { get; private set; } = string.Empty;

        /// <summary>コンストラクタ</summary>
        public GroupMasterSelectCommonDialog(Guid facilityId, long? currentGroupRowNo)
        {
            _facilityId = facilityId;
            _initialGroupRowNo = currentGroupRowNo;
            // The repository receives this dialog through its status-code behavior, so it is
            // created here, per dialog instance, rather than shared.
            _repository = new GroupMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>画面タイトル</summary>
        protected override string DialogTitle => "グループ選択";

        /// <summary>一覧の列</summary>
        protected override DataGridViewColumn[] CreateColumns()
        {
            return new DataGridViewColumn[]
            {
                CreateColumn("groupNameColumn", nameof(BindModel.GroupName), "グループ名称", null),
                CreateColumn("registerCountColumn", nameof(BindModel.RegisterCount), "登録数", 80, alignRight: true),
            };
        }

        /// <summary>グループ一覧を取得する</summary>
        protected override async Task<BindModel[]> LoadRowsAsync()
        {
            var result = await _repository.LoadMastersAsync(_facilityId, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                // Null rather than an empty array marks a failed call, so a facility that simply
                // has no groups (GroupMasters null or empty) still yields an empty array.
                return null;
            }

            // Rows are ordered by SortOrder, and OrderBy is stable, so groups with equal SortOrder
            // keep the order the server sent. RegisterCount is turned into text for the grid.
            return (result.Result.GroupMasters ?? Array.Empty<WebService.Rest.Dto.GroupMastersLoadRestOutDto.GroupMasterLoadRestItem>())
                .OrderBy(x => x.SortOrder)
                .Select(x => new BindModel
                {
                    RowNo = x.RowNo,
                    GroupName = x.GroupName,
                    RegisterCount = x.RegisterCount.ToString(),
                })
                .ToArray();
        }

        /// <summary>「選択しない」行</summary>
        protected override BindModel CreateEmptyRow()
        {
            // RegisterCount is empty rather than "0", so the no-group row shows no count.
            return new BindModel { RowNo = null, GroupName = "選択しない", RegisterCount = string.Empty };
        }

        /// <summary>現在の絞込みグループの行かどうか</summary>
        protected override bool IsInitialRow(BindModel row)
        {
            // This is a nullable comparison: when the caller passed null as the current group,
            // only the no-group row (RowNo null) matches; when the caller passed 5, the row with
            // RowNo 5 matches.
            return row.RowNo == _initialGroupRowNo;
        }

        /// <summary>選択結果を設定する</summary>
        protected override void SetResult(BindModel row)
        {
            SelectGroupId = row.RowNo;
            // The name is cleared for the no-group row, so its display text never reaches the
            // caller as a group name.
            SelectGroupName = row.RowNo.HasValue ? row.GroupName : string.Empty;
        }

        /// <summary>一覧の行</summary>
        public class BindModel
        {
            /// <summary>グループ行番号（「選択しない」はnull）</summary>
            public long? RowNo { get; set; }

            public string GroupName { get; set; }

            public string RegisterCount { get; set; }
        }
    }
}
