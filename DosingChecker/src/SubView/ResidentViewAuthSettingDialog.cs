/*
 * Lets the user choose which pharmacies may display one resident's information. Load fetches the
 * per-pharmacy allow settings and binds them as a list of BindModel rows to a grid in which only
 * the allow checkbox column can be edited. Checkbox clicks are committed at once to the bound
 * rows, and Save sends every row back with the resident ID, closing with OK only when the server
 * reports success. Cancel closes with Cancel.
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
    /// 入居者の薬局表示(閲覧許可)設定画面
    /// 入居者ごとに、情報を表示してよい薬局を選ぶ。保存するとOKで閉じる
    /// </summary>
    public class ResidentViewAuthSettingDialog : BaseClass
    {
        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>入居者ID</summary>
        private readonly Guid _residentId;

        /// <summary>入居者氏名</summary>
        private readonly string _residentName;

        /// <summary>薬局マスタリポジトリ</summary>
        private readonly IPharmacyMasterRepository _repository;

        private System.ComponentModel.IContainer components;
        private Label titleLabel;
        private Label residentNameLabel;
        private TextBox residentNameTextBox;
        private DataGridView grid;
        private BindingSource bindingSource;
        private DataGridViewCheckBoxColumn isAllowColumn;
        private DataGridViewTextBoxColumn pharmacyCodeColumn;
        private DataGridViewTextBoxColumn pharmacyNameColumn;
        private ucCommandButton SaveButton;
        private ucCommandButton CancelButton;

        protected override string ThisName => "薬局表示設定";

        /// <summary>
        /// 入居者の薬局表示設定画面
        /// </summary>
        /// <param name="facilityId">施設ID</param>
        /// <param name="residentId">入居者ID</param>
        /// <param name="residentName">入居者氏名</param>
        public ResidentViewAuthSettingDialog(Guid facilityId, Guid residentId, string residentName)
        {
            // Controls must exist before fields and handlers use them.
            this.InitializeComponent();

            this._facilityId = facilityId;
            this._residentId = residentId;
            this._residentName = residentName ?? string.Empty;
            this._repository = new PharmacyMasterRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        private async void ResidentViewAuthSettingDialog_Load(object sender, EventArgs e)
        {
            try
            {
                base.Init();
                DataGridViewHelper.SetDefault(this.grid);
                // 許可列だけ編集できる
                this.grid.ReadOnly = false;
                this.residentNameTextBox.Text = this._residentName;

                try
                {
                    base.VisibleToProgressLock();

                    var rr = await this._repository.ApprovedResidentSettingsLoadRev2Async(this._facilityId, this._residentId, CancellationToken.None);
                    // A non-success status closes the dialog without loading the grid.
                    if (!rr.IsSuccessfulStatusCode)
                    {
                        this.Close();
                        return;
                    }

                    // A null settings array becomes an empty list, so the grid binds to zero rows.
                    this.bindingSource.DataSource = (rr.Result.Settings ?? Array.Empty<ApprovedResidentSettingsLoadRev2RestOutDto.ApprovedResidentSettingsLoadRestItem>())
                        .Select(x => new BindModel
                        {
                            PharmacyId = x.PharmacyId,
                            PharmacyCode = x.PharmacyCode,
                            PharmacyName = x.PharmacyName,
                            IsAllow = x.IsAllow,
                        })
                        .ToList();
                }
                finally
                {
                    base.InvisibleToProgressUnlock();
                }
            }
            catch (Exception ex)
            {
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());
                base.ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                base.Close();
            }
        }

        /// <summary>
        /// チェックボックスの変更をすぐに反映する
        /// </summary>
        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox cell keeps its new value as a pending edit until the edit is committed;
            // committing on the dirty event writes each click into BindModel.IsAllow right away.
            if (this.grid.IsCurrentCellDirty)
            {
                this.grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// 保存ボタンクリック
        /// </summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits any edit still open so that the last change reaches the bound rows
                // before they are read.
                this.grid.EndEdit();
                // Until Load binds the list, the data source is only the BindModel type, so the
                // cast yields null and an empty list is sent.
                var binds = (this.bindingSource.DataSource as System.Collections.Generic.List<BindModel>) ?? new System.Collections.Generic.List<BindModel>();

                base.VisibleToProgressLock();

                // Every row is sent, changed or not, each tagged with this dialog's resident ID.
                var rr = await this._repository.ApprovedResidentSettingsSaveRev2Async(this._facilityId, new ApprovedResidentSettingsSaveRev2RestInDto
                {
                    Settings = binds.Select(x => new ApprovedResidentSettingsSaveRev2RestInDto.ApprovedResidentSettingsSaveRestItem
                    {
                        ResidentId = this._residentId,
                        PharmacyId = x.PharmacyId,
                        IsAllow = x.IsAllow,
                    }).ToArray(),
                }, CancellationToken.None);
                if (!rr.IsSuccessfulStatusCode)
                {
                    return;
                }
                if (!rr.Result.IsSuccess)
                {
                    // A rejected save shows the server's message and leaves the dialog open for
                    // another try.
                    this.ShowWarningDialog(rr.Result.UserMessage);
                    return;
                }

                // Setting DialogResult on a form shown modally closes it, so the caller sees OK
                // only after a successful save.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), "薬局表示設定の保存でエラーが発生しました。");
                base.ShowErrorDialog("薬局表示設定の保存でエラーが発生しました。");
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Closes without saving; any checks made in the grid are discarded.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new Label();
            this.residentNameLabel = new Label();
            this.residentNameTextBox = new TextBox();
            this.grid = new DataGridView();
            this.bindingSource = new BindingSource(this.components);
            this.isAllowColumn = new DataGridViewCheckBoxColumn();
            this.pharmacyCodeColumn = new DataGridViewTextBoxColumn();
            this.pharmacyNameColumn = new DataGridViewTextBoxColumn();
            this.SaveButton = new ucCommandButton();
            this.CancelButton = new ucCommandButton();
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
            this.titleLabel.Size = new Size(560, 40);
            this.titleLabel.Text = "薬局表示設定";
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // residentNameLabel
            // 
            this.residentNameLabel.AutoSize = true;
            this.residentNameLabel.Font = new Font("MS UI Gothic", 11.25F);
            this.residentNameLabel.Location = new Point(12, 58);
            this.residentNameLabel.Name = "residentNameLabel";
            this.residentNameLabel.Text = "入居者";
            // 
            // residentNameTextBox
            // 
            this.residentNameTextBox.Font = new Font("MS UI Gothic", 11.25F);
            this.residentNameTextBox.Location = new Point(80, 54);
            this.residentNameTextBox.Name = "residentNameTextBox";
            this.residentNameTextBox.ReadOnly = true;
            this.residentNameTextBox.Size = new Size(468, 22);
            this.residentNameTextBox.TabStop = false;
            // 
            // grid
            // 
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = Color.White;
            this.grid.Columns.AddRange(new DataGridViewColumn[] { this.isAllowColumn, this.pharmacyCodeColumn, this.pharmacyNameColumn });
            this.grid.DataSource = this.bindingSource;
            this.grid.Location = new Point(12, 88);
            this.grid.Name = "grid";
            this.grid.Size = new Size(536, 300);
            this.grid.TabIndex = 0;
            this.grid.CurrentCellDirtyStateChanged += new EventHandler(this.Grid_CurrentCellDirtyStateChanged);
            // 
            // isAllowColumn
            // 
            this.isAllowColumn.DataPropertyName = nameof(BindModel.IsAllow);
            this.isAllowColumn.HeaderText = "表示許可";
            this.isAllowColumn.Name = "isAllowColumn";
            this.isAllowColumn.Width = 90;
            // 
            // pharmacyCodeColumn
            // 
            this.pharmacyCodeColumn.DataPropertyName = nameof(BindModel.PharmacyCode);
            this.pharmacyCodeColumn.HeaderText = "薬局コード";
            this.pharmacyCodeColumn.Name = "pharmacyCodeColumn";
            this.pharmacyCodeColumn.ReadOnly = true;
            this.pharmacyCodeColumn.Width = 120;
            // 
            // pharmacyNameColumn
            // 
            this.pharmacyNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.pharmacyNameColumn.DataPropertyName = nameof(BindModel.PharmacyName);
            this.pharmacyNameColumn.HeaderText = "薬局名";
            this.pharmacyNameColumn.Name = "pharmacyNameColumn";
            this.pharmacyNameColumn.ReadOnly = true;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BindModel);
            // 
            // SaveButton
            // 
            this.SaveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.SaveButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.SaveButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.SaveButton.CustomIcon = ucCommandButton.IconType.Update;
            this.SaveButton.FlatAppearance.BorderSize = 0;
            this.SaveButton.FlatStyle = FlatStyle.Flat;
            this.SaveButton.Font = new Font("メイリオ", 12F);
            this.SaveButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.SaveButton.Location = new Point(302, 398);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new Size(120, 42);
            this.SaveButton.TabIndex = 1;
            this.SaveButton.Text = "保存";
            this.SaveButton.Click += new EventHandler(this.SaveButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CancelButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.CancelButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.CancelButton.CustomIcon = ucCommandButton.IconType.Close;
            this.CancelButton.FlatAppearance.BorderSize = 0;
            this.CancelButton.FlatStyle = FlatStyle.Flat;
            this.CancelButton.Font = new Font("メイリオ", 12F);
            this.CancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.CancelButton.Location = new Point(428, 398);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new Size(120, 42);
            this.CancelButton.TabIndex = 2;
            this.CancelButton.Text = "キャンセル";
            this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // ResidentViewAuthSettingDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.ClientSize = new Size(560, 452);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.residentNameLabel);
            this.Controls.Add(this.residentNameTextBox);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.CancelButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResidentViewAuthSettingDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "薬局表示設定画面";
            this.Load += new EventHandler(this.ResidentViewAuthSettingDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 一覧にバインドする薬局
        /// </summary>
        public class BindModel
        {
            /// <summary>薬局ID</summary>
            public Guid PharmacyId { get; set; }
            /// <summary>薬局コード</summary>
            public string PharmacyCode { get; set; }
            /// <summary>薬局名</summary>
            public string PharmacyName { get; set; }
            /// <summary>表示許可</summary>
            public bool IsAllow { get; set; }
        }
    }
}
