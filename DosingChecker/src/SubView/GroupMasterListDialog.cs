/*
 * Lists a facility's groups ordered by SortOrder and lets the user add, rename, delete and reorder
 * them, or open the bulk allocation dialog. Each change goes through the repository or a child
 * dialog. It is then followed by ReFleshAsync, which reloads the whole list into the binding
 * source and reselects a group by its row number. The grid therefore shows the server's state
 * after each action, not a local edit. The selected group is always read from the binding source's
 * current item. IsChanged is set after each successful change, so the caller can tell whether to
 * reload its own data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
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
    /// グループマスタ一覧画面
    /// 施設のグループを追加・名称変更・削除・並び替えし、入居者へ一括で割り当てる
    /// </summary>
    public class GroupMasterListDialog : BaseClass
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>施設名</summary>
        private readonly string _facilityName;

        /// <summary>グループマスタリポジトリ</summary>
        private readonly IGroupMasterRepository _repository;

        private System.ComponentModel.IContainer components;
        private Label titleLabel;
        private Label facilityNameLabel;
        private TextBox facilityNameTextBox;
        private DataGridView grid;
        private BindingSource bindingSource;
        private DataGridViewTextBoxColumn groupNameColumn;
        private DataGridViewTextBoxColumn registerCountColumn;
        private DataGridViewTextBoxColumn updateAtColumn;
        private ucCommandButton AddButton;
        private ucCommandButton RenameButton;
        private ucCommandButton RemoveButton;
        private ucCommandButton UpButton;
        private ucCommandButton DownButton;
        private ucCommandButton BulkAllocationButton;
        private ucCommandButton CloseButton;

        /// <summary>
        /// グループを変更したかどうか (追加・名称変更・削除・並び替えを行った)
        /// </summary>
        public bool IsChanged { get; private set; }

        protected override string ThisName => "グループマスタ一覧";

        /// <summary>
        /// グループマスタ一覧画面
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        /// <param name="facilityName">施設名</param>
        public GroupMasterListDialog(Guid facilityId, string facilityName)
        {
            this.InitializeComponent();

            this._facilityId = facilityId;
            // A null name becomes empty; the same value fills the read-only text box and is passed
            // to the bulk allocation dialog.
            this._facilityName = facilityName ?? string.Empty;
            this._repository = new GroupMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        private async void GroupMasterListDialog_Load(object sender, EventArgs e)
        {
            try
            {
                base.Init();
                DataGridViewHelper.SetDefault(this.grid);
                this.facilityNameTextBox.Text = this._facilityName;

                // The first load passes no row number, so the first row ends up current.
                await this.ReFleshAsync(null);
            }
            catch (Exception ex)
            {
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());
                base.ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                base.Close();
            }
        }

        /// <summary>
        /// グループ一覧を読み込み、指定のグループを選択する
        /// </summary>
        private async Task ReFleshAsync(long? selectRowNo)
        {
            try
            {
                // The progress lock is released in finally, both on the early return for a failed
                // status and on exceptions, which reach the calling handler's catch.
                base.VisibleToProgressLock();

                var rr = await this._repository.LoadMastersAsync(this._facilityId, CancellationToken.None);
                // On failure the grid keeps the list it already showed.
                if (!rr.IsSuccessfulStatusCode)
                {
                    return;
                }

                // A null list from the server shows as empty. Ordering by SortOrder sets the row
                // order that MoveAsync later rearranges.
                var groups = (rr.Result.GroupMasters ?? Array.Empty<GroupMastersLoadRestOutDto.GroupMasterLoadRestItem>())
                    .OrderBy(x => x.SortOrder)
                    .ToList();
                // Under Mono a shorter list set while the position lies past its end throws in DataGridView.MoveCurrentCell
                this.bindingSource.Position = 0;
                // A new list replaces the old one and rebinds the grid; the Groups property reads
                // this same list back.
                this.bindingSource.DataSource = groups;

                // The group is reselected by RowNo, not by index, because it may now sit at
                // another position. For example, after the group with RowNo 7 moves from index 2
                // to 1, FindIndex returns 1. If no row matches, the position stays at 0.
                var index = groups.FindIndex(x => x.RowNo == selectRowNo);
                if (index >= 0)
                {
                    this.bindingSource.Position = index;
                }
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// 一覧のグループ
        /// </summary>
        private List<GroupMastersLoadRestOutDto.GroupMasterLoadRestItem> Groups
            => (this.bindingSource.DataSource as List<GroupMastersLoadRestOutDto.GroupMasterLoadRestItem>) ?? new List<GroupMastersLoadRestOutDto.GroupMasterLoadRestItem>();

        /// <summary>
        /// 選択中のグループ
        /// </summary>
        private GroupMastersLoadRestOutDto.GroupMasterLoadRestItem CurrentGroup
            => this.bindingSource.Current as GroupMastersLoadRestOutDto.GroupMasterLoadRestItem;

        /// <summary>
        /// 追加ボタンクリック
        /// </summary>
        private async void AddButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing no row number opens the name dialog for a new group, unlike rename,
                // which passes the row number and current name.
                using (var dialog = new GroupMasterNameEditDialog(this._facilityId, null))
                {
                    // Cancel leaves IsChanged and the list untouched; the dialog is disposed
                    // before any reload.
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                this.IsChanged = true;
                // 追加したグループは末尾に並ぶ
                await this.ReFleshAsync(null);
                this.bindingSource.MoveLast();
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), MessageResource.CreateFailed);
                base.ShowErrorDialog(MessageResource.CreateFailed);
            }
        }

        /// <summary>
        /// 名称変更ボタンクリック
        /// </summary>
        private async void RenameButton_Click(object sender, EventArgs e)
        {
            // With no current row, for example on an empty list, the click does nothing.
            var current = this.CurrentGroup;
            if (current == null)
            {
                return;
            }

            try
            {
                using (var dialog = new GroupMasterNameEditDialog(this._facilityId, current.RowNo, current.GroupName))
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                this.IsChanged = true;
                // Reselects the renamed group by its row number so the selection does not jump.
                await this.ReFleshAsync(current.RowNo);
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), MessageResource.UpdateFailed);
                base.ShowErrorDialog(MessageResource.UpdateFailed);
            }
        }

        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        private async void RemoveButton_Click(object sender, EventArgs e)
        {
            var current = this.CurrentGroup;
            if (current == null)
            {
                return;
            }

            // Confirmation comes before any request, so answering No sends nothing.
            if (!this.ShowYesNoDialogIsYes($"グループ「{current.GroupName}」を削除しますか？"))
            {
                return;
            }

            try
            {
                BffRestResult<GroupMastersRemoveRestOutDto> rr;
                try
                {
                    base.VisibleToProgressLock();
                    rr = await this._repository.RemoveMasterAsync(this._facilityId, current.RowNo, CancellationToken.None);
                }
                finally
                {
                    base.InvisibleToProgressUnlock();
                }
                // There are two failure levels. A bad HTTP status returns here without a further
                // message from this method.
                if (!rr.IsSuccessfulStatusCode)
                {
                    return;
                }
                // The call can succeed yet report IsSuccess false with a UserMessage, which is
                // shown as a warning; the list is then not reloaded.
                if (!rr.Result.IsSuccess)
                {
                    this.ShowWarningDialog(rr.Result.UserMessage);
                    return;
                }

                this.IsChanged = true;
                // The deleted group no longer exists, so the reload is asked to select nothing and
                // the first row becomes current.
                await this.ReFleshAsync(null);
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), "グループの削除でエラーが発生しました。");
                base.ShowErrorDialog("グループの削除でエラーが発生しました。");
            }
        }

        /// <summary>
        /// 上へボタンクリック
        /// </summary>
        private async void UpButton_Click(object sender, EventArgs e)
        {
            await this.MoveAsync(-1);
        }

        /// <summary>
        /// 下へボタンクリック
        /// </summary>
        private async void DownButton_Click(object sender, EventArgs e)
        {
            await this.MoveAsync(1);
        }

        /// <summary>
        /// 選択中のグループを並び替えて保存する
        /// </summary>
        /// <param name="offset">-1:上へ、1:下へ</param>
        private async Task MoveAsync(int offset)
        {
            var current = this.CurrentGroup;
            if (current == null)
            {
                return;
            }

            var groups = this.Groups;
            // current comes from the bound list itself, so its position is looked up in that same
            // list.
            var index = groups.IndexOf(current);
            var newIndex = index + offset;
            // Moving up from the top row or down from the bottom row sends nothing.
            if (newIndex < 0 || newIndex >= groups.Count)
            {
                return;
            }

            // The full new order of row numbers is built and sent whole. For example, row numbers
            // [5,7,9] with 9 selected and offset -1: removing index 2 gives [5,7], and inserting
            // at 1 gives [5,9,7].
            var rowNos = groups.Select(x => x.RowNo).ToList();
            rowNos.RemoveAt(index);
            rowNos.Insert(newIndex, current.RowNo);

            try
            {
                BffRestResult<GroupMastersChangeSortOrderRestOutDto> rr;
                try
                {
                    base.VisibleToProgressLock();
                    rr = await this._repository.ChangeSortOrderAsync(this._facilityId, rowNos.ToArray(), CancellationToken.None);
                }
                finally
                {
                    base.InvisibleToProgressUnlock();
                }
                if (!rr.IsSuccessfulStatusCode)
                {
                    return;
                }
                // As with delete, a successful call can still refuse the change and report why in
                // UserMessage.
                if (!rr.Result.IsSuccess)
                {
                    this.ShowWarningDialog(rr.Result.UserMessage);
                    return;
                }

                this.IsChanged = true;
                // The moved group is reselected, so repeated clicks keep moving the same group.
                await this.ReFleshAsync(current.RowNo);
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), "グループの並び替えでエラーが発生しました。");
                base.ShowErrorDialog("グループの並び替えでエラーが発生しました。");
            }
        }

        /// <summary>
        /// 一括割当ボタンクリック
        /// </summary>
        private async void BulkAllocationButton_Click(object sender, EventArgs e)
        {
            // The bulk dialog sets IsChanged only after a successful save; any other close returns
            // here without a reload.
            using (var dialog = new GroupBulkAllocationDialog(this._facilityId, this._facilityName))
            {
                dialog.ShowDialog(this);
                if (!dialog.IsChanged)
                {
                    return;
                }
            }

            try
            {
                this.IsChanged = true;
                // Allocation can change the registered counts shown in the grid, so the list
                // reloads while keeping the current selection. With no current row, the first row
                // is selected.
                await this.ReFleshAsync(this.CurrentGroup?.RowNo);
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), "グループの再表示でエラーが発生しました。");
                base.ShowErrorDialog("グループの再表示でエラーが発生しました。");
            }
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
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

        /// <summary>
        /// 画面下部のボタンを作る
        /// </summary>
        private static void SetupButton(ucCommandButton button, string name, string text, ucCommandButton.BackgroundColorType color, ucCommandButton.IconType icon, int left, int tabIndex, EventHandler click)
        {
            // Each button is 90 wide at a fixed top position and anchored bottom-left. The close
            // button is anchored bottom-right after this call.
            ControlHelper.SetupCommandButton(button, name, text, color, icon, new Point(left, 408), new Size(90, 42), click);
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button.TabIndex = tabIndex;
        }

        /// <summary>
        /// The binding source starts with the item type as its DataSource, so columns bind by
        /// property name before any list is loaded. AutoGenerateColumns being false limits the grid
        /// to the three declared columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new Label();
            this.facilityNameLabel = new Label();
            this.facilityNameTextBox = new TextBox();
            this.grid = new DataGridView();
            this.bindingSource = new BindingSource(this.components);
            this.groupNameColumn = new DataGridViewTextBoxColumn();
            this.registerCountColumn = new DataGridViewTextBoxColumn();
            this.updateAtColumn = new DataGridViewTextBoxColumn();
            this.AddButton = new ucCommandButton();
            this.RenameButton = new ucCommandButton();
            this.RemoveButton = new ucCommandButton();
            this.UpButton = new ucCommandButton();
            this.DownButton = new ucCommandButton();
            this.BulkAllocationButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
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
            this.titleLabel.Size = new Size(696, 40);
            this.titleLabel.Text = "グループマスタ一覧";
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // facilityNameLabel
            // 
            this.facilityNameLabel.AutoSize = true;
            this.facilityNameLabel.Font = new Font("MS UI Gothic", 11.25F);
            this.facilityNameLabel.Location = new Point(12, 58);
            this.facilityNameLabel.Name = "facilityNameLabel";
            this.facilityNameLabel.Text = "施設名称";
            // 
            // facilityNameTextBox
            // 
            this.facilityNameTextBox.Font = new Font("MS UI Gothic", 11.25F);
            this.facilityNameTextBox.Location = new Point(90, 54);
            this.facilityNameTextBox.Name = "facilityNameTextBox";
            this.facilityNameTextBox.ReadOnly = true;
            this.facilityNameTextBox.Size = new Size(498, 22);
            this.facilityNameTextBox.TabStop = false;
            // 
            // grid
            // 
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = Color.White;
            this.grid.Columns.AddRange(new DataGridViewColumn[] { this.groupNameColumn, this.registerCountColumn, this.updateAtColumn });
            this.grid.DataSource = this.bindingSource;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(GroupMastersLoadRestOutDto.GroupMasterLoadRestItem);
            this.grid.Location = new Point(12, 88);
            this.grid.Name = "grid";
            this.grid.Size = new Size(672, 310);
            this.grid.TabIndex = 0;
            // 
            // groupNameColumn
            // 
            this.groupNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.groupNameColumn.DataPropertyName = nameof(GroupMastersLoadRestOutDto.GroupMasterLoadRestItem.GroupName);
            this.groupNameColumn.HeaderText = "グループ名称";
            this.groupNameColumn.Name = "groupNameColumn";
            // 
            // registerCountColumn
            // 
            this.registerCountColumn.DataPropertyName = nameof(GroupMastersLoadRestOutDto.GroupMasterLoadRestItem.RegisterCount);
            this.registerCountColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.registerCountColumn.HeaderText = "登録人数";
            this.registerCountColumn.Name = "registerCountColumn";
            this.registerCountColumn.Width = 90;
            // 
            // updateAtColumn
            // 
            this.updateAtColumn.DataPropertyName = nameof(GroupMastersLoadRestOutDto.GroupMasterLoadRestItem.UpdateAt);
            this.updateAtColumn.DefaultCellStyle.Format = "yyyy/MM/dd HH:mm";
            this.updateAtColumn.HeaderText = "更新日時";
            this.updateAtColumn.Name = "updateAtColumn";
            this.updateAtColumn.Width = 140;
            // 
            // buttons
            // 
            SetupButton(this.AddButton, "AddButton", "追加", ucCommandButton.BackgroundColorType.Blue, ucCommandButton.IconType.Add, 12, 1, new EventHandler(this.AddButton_Click));
            SetupButton(this.RenameButton, "RenameButton", "名称変更", ucCommandButton.BackgroundColorType.Blue, ucCommandButton.IconType.None, 108, 2, new EventHandler(this.RenameButton_Click));
            SetupButton(this.RemoveButton, "RemoveButton", "削除", ucCommandButton.BackgroundColorType.Red, ucCommandButton.IconType.None, 204, 3, new EventHandler(this.RemoveButton_Click));
            SetupButton(this.UpButton, "UpButton", "▲ 上へ", ucCommandButton.BackgroundColorType.Gray, ucCommandButton.IconType.None, 300, 4, new EventHandler(this.UpButton_Click));
            SetupButton(this.DownButton, "DownButton", "▼ 下へ", ucCommandButton.BackgroundColorType.Gray, ucCommandButton.IconType.None, 396, 5, new EventHandler(this.DownButton_Click));
            SetupButton(this.BulkAllocationButton, "BulkAllocationButton", "一括割当", ucCommandButton.BackgroundColorType.Orange, ucCommandButton.IconType.None, 492, 6, new EventHandler(this.BulkAllocationButton_Click));
            SetupButton(this.CloseButton, "CloseButton", "閉じる", ucCommandButton.BackgroundColorType.Gray, ucCommandButton.IconType.Close, 594, 7, new EventHandler(this.CloseButton_Click));
            this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // 
            // GroupMasterListDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.ClientSize = new Size(696, 462);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.facilityNameLabel);
            this.Controls.Add(this.facilityNameTextBox);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.RenameButton);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.UpButton);
            this.Controls.Add(this.DownButton);
            this.Controls.Add(this.BulkAllocationButton);
            this.Controls.Add(this.CloseButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupMasterListDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "グループマスタ一覧画面";
            this.Load += new EventHandler(this.GroupMasterListDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
