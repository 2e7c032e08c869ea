/*
 * Shows one grid row per resident of a facility, with one checkbox column per group, and sends
 * only each resident's changes when the user saves. The load handler fetches residents and groups
 * in a single call. It builds a checkbox column for each group with the group id in the column
 * Tag, and it puts each resident record in its row Tag. That row Tag keeps the group ids as
 * loaded, and the save handler compares them with the checked cells to build allocate and
 * deallocate lists. A successful save sets IsChanged and closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// グループ一括割当画面
    /// 施設の入居者ごとに、割り当てるグループをまとめてチェックして保存する
    /// </summary>
    public class GroupBulkAllocationDialog : BaseClass
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>入居者マスタリポジトリ</summary>
        private readonly IResidentMasterRestRepository _repository;

        /// <summary>読み込んだ割当</summary>
        private GroupBulkAllocationsInitializeRestOutDto _allocations;

        private System.ComponentModel.IContainer components;
        private Label titleLabel;
        private DataGridView grid;
        private ucCommandButton SaveButton;
        private ucCommandButton CloseButton;

        /// <summary>
        /// 割当を保存したかどうか
        /// </summary>
        public bool IsChanged { get; private set; }

        protected override string ThisName => "グループ一括割当";

        /// <param name="facilityId">施設ID</param>
        /// <param name="facilityName">施設名</param>
        public GroupBulkAllocationDialog(Guid facilityId, string facilityName)
        {
            // This call must come first because it creates titleLabel, which the next lines set
            // text on.
            this.InitializeComponent();

            this._facilityId = facilityId;
            this.titleLabel.Text = $"グループ一括割当　{facilityName}";
            this._repository = new ResidentMasterRestRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// 画面ロード：入居者とグループを読み込み、グループごとのチェック列を作る
        /// </summary>
        private async void GroupBulkAllocationDialog_Load(object sender, EventArgs e)
        {
            try
            {
                base.Init();
                DataGridViewHelper.SetDefault(this.grid);
                // The grid is made editable after SetDefault so the checkbox cells can be toggled;
                // the three text columns stay read-only through their own column setting.
                this.grid.ReadOnly = false;

                try
                {
                    base.VisibleToProgressLock();
                    var rr = await this._repository.GroupBulkAllocationsLoadAsync(this._facilityId, CancellationToken.None);
                    // On a failed status the dialog closes without filling the grid; the finally
                    // block still releases the progress lock on that return.
                    if (!rr.IsSuccessfulStatusCode)
                    {
                        this.Close();
                        return;
                    }
                    this._allocations = rr.Result;
                }
                finally
                {
                    base.InvisibleToProgressUnlock();
                }

                // Columns are added in the order the server sends the groups. The group id in Tag
                // lets GroupColumns tell these columns apart and maps a checked cell back to its
                // group. When CanSave is false the columns are read-only and Save stays disabled.
                // A null group list adds no columns.
                foreach (var group in this._allocations.GroupMasters ?? Array.Empty<GroupBulkAllocationsInitializeRestOutDto.GroupBulkAllocationGroupMasterRestItem>())
                {
                    this.grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = group.Name, Tag = group.Id, Width = 90, ReadOnly = !this._allocations.CanSave });
                }
                foreach (var resident in this._allocations.Residents ?? Array.Empty<GroupBulkAllocationsInitializeRestOutDto.GroupBulkAllocationsRestItem>())
                {
                    // Row values are room, name and phonetic, then one bool per group column in
                    // column order, true when the loaded GroupIds contains that column's id. For
                    // example, with groups A and B and GroupIds {B}, the row is [room, name,
                    // phonetic, false, true]. A null GroupIds counts as no groups.
                    var cells = new object[] { resident.Room, resident.Name, resident.Phonetic }
                        .Concat(this.GroupColumns.Select(c => (object)(resident.GroupIds ?? Array.Empty<Guid>()).Contains((Guid)c.Tag)));
                    var index = this.grid.Rows.Add(cells.ToArray());
                    // The record kept here holds the loaded group ids that the save handler
                    // compares against.
                    this.grid.Rows[index].Tag = resident;
                }
                this.SaveButton.Enabled = this._allocations.CanSave;
            }
            catch (Exception ex)
            {
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());
                base.ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                base.Close();
            }
        }

        /// <summary>
        /// This is rebuilt on every read from the current columns; only group columns carry a Guid
        /// tag, so the three text columns drop out.
        /// </summary>
        private DataGridViewColumn[] GroupColumns => this.grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Tag is Guid).ToArray();

        /// <summary>
        /// チェックの変更をすぐに反映する
        /// </summary>
        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing while dirty pushes a checkbox click into the cell value at once, instead
            // of waiting until the cell loses focus.
            if (this.grid.IsCurrentCellDirty)
            {
                this.grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// 保存ボタン：読み込んだ時から変わった入居者の割当と解除を送る
        /// </summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a cell still in edit mode so its value is included in the read below.
                this.grid.EndEdit();
                var items = this.grid.Rows.Cast<DataGridViewRow>()
                    .Select(row =>
                    {
                        var resident = (GroupBulkAllocationsInitializeRestOutDto.GroupBulkAllocationsRestItem)row.Tag;
                        var before = resident.GroupIds ?? Array.Empty<Guid>();
                        // A cell counts as checked only when its value is boolean true; null or
                        // false counts as unchecked.
                        var checkedIds = this.GroupColumns.Where(c => row.Cells[c.Index].Value as bool? == true).Select(c => (Guid)c.Tag).ToArray();
                        // Example: loaded {A,B} and checked {B,C} give allocate {C} and deallocate
                        // {A}. Rows where both lists are empty are dropped by the following
                        // filter, so only changed residents are sent.
                        return new GroupBulkAllocationsSaveRestInDto.GroupBulkAllocationsSaveRestItem
                        {
                            ResidentId = resident.Id,
                            AllocateGroupIds = checkedIds.Except(before).ToArray(),
                            DeallocateGroupIds = before.Except(checkedIds).ToArray(),
                        };
                    })
                    .Where(x => x.AllocateGroupIds.Any() || x.DeallocateGroupIds.Any())
                    .ToArray();
                // When no resident differs from the loaded state, no request is sent and a warning
                // is shown instead.
                if (!items.Any())
                {
                    this.ShowWarningDialog("割当が変更されていません。");
                    return;
                }

                base.VisibleToProgressLock();
                var rr = await this._repository.GroupBulkAllocationsSaveAsync(this._facilityId, new GroupBulkAllocationsSaveRestInDto { Residents = items }, CancellationToken.None);
                // On a failed status the dialog stays open with the user's checks intact, and
                // IsChanged stays false.
                if (!rr.IsSuccessfulStatusCode)
                {
                    return;
                }

                this.IsChanged = true;
                // Setting DialogResult on a modal dialog closes it; the caller then reads
                // IsChanged.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), "グループの一括割当でエラーが発生しました。");
                base.ShowErrorDialog("グループの一括割当でエラーが発生しました。");
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static void SetupButton(ucCommandButton button, string name, string text, ucCommandButton.BackgroundColorType color, ucCommandButton.IconType icon, int left, EventHandler click)
        {
            // The buttons share the same top position and size and differ only by left position.
            // The bottom-right anchor keeps them near that corner when the form is resized.
            ControlHelper.SetupCommandButton(button, name, text, color, icon, new Point(left, 408), new Size(120, 42), click);
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        }

        /// <summary>
        /// Builds the three fixed text columns first; the load handler appends the group columns
        /// after them, at index 3 onward.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new Label();
            this.grid = new DataGridView();
            this.SaveButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = Color.FromArgb(128, 128, 255);
            this.titleLabel.Dock = DockStyle.Top;
            this.titleLabel.Font = new Font("ＭＳ ゴシック", 15.75F);
            this.titleLabel.ForeColor = Color.White;
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new Padding(10, 0, 0, 0);
            this.titleLabel.Size = new Size(700, 40);
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.BackgroundColor = Color.White;
            this.grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "部屋番号", Name = "roomColumn", ReadOnly = true, Width = 80 });
            this.grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "氏名", Name = "nameColumn", ReadOnly = true, Width = 140 });
            this.grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "フリガナ", Name = "phoneticColumn", ReadOnly = true, Width = 140 });
            this.grid.Location = new Point(12, 52);
            this.grid.Name = "grid";
            this.grid.Size = new Size(676, 346);
            this.grid.TabIndex = 0;
            this.grid.CurrentCellDirtyStateChanged += new EventHandler(this.Grid_CurrentCellDirtyStateChanged);
            // 
            // buttons
            // 
            SetupButton(this.SaveButton, "SaveButton", "保存", ucCommandButton.BackgroundColorType.Blue, ucCommandButton.IconType.Update, 442, new EventHandler(this.SaveButton_Click));
            SetupButton(this.CloseButton, "CloseButton", "閉じる", ucCommandButton.BackgroundColorType.Gray, ucCommandButton.IconType.Close, 568, new EventHandler(this.CloseButton_Click));
            // 
            // GroupBulkAllocationDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.ClientSize = new Size(700, 462);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.CloseButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupBulkAllocationDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "グループ一括割当画面";
            this.Load += new EventHandler(this.GroupBulkAllocationDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
