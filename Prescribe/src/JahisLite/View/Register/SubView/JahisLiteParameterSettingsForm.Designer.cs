namespace Prescribe.JahisLite.View.Register.SubView
{
    partial class JahisLiteParameterSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JahisLiteParameterSettingsForm));
            this.registerModeGroupBox = new System.Windows.Forms.GroupBox();
            this.registerGroupTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.registerModeIsManualInputRadioButton = new System.Windows.Forms.RadioButton();
            this.registerModeIsQrReadRadioButton = new System.Windows.Forms.RadioButton();
            this.allocationConditionGroupBox = new System.Windows.Forms.GroupBox();
            this.allocationConditionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.conditionToKindIsInfinityRadioButton = new System.Windows.Forms.RadioButton();
            this.conditionToKindIsDateRadioButton = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.conditionFromKindIsInfinityRadioButton = new System.Windows.Forms.RadioButton();
            this.conditionFromKindIsDateRadioButton = new System.Windows.Forms.RadioButton();
            this.conditionToKindLabel = new System.Windows.Forms.Label();
            this.conditionFromKindLabel = new System.Windows.Forms.Label();
            this.conditionStateLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.conditionStateIsDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.conditionStateIsEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.closeButton = new Common.ucCommandButton();
            this.saveButton = new Common.ucCommandButton();
            this.notifyFullNameMissmatchGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.notifyFullNameMissmatchEnableRadioButton = new System.Windows.Forms.RadioButton();
            this.notifyFullNameMissmatchDisableRadioButton = new System.Windows.Forms.RadioButton();
            this.deallocateOldAllocationGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.deallocateOldAllocationEnableRadioButton = new System.Windows.Forms.RadioButton();
            this.deallocateOldAllocationDisableRadioButton = new System.Windows.Forms.RadioButton();
            this.registerModeGroupBox.SuspendLayout();
            this.registerGroupTableLayoutPanel.SuspendLayout();
            this.allocationConditionGroupBox.SuspendLayout();
            this.allocationConditionTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.notifyFullNameMissmatchGroupBox.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.deallocateOldAllocationGroupBox.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // registerModeGroupBox
            // 
            this.registerModeGroupBox.Controls.Add(this.registerGroupTableLayoutPanel);
            this.registerModeGroupBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.registerModeGroupBox.Location = new System.Drawing.Point(502, 13);
            this.registerModeGroupBox.Name = "registerModeGroupBox";
            this.registerModeGroupBox.Size = new System.Drawing.Size(239, 73);
            this.registerModeGroupBox.TabIndex = 0;
            this.registerModeGroupBox.TabStop = false;
            this.registerModeGroupBox.Text = "登録モード初期選択";
            // 
            // registerGroupTableLayoutPanel
            // 
            this.registerGroupTableLayoutPanel.ColumnCount = 2;
            this.registerGroupTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.registerGroupTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.registerGroupTableLayoutPanel.Controls.Add(this.registerModeIsManualInputRadioButton, 0, 0);
            this.registerGroupTableLayoutPanel.Controls.Add(this.registerModeIsQrReadRadioButton, 0, 0);
            this.registerGroupTableLayoutPanel.Location = new System.Drawing.Point(11, 23);
            this.registerGroupTableLayoutPanel.Name = "registerGroupTableLayoutPanel";
            this.registerGroupTableLayoutPanel.RowCount = 1;
            this.registerGroupTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.registerGroupTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.registerGroupTableLayoutPanel.Size = new System.Drawing.Size(213, 39);
            this.registerGroupTableLayoutPanel.TabIndex = 2;
            // 
            // registerModeIsManualInputRadioButton
            // 
            this.registerModeIsManualInputRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.registerModeIsManualInputRadioButton.AutoSize = true;
            this.registerModeIsManualInputRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.registerModeIsManualInputRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.registerModeIsManualInputRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.registerModeIsManualInputRadioButton.Location = new System.Drawing.Point(106, 1);
            this.registerModeIsManualInputRadioButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.registerModeIsManualInputRadioButton.Name = "registerModeIsManualInputRadioButton";
            this.registerModeIsManualInputRadioButton.Size = new System.Drawing.Size(107, 37);
            this.registerModeIsManualInputRadioButton.TabIndex = 3;
            this.registerModeIsManualInputRadioButton.TabStop = true;
            this.registerModeIsManualInputRadioButton.Text = "入力登録";
            this.registerModeIsManualInputRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.registerModeIsManualInputRadioButton.UseVisualStyleBackColor = true;
            // 
            // registerModeIsQrReadRadioButton
            // 
            this.registerModeIsQrReadRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.registerModeIsQrReadRadioButton.AutoSize = true;
            this.registerModeIsQrReadRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.registerModeIsQrReadRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.registerModeIsQrReadRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.registerModeIsQrReadRadioButton.Location = new System.Drawing.Point(0, 1);
            this.registerModeIsQrReadRadioButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.registerModeIsQrReadRadioButton.Name = "registerModeIsQrReadRadioButton";
            this.registerModeIsQrReadRadioButton.Size = new System.Drawing.Size(106, 37);
            this.registerModeIsQrReadRadioButton.TabIndex = 2;
            this.registerModeIsQrReadRadioButton.TabStop = true;
            this.registerModeIsQrReadRadioButton.Text = "QR登録";
            this.registerModeIsQrReadRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.registerModeIsQrReadRadioButton.UseVisualStyleBackColor = true;
            // 
            // allocationConditionGroupBox
            // 
            this.allocationConditionGroupBox.Controls.Add(this.allocationConditionTableLayoutPanel);
            this.allocationConditionGroupBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.allocationConditionGroupBox.Location = new System.Drawing.Point(12, 13);
            this.allocationConditionGroupBox.Name = "allocationConditionGroupBox";
            this.allocationConditionGroupBox.Size = new System.Drawing.Size(484, 231);
            this.allocationConditionGroupBox.TabIndex = 1;
            this.allocationConditionGroupBox.TabStop = false;
            this.allocationConditionGroupBox.Text = "割当条件初期選択値";
            // 
            // allocationConditionTableLayoutPanel
            // 
            this.allocationConditionTableLayoutPanel.ColumnCount = 2;
            this.allocationConditionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.allocationConditionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.allocationConditionTableLayoutPanel.Controls.Add(this.tableLayoutPanel4, 1, 2);
            this.allocationConditionTableLayoutPanel.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.allocationConditionTableLayoutPanel.Controls.Add(this.conditionToKindLabel, 0, 2);
            this.allocationConditionTableLayoutPanel.Controls.Add(this.conditionFromKindLabel, 0, 1);
            this.allocationConditionTableLayoutPanel.Controls.Add(this.conditionStateLabel, 0, 0);
            this.allocationConditionTableLayoutPanel.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this.allocationConditionTableLayoutPanel.Location = new System.Drawing.Point(6, 21);
            this.allocationConditionTableLayoutPanel.Name = "allocationConditionTableLayoutPanel";
            this.allocationConditionTableLayoutPanel.RowCount = 3;
            this.allocationConditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.allocationConditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.allocationConditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.allocationConditionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.allocationConditionTableLayoutPanel.Size = new System.Drawing.Size(464, 198);
            this.allocationConditionTableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.conditionToKindIsInfinityRadioButton, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.conditionToKindIsDateRadioButton, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(85, 130);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(379, 68);
            this.tableLayoutPanel4.TabIndex = 15;
            // 
            // conditionToKindIsInfinityRadioButton
            // 
            this.conditionToKindIsInfinityRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.conditionToKindIsInfinityRadioButton.AutoSize = true;
            this.conditionToKindIsInfinityRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionToKindIsInfinityRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.conditionToKindIsInfinityRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.conditionToKindIsInfinityRadioButton.Location = new System.Drawing.Point(0, 1);
            this.conditionToKindIsInfinityRadioButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.conditionToKindIsInfinityRadioButton.Name = "conditionToKindIsInfinityRadioButton";
            this.conditionToKindIsInfinityRadioButton.Size = new System.Drawing.Size(189, 66);
            this.conditionToKindIsInfinityRadioButton.TabIndex = 10;
            this.conditionToKindIsInfinityRadioButton.TabStop = true;
            this.conditionToKindIsInfinityRadioButton.Text = "無期限";
            this.conditionToKindIsInfinityRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.conditionToKindIsInfinityRadioButton.UseVisualStyleBackColor = true;
            // 
            // conditionToKindIsDateRadioButton
            // 
            this.conditionToKindIsDateRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.conditionToKindIsDateRadioButton.AutoSize = true;
            this.conditionToKindIsDateRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionToKindIsDateRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.conditionToKindIsDateRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.conditionToKindIsDateRadioButton.Location = new System.Drawing.Point(189, 1);
            this.conditionToKindIsDateRadioButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.conditionToKindIsDateRadioButton.Name = "conditionToKindIsDateRadioButton";
            this.conditionToKindIsDateRadioButton.Size = new System.Drawing.Size(190, 66);
            this.conditionToKindIsDateRadioButton.TabIndex = 11;
            this.conditionToKindIsDateRadioButton.TabStop = true;
            this.conditionToKindIsDateRadioButton.Text = "日付指定";
            this.conditionToKindIsDateRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.conditionToKindIsDateRadioButton.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.conditionFromKindIsInfinityRadioButton, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.conditionFromKindIsDateRadioButton, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(85, 65);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(379, 65);
            this.tableLayoutPanel2.TabIndex = 15;
            // 
            // conditionFromKindIsInfinityRadioButton
            // 
            this.conditionFromKindIsInfinityRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.conditionFromKindIsInfinityRadioButton.AutoSize = true;
            this.conditionFromKindIsInfinityRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionFromKindIsInfinityRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.conditionFromKindIsInfinityRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.conditionFromKindIsInfinityRadioButton.Location = new System.Drawing.Point(0, 1);
            this.conditionFromKindIsInfinityRadioButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.conditionFromKindIsInfinityRadioButton.Name = "conditionFromKindIsInfinityRadioButton";
            this.conditionFromKindIsInfinityRadioButton.Size = new System.Drawing.Size(189, 63);
            this.conditionFromKindIsInfinityRadioButton.TabIndex = 4;
            this.conditionFromKindIsInfinityRadioButton.TabStop = true;
            this.conditionFromKindIsInfinityRadioButton.Text = "指定なし";
            this.conditionFromKindIsInfinityRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.conditionFromKindIsInfinityRadioButton.UseVisualStyleBackColor = true;
            // 
            // conditionFromKindIsDateRadioButton
            // 
            this.conditionFromKindIsDateRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.conditionFromKindIsDateRadioButton.AutoSize = true;
            this.conditionFromKindIsDateRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionFromKindIsDateRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.conditionFromKindIsDateRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.conditionFromKindIsDateRadioButton.Location = new System.Drawing.Point(189, 1);
            this.conditionFromKindIsDateRadioButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.conditionFromKindIsDateRadioButton.Name = "conditionFromKindIsDateRadioButton";
            this.conditionFromKindIsDateRadioButton.Size = new System.Drawing.Size(190, 63);
            this.conditionFromKindIsDateRadioButton.TabIndex = 5;
            this.conditionFromKindIsDateRadioButton.TabStop = true;
            this.conditionFromKindIsDateRadioButton.Text = "日付指定";
            this.conditionFromKindIsDateRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.conditionFromKindIsDateRadioButton.UseVisualStyleBackColor = true;
            // 
            // conditionToKindLabel
            // 
            this.conditionToKindLabel.AutoSize = true;
            this.conditionToKindLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionToKindLabel.Location = new System.Drawing.Point(3, 130);
            this.conditionToKindLabel.Name = "conditionToKindLabel";
            this.conditionToKindLabel.Size = new System.Drawing.Size(79, 68);
            this.conditionToKindLabel.TabIndex = 7;
            this.conditionToKindLabel.Text = "終了日";
            this.conditionToKindLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // conditionFromKindLabel
            // 
            this.conditionFromKindLabel.AutoSize = true;
            this.conditionFromKindLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionFromKindLabel.Location = new System.Drawing.Point(3, 65);
            this.conditionFromKindLabel.Name = "conditionFromKindLabel";
            this.conditionFromKindLabel.Size = new System.Drawing.Size(79, 65);
            this.conditionFromKindLabel.TabIndex = 3;
            this.conditionFromKindLabel.Text = "開始日";
            this.conditionFromKindLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // conditionStateLabel
            // 
            this.conditionStateLabel.AutoSize = true;
            this.conditionStateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionStateLabel.Location = new System.Drawing.Point(3, 0);
            this.conditionStateLabel.Name = "conditionStateLabel";
            this.conditionStateLabel.Size = new System.Drawing.Size(79, 65);
            this.conditionStateLabel.TabIndex = 0;
            this.conditionStateLabel.Text = "表示状態";
            this.conditionStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.conditionStateIsDisabledRadioButton, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.conditionStateIsEnabledRadioButton, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(85, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(379, 65);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // conditionStateIsDisabledRadioButton
            // 
            this.conditionStateIsDisabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.conditionStateIsDisabledRadioButton.AutoSize = true;
            this.conditionStateIsDisabledRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionStateIsDisabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.conditionStateIsDisabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.conditionStateIsDisabledRadioButton.Location = new System.Drawing.Point(0, 1);
            this.conditionStateIsDisabledRadioButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.conditionStateIsDisabledRadioButton.Name = "conditionStateIsDisabledRadioButton";
            this.conditionStateIsDisabledRadioButton.Size = new System.Drawing.Size(189, 63);
            this.conditionStateIsDisabledRadioButton.TabIndex = 1;
            this.conditionStateIsDisabledRadioButton.TabStop = true;
            this.conditionStateIsDisabledRadioButton.Text = "×無効";
            this.conditionStateIsDisabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.conditionStateIsDisabledRadioButton.UseVisualStyleBackColor = true;
            // 
            // conditionStateIsEnabledRadioButton
            // 
            this.conditionStateIsEnabledRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.conditionStateIsEnabledRadioButton.AutoSize = true;
            this.conditionStateIsEnabledRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conditionStateIsEnabledRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.conditionStateIsEnabledRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.conditionStateIsEnabledRadioButton.Location = new System.Drawing.Point(189, 1);
            this.conditionStateIsEnabledRadioButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.conditionStateIsEnabledRadioButton.Name = "conditionStateIsEnabledRadioButton";
            this.conditionStateIsEnabledRadioButton.Size = new System.Drawing.Size(190, 63);
            this.conditionStateIsEnabledRadioButton.TabIndex = 2;
            this.conditionStateIsEnabledRadioButton.TabStop = true;
            this.conditionStateIsEnabledRadioButton.Text = "〇有効";
            this.conditionStateIsEnabledRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.conditionStateIsEnabledRadioButton.UseVisualStyleBackColor = true;
            // 
            // closeButton
            // 
            this.closeButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("closeButton.ActiveBackgroundImage")));
            this.closeButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            this.closeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeButton.BackgroundImage")));
            this.closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.closeButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("closeButton.DefaultBackgroundImage")));
            this.closeButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("closeButton.DisabledBackgroundImage")));
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.closeButton.ForeColor = System.Drawing.Color.Black;
            this.closeButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("closeButton.HoverBackgtroundImage")));
            this.closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeButton.ImagePerSize = 0.5F;
            this.closeButton.Location = new System.Drawing.Point(502, 300);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(119, 43);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("saveButton.ActiveBackgroundImage")));
            this.saveButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.saveButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("saveButton.BackgroundImage")));
            this.saveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.saveButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.saveButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("saveButton.DefaultBackgroundImage")));
            this.saveButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("saveButton.DisabledBackgroundImage")));
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.saveButton.ForeColor = System.Drawing.Color.White;
            this.saveButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("saveButton.HoverBackgtroundImage")));
            this.saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveButton.ImagePerSize = 0.5F;
            this.saveButton.Location = new System.Drawing.Point(627, 300);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(119, 43);
            this.saveButton.TabIndex = 3;
            this.saveButton.Text = "保存";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // notifyFullNameMissmatchGroupBox
            // 
            this.notifyFullNameMissmatchGroupBox.Controls.Add(this.tableLayoutPanel6);
            this.notifyFullNameMissmatchGroupBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.notifyFullNameMissmatchGroupBox.Location = new System.Drawing.Point(502, 92);
            this.notifyFullNameMissmatchGroupBox.Name = "notifyFullNameMissmatchGroupBox";
            this.notifyFullNameMissmatchGroupBox.Size = new System.Drawing.Size(239, 73);
            this.notifyFullNameMissmatchGroupBox.TabIndex = 3;
            this.notifyFullNameMissmatchGroupBox.TabStop = false;
            this.notifyFullNameMissmatchGroupBox.Text = "新規登録時氏名不一致警告";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.notifyFullNameMissmatchEnableRadioButton, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.notifyFullNameMissmatchDisableRadioButton, 0, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(11, 23);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(213, 39);
            this.tableLayoutPanel6.TabIndex = 2;
            // 
            // notifyFullNameMissmatchEnableRadioButton
            // 
            this.notifyFullNameMissmatchEnableRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.notifyFullNameMissmatchEnableRadioButton.AutoSize = true;
            this.notifyFullNameMissmatchEnableRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notifyFullNameMissmatchEnableRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.notifyFullNameMissmatchEnableRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.notifyFullNameMissmatchEnableRadioButton.Location = new System.Drawing.Point(106, 1);
            this.notifyFullNameMissmatchEnableRadioButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.notifyFullNameMissmatchEnableRadioButton.Name = "notifyFullNameMissmatchEnableRadioButton";
            this.notifyFullNameMissmatchEnableRadioButton.Size = new System.Drawing.Size(107, 37);
            this.notifyFullNameMissmatchEnableRadioButton.TabIndex = 3;
            this.notifyFullNameMissmatchEnableRadioButton.TabStop = true;
            this.notifyFullNameMissmatchEnableRadioButton.Text = "有効";
            this.notifyFullNameMissmatchEnableRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.notifyFullNameMissmatchEnableRadioButton.UseVisualStyleBackColor = true;
            // 
            // notifyFullNameMissmatchDisableRadioButton
            // 
            this.notifyFullNameMissmatchDisableRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.notifyFullNameMissmatchDisableRadioButton.AutoSize = true;
            this.notifyFullNameMissmatchDisableRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notifyFullNameMissmatchDisableRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.notifyFullNameMissmatchDisableRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.notifyFullNameMissmatchDisableRadioButton.Location = new System.Drawing.Point(0, 1);
            this.notifyFullNameMissmatchDisableRadioButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.notifyFullNameMissmatchDisableRadioButton.Name = "notifyFullNameMissmatchDisableRadioButton";
            this.notifyFullNameMissmatchDisableRadioButton.Size = new System.Drawing.Size(106, 37);
            this.notifyFullNameMissmatchDisableRadioButton.TabIndex = 2;
            this.notifyFullNameMissmatchDisableRadioButton.TabStop = true;
            this.notifyFullNameMissmatchDisableRadioButton.Text = "無効";
            this.notifyFullNameMissmatchDisableRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.notifyFullNameMissmatchDisableRadioButton.UseVisualStyleBackColor = true;
            // 
            // deallocateOldAllocationGroupBox
            // 
            this.deallocateOldAllocationGroupBox.Controls.Add(this.tableLayoutPanel7);
            this.deallocateOldAllocationGroupBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.deallocateOldAllocationGroupBox.Location = new System.Drawing.Point(502, 171);
            this.deallocateOldAllocationGroupBox.Name = "deallocateOldAllocationGroupBox";
            this.deallocateOldAllocationGroupBox.Size = new System.Drawing.Size(239, 73);
            this.deallocateOldAllocationGroupBox.TabIndex = 4;
            this.deallocateOldAllocationGroupBox.TabStop = false;
            this.deallocateOldAllocationGroupBox.Text = "前回までの薬情初期選択値";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.deallocateOldAllocationEnableRadioButton, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.deallocateOldAllocationDisableRadioButton, 0, 0);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(11, 23);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(213, 39);
            this.tableLayoutPanel7.TabIndex = 2;
            // 
            // deallocateOldAllocationEnableRadioButton
            // 
            this.deallocateOldAllocationEnableRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.deallocateOldAllocationEnableRadioButton.AutoSize = true;
            this.deallocateOldAllocationEnableRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deallocateOldAllocationEnableRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.deallocateOldAllocationEnableRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deallocateOldAllocationEnableRadioButton.Location = new System.Drawing.Point(106, 1);
            this.deallocateOldAllocationEnableRadioButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.deallocateOldAllocationEnableRadioButton.Name = "deallocateOldAllocationEnableRadioButton";
            this.deallocateOldAllocationEnableRadioButton.Size = new System.Drawing.Size(107, 37);
            this.deallocateOldAllocationEnableRadioButton.TabIndex = 3;
            this.deallocateOldAllocationEnableRadioButton.TabStop = true;
            this.deallocateOldAllocationEnableRadioButton.Text = "表示終了";
            this.deallocateOldAllocationEnableRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.deallocateOldAllocationEnableRadioButton.UseVisualStyleBackColor = true;
            // 
            // deallocateOldAllocationDisableRadioButton
            // 
            this.deallocateOldAllocationDisableRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.deallocateOldAllocationDisableRadioButton.AutoSize = true;
            this.deallocateOldAllocationDisableRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deallocateOldAllocationDisableRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.deallocateOldAllocationDisableRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deallocateOldAllocationDisableRadioButton.Location = new System.Drawing.Point(0, 1);
            this.deallocateOldAllocationDisableRadioButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.deallocateOldAllocationDisableRadioButton.Name = "deallocateOldAllocationDisableRadioButton";
            this.deallocateOldAllocationDisableRadioButton.Size = new System.Drawing.Size(106, 37);
            this.deallocateOldAllocationDisableRadioButton.TabIndex = 2;
            this.deallocateOldAllocationDisableRadioButton.TabStop = true;
            this.deallocateOldAllocationDisableRadioButton.Text = "表示継続";
            this.deallocateOldAllocationDisableRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.deallocateOldAllocationDisableRadioButton.UseVisualStyleBackColor = true;
            // 
            // JahisLiteParameterSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(758, 356);
            this.ControlBox = false;
            this.Controls.Add(this.deallocateOldAllocationGroupBox);
            this.Controls.Add(this.notifyFullNameMissmatchGroupBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.allocationConditionGroupBox);
            this.Controls.Add(this.registerModeGroupBox);
            this.MaximumSize = new System.Drawing.Size(774, 395);
            this.MinimumSize = new System.Drawing.Size(774, 395);
            this.Name = "JahisLiteParameterSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定画面";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.JahisLiteParameterSettingsForm_Load);
            this.registerModeGroupBox.ResumeLayout(false);
            this.registerGroupTableLayoutPanel.ResumeLayout(false);
            this.registerGroupTableLayoutPanel.PerformLayout();
            this.allocationConditionGroupBox.ResumeLayout(false);
            this.allocationConditionTableLayoutPanel.ResumeLayout(false);
            this.allocationConditionTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.notifyFullNameMissmatchGroupBox.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.deallocateOldAllocationGroupBox.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox registerModeGroupBox;
        private System.Windows.Forms.GroupBox allocationConditionGroupBox;
        private System.Windows.Forms.TableLayoutPanel allocationConditionTableLayoutPanel;
        private System.Windows.Forms.Label conditionToKindLabel;
        private System.Windows.Forms.Label conditionFromKindLabel;
        private System.Windows.Forms.RadioButton conditionStateIsEnabledRadioButton;
        private System.Windows.Forms.Label conditionStateLabel;
        private System.Windows.Forms.RadioButton conditionStateIsDisabledRadioButton;
        private System.Windows.Forms.RadioButton conditionFromKindIsInfinityRadioButton;
        private System.Windows.Forms.RadioButton conditionFromKindIsDateRadioButton;
        private System.Windows.Forms.RadioButton conditionToKindIsInfinityRadioButton;
        private System.Windows.Forms.RadioButton conditionToKindIsDateRadioButton;
        private System.Windows.Forms.TableLayoutPanel registerGroupTableLayoutPanel;
        private System.Windows.Forms.RadioButton registerModeIsManualInputRadioButton;
        private System.Windows.Forms.RadioButton registerModeIsQrReadRadioButton;
        private Common.ucCommandButton closeButton;
        private Common.ucCommandButton saveButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox notifyFullNameMissmatchGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.RadioButton notifyFullNameMissmatchEnableRadioButton;
        private System.Windows.Forms.RadioButton notifyFullNameMissmatchDisableRadioButton;
        private System.Windows.Forms.GroupBox deallocateOldAllocationGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.RadioButton deallocateOldAllocationEnableRadioButton;
        private System.Windows.Forms.RadioButton deallocateOldAllocationDisableRadioButton;
    }
}
