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

namespace DosingChecker.SubView.CommonMaster
{
    /// <summary>
    /// 職員マスタ選択画面。施設の職員一覧から1名を選択する。
    /// 先頭行の「選択しない」は職員ID Guid.Empty で、選択結果は null になる。
    /// </summary>
    public class CommonStaffMasterSelectDialog : BaseClass
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>施設名称</summary>
        private readonly string _facilityName;

        /// <summary>初期選択の職員ID</summary>
        private readonly Guid _initialStaffId;

        /// <summary>BFFリポジトリ</summary>
        private readonly ICommonMasterRepository _commonMasterRepository;

        /// <summary>選択された職員ID（選択しない場合はnull）</summary>
        public Guid? SelectStaffId { get; private set; }

        /// <summary>選択された職員氏名（選択しない場合は空文字）</summary>
        public string SelectStaffName { get; private set; }

        /// <summary>コンストラクタ</summary>
        public CommonStaffMasterSelectDialog(Guid facilityId, string facilityName, Guid? currentStaffId)
        {
            InitializeComponent();

            _commonMasterRepository = new CommonMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _facilityId = facilityId;
            _facilityName = facilityName ?? string.Empty;
            _initialStaffId = currentStaffId ?? Guid.Empty;
        }

        /// <summary>Loadイベント</summary>
        private void CommonStaffMasterSelectDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                DataGridViewHelper.SetDefault(grid);
                DataGridViewHelper.SetDefaultRowHeight(grid);
                facilityTextBox.Text = _facilityName;
                bindingSource.DataSource = new[] { CreateEmpty() };
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        /// <summary>Shownイベント：職員一覧を取得する</summary>
        private async void CommonStaffMasterSelectDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                VisibleToProgressLock();

                var result = await _commonMasterRepository.GetStaffMastersAsync(_facilityId, CancellationToken.None);
                // 異常ステータスはリポジトリの振る舞いで通知済み
                if (!result.IsSuccessfulStatusCode)
                {
                    Close();
                    return;
                }

                // 削除済みの職員は選択対象外
                var binds = (result.Result.Staffs ?? Array.Empty<GetStaffMastersResponseDto.StaffItem>())
                    .Where(x => x.IsAlive)
                    .OrderBy(x => x.FullNamePhonetic)
                    .ThenBy(x => x.LocalId)
                    .Select(x => new BindModel
                    {
                        StaffId = x.StaffId,
                        LocalId = x.LocalId,
                        FullName = x.FullName,
                        FullNamePhonetic = x.FullNamePhonetic,
                    });
                var models = new[] { CreateEmpty() }.Concat(binds).ToArray();
                bindingSource.DataSource = models;

                // 現在の職員を選択状態にする（見つからない場合は先頭）
                var index = Array.FindIndex(models, x => x.StaffId == _initialStaffId);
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
            return new BindModel { StaffId = Guid.Empty, LocalId = string.Empty, FullName = "選択しない", FullNamePhonetic = string.Empty };
        }

        /// <summary>選択を確定する</summary>
        private void CommitInternal()
        {
            if (!(bindingSource.Current is BindModel model))
            {
                return;
            }

            var hasStaffId = model.StaffId != Guid.Empty;
            SelectStaffId = hasStaffId ? model.StaffId : (Guid?)null;
            SelectStaffName = hasStaffId ? model.FullName : string.Empty;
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
            /// <summary>職員ID（「選択しない」はGuid.Empty）</summary>
            public Guid StaffId { get; set; }

            public string LocalId { get; set; }

            public string FullName { get; set; }

            public string FullNamePhonetic { get; set; }
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private Label facilityLabel;
        private TextBox facilityTextBox;
        private DataGridView grid;
        private BindingSource bindingSource;
        private DataGridViewTextBoxColumn localIdColumn;
        private DataGridViewTextBoxColumn fullNameColumn;
        private DataGridViewTextBoxColumn fullNamePhoneticColumn;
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
            this.facilityLabel = new Label();
            this.facilityTextBox = new TextBox();
            this.grid = new DataGridView();
            this.bindingSource = new BindingSource(this.components);
            this.localIdColumn = new DataGridViewTextBoxColumn();
            this.fullNameColumn = new DataGridViewTextBoxColumn();
            this.fullNamePhoneticColumn = new DataGridViewTextBoxColumn();
            this.SelectButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // facilityLabel
            // 
            this.facilityLabel.AutoSize = true;
            this.facilityLabel.Font = new Font("ＭＳ ゴシック", 11.25F);
            this.facilityLabel.Location = new Point(12, 17);
            this.facilityLabel.Name = "facilityLabel";
            this.facilityLabel.TabIndex = 0;
            this.facilityLabel.Text = "施設名称";
            // 
            // facilityTextBox
            // 
            this.facilityTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.facilityTextBox.Font = new Font("ＭＳ ゴシック", 11.25F);
            this.facilityTextBox.Location = new Point(90, 14);
            this.facilityTextBox.Name = "facilityTextBox";
            this.facilityTextBox.ReadOnly = true;
            this.facilityTextBox.Size = new Size(538, 22);
            this.facilityTextBox.TabIndex = 1;
            this.facilityTextBox.TabStop = false;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = Color.White;
            this.grid.Columns.AddRange(new DataGridViewColumn[] { this.localIdColumn, this.fullNameColumn, this.fullNamePhoneticColumn });
            this.grid.DataSource = this.bindingSource;
            this.grid.DefaultCellStyle.Font = new Font("ＭＳ ゴシック", 11.25F);
            this.grid.Location = new Point(12, 46);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.Size = new Size(616, 440);
            this.grid.TabIndex = 2;
            this.grid.CellDoubleClick += new DataGridViewCellEventHandler(this.Grid_CellDoubleClick);
            // 
            // localIdColumn
            // 
            this.localIdColumn.DataPropertyName = "LocalId";
            this.localIdColumn.HeaderText = "職員ID";
            this.localIdColumn.Name = "localIdColumn";
            this.localIdColumn.ReadOnly = true;
            this.localIdColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.localIdColumn.Width = 120;
            // 
            // fullNameColumn
            // 
            this.fullNameColumn.DataPropertyName = "FullName";
            this.fullNameColumn.HeaderText = "氏名";
            this.fullNameColumn.Name = "fullNameColumn";
            this.fullNameColumn.ReadOnly = true;
            this.fullNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.fullNameColumn.Width = 200;
            // 
            // fullNamePhoneticColumn
            // 
            this.fullNamePhoneticColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.fullNamePhoneticColumn.DataPropertyName = "FullNamePhonetic";
            this.fullNamePhoneticColumn.HeaderText = "氏名（フリガナ）";
            this.fullNamePhoneticColumn.Name = "fullNamePhoneticColumn";
            this.fullNamePhoneticColumn.ReadOnly = true;
            this.fullNamePhoneticColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            this.SelectButton.Location = new Point(382, 496);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new Size(120, 42);
            this.SelectButton.TabIndex = 3;
            this.SelectButton.Text = "選択";
            this.SelectButton.UseVisualStyleBackColor = true;
            this.SelectButton.Click += new EventHandler(this.SelectButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.CustomIcon = ucCommandButton.IconType.None;
            this.CloseButton.Location = new Point(508, 496);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(120, 42);
            this.CloseButton.TabIndex = 4;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // CommonStaffMasterSelectDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.CancelButton = this.CloseButton;
            this.ClientSize = new Size(640, 550);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SelectButton);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.facilityTextBox);
            this.Controls.Add(this.facilityLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommonStaffMasterSelectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "職員マスタ選択画面";
            this.Load += new EventHandler(this.CommonStaffMasterSelectDialog_Load);
            this.Shown += new EventHandler(this.CommonStaffMasterSelectDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
