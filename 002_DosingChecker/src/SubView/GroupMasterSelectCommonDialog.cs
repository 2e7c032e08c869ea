using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>
    /// グループマスタ選択画面。施設のグループ一覧から1件を選択する。
    /// 先頭行の「選択しない」はグループ行番号 null（絞込み解除）を表す。
    /// </summary>
    public class GroupMasterSelectCommonDialog : BaseClass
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
            InitializeComponent();

            _facilityId = facilityId;
            _initialGroupRowNo = currentGroupRowNo;
            _repository = new GroupMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>Loadイベント</summary>
        private void GroupMasterSelectCommonDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                DataGridViewHelper.SetDefault(grid);
                DataGridViewHelper.SetDefaultRowHeight(grid);
                bindingSource.DataSource = new[] { CreateEmpty() };
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        /// <summary>Shownイベント：グループ一覧を取得する</summary>
        private async void GroupMasterSelectCommonDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                VisibleToProgressLock();

                var result = await _repository.LoadMastersAsync(_facilityId, CancellationToken.None);
                // 異常ステータスはリポジトリの振る舞いで通知済み
                if (!result.IsSuccessfulStatusCode)
                {
                    Close();
                    return;
                }

                var binds = (result.Result.GroupMasters ?? Array.Empty<WebService.Rest.Dto.GroupMastersLoadRestOutDto.GroupMasterLoadRestItem>())
                    .OrderBy(x => x.SortOrder)
                    .Select(x => new BindModel
                    {
                        RowNo = x.RowNo,
                        GroupName = x.GroupName,
                        RegisterCount = x.RegisterCount.ToString(),
                    });
                var models = new[] { CreateEmpty() }.Concat(binds).ToArray();
                bindingSource.DataSource = models;

                // 現在の絞込みグループを選択状態にする（見つからない場合は先頭）
                var index = Array.FindIndex(models, x => x.RowNo == _initialGroupRowNo);
                bindingSource.Position = Math.Max(0, index);
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
            finally
            {
                InvisibleToProgressUnlock();
            }
        }

        /// <summary>「選択しない」行</summary>
        private static BindModel CreateEmpty()
        {
            return new BindModel { RowNo = null, GroupName = "選択しない", RegisterCount = string.Empty };
        }

        /// <summary>選択を確定する</summary>
        private void CommitInternal()
        {
            if (!(bindingSource.Current is BindModel model))
            {
                return;
            }

            SelectGroupId = model.RowNo;
            SelectGroupName = model.RowNo.HasValue ? model.GroupName : string.Empty;
            DialogResult = DialogResult.OK;
        }

        private void SelectButton_Click(object sender, EventArgs e)
        {
            CommitInternal();
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!Dgv.Has(grid, e))
            {
                return;
            }

            CommitInternal();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>一覧の行</summary>
        public class BindModel
        {
            /// <summary>グループ行番号（「選択しない」はnull）</summary>
            public long? RowNo { get; set; }

            public string GroupName { get; set; }

            public string RegisterCount { get; set; }
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private DataGridView grid;
        private BindingSource bindingSource;
        private DataGridViewTextBoxColumn groupNameColumn;
        private DataGridViewTextBoxColumn registerCountColumn;
        private ucCommandButton SelectButton;
        private ucCommandButton CloseButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grid = new DataGridView();
            this.bindingSource = new BindingSource(this.components);
            this.groupNameColumn = new DataGridViewTextBoxColumn();
            this.registerCountColumn = new DataGridViewTextBoxColumn();
            this.SelectButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = Color.White;
            this.grid.Columns.AddRange(new DataGridViewColumn[] { this.groupNameColumn, this.registerCountColumn });
            this.grid.DataSource = this.bindingSource;
            this.grid.DefaultCellStyle.Font = new Font("MS UI Gothic", 12F);
            this.grid.Location = new Point(12, 12);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.Size = new Size(436, 380);
            this.grid.TabIndex = 0;
            this.grid.CellDoubleClick += new DataGridViewCellEventHandler(this.Grid_CellDoubleClick);
            // 
            // groupNameColumn
            // 
            this.groupNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.groupNameColumn.DataPropertyName = "GroupName";
            this.groupNameColumn.HeaderText = "グループ名称";
            this.groupNameColumn.Name = "groupNameColumn";
            this.groupNameColumn.ReadOnly = true;
            this.groupNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // registerCountColumn
            // 
            this.registerCountColumn.DataPropertyName = "RegisterCount";
            this.registerCountColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.registerCountColumn.HeaderText = "登録数";
            this.registerCountColumn.Name = "registerCountColumn";
            this.registerCountColumn.ReadOnly = true;
            this.registerCountColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.registerCountColumn.Width = 80;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BindModel);
            // 
            // SelectButton
            // 
            this.SelectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.SelectButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.SelectButton.CustomIcon = ucCommandButton.IconType.None;
            this.SelectButton.Location = new Point(202, 402);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new Size(120, 42);
            this.SelectButton.TabIndex = 1;
            this.SelectButton.Text = "選択";
            this.SelectButton.UseVisualStyleBackColor = true;
            this.SelectButton.Click += new EventHandler(this.SelectButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.CustomIcon = ucCommandButton.IconType.None;
            this.CloseButton.Location = new Point(328, 402);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(120, 42);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // GroupMasterSelectCommonDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.CancelButton = this.CloseButton;
            this.ClientSize = new Size(460, 456);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SelectButton);
            this.Controls.Add(this.grid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupMasterSelectCommonDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "グループ選択";
            this.Load += new EventHandler(this.GroupMasterSelectCommonDialog_Load);
            this.Shown += new EventHandler(this.GroupMasterSelectCommonDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
