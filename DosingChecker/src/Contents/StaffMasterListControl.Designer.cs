namespace DosingChecker.Contents
{
    partial class StaffMasterListControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaffMasterListControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.careNoteSyncFloatPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.FdsSyncButton = new Common.ucCommandButton();
            this.FdsFirstSyncButton = new Common.ucCommandButton();
            this.LanrilorAllocationButton = new Common.ucCommandButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.NextScreenTransitionPrintButton = new Common.ucCommandButton();
            this.EditButton = new Common.ucCommandButton();
            this.CreateButton = new Common.ucCommandButton();
            this.CsvImportButton = new Common.ucCommandButton();
            this.QrPrintButton = new Common.ucCommandButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.isSelectDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.staffRowNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.firstNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastNamePhoneticDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.firstNamePhoneticDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jobNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isConfirmDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isApprovalDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hasNfcDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HasAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmptyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.ColumnVisibleButton = new Common.ucCommandButton();
            this.allSelectCheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.sortComboBox = new System.Windows.Forms.ComboBox();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.careNoteSyncFloatPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBindingSource)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.tableLayoutPanel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(8);
            this.panel3.Size = new System.Drawing.Size(1366, 769);
            this.panel3.TabIndex = 3;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1350, 753);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(216)))), ((int)(((byte)(229)))));
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(1);
            this.panel5.Size = new System.Drawing.Size(1350, 50);
            this.panel5.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.careNoteSyncFloatPanel);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(1, 1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1348, 48);
            this.panel6.TabIndex = 0;
            // 
            // careNoteSyncFloatPanel
            // 
            this.careNoteSyncFloatPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.careNoteSyncFloatPanel.BackColor = System.Drawing.Color.Transparent;
            this.careNoteSyncFloatPanel.Controls.Add(this.FdsSyncButton);
            this.careNoteSyncFloatPanel.Controls.Add(this.FdsFirstSyncButton);
            this.careNoteSyncFloatPanel.Controls.Add(this.LanrilorAllocationButton);
            this.careNoteSyncFloatPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.careNoteSyncFloatPanel.Location = new System.Drawing.Point(946, 0);
            this.careNoteSyncFloatPanel.Name = "careNoteSyncFloatPanel";
            this.careNoteSyncFloatPanel.Size = new System.Drawing.Size(399, 47);
            this.careNoteSyncFloatPanel.TabIndex = 16;
            // 
            // FdsSyncButton
            // 
            this.FdsSyncButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("FdsSyncButton.ActiveBackgroundImage")));
            this.FdsSyncButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FdsSyncButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.FdsSyncButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FdsSyncButton.BackgroundImage")));
            this.FdsSyncButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FdsSyncButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.FdsSyncButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("FdsSyncButton.DefaultBackgroundImage")));
            this.FdsSyncButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("FdsSyncButton.DisabledBackgroundImage")));
            this.FdsSyncButton.FlatAppearance.BorderSize = 0;
            this.FdsSyncButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FdsSyncButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.FdsSyncButton.ForeColor = System.Drawing.Color.Black;
            this.FdsSyncButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("FdsSyncButton.HoverBackgtroundImage")));
            this.FdsSyncButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FdsSyncButton.ImagePerSize = 0.5F;
            this.FdsSyncButton.Location = new System.Drawing.Point(317, 3);
            this.FdsSyncButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.FdsSyncButton.Name = "FdsSyncButton";
            this.FdsSyncButton.Size = new System.Drawing.Size(82, 42);
            this.FdsSyncButton.TabIndex = 12;
            this.FdsSyncButton.Text = "FDS同期";
            this.FdsSyncButton.UseVisualStyleBackColor = true;
            this.FdsSyncButton.Visible = false;
            this.FdsSyncButton.Click += new System.EventHandler(this.FdsSyncButton_Click);
            // 
            // FdsFirstSyncButton
            // 
            this.FdsFirstSyncButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("FdsFirstSyncButton.ActiveBackgroundImage")));
            this.FdsFirstSyncButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FdsFirstSyncButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.FdsFirstSyncButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FdsFirstSyncButton.BackgroundImage")));
            this.FdsFirstSyncButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FdsFirstSyncButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.FdsFirstSyncButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("FdsFirstSyncButton.DefaultBackgroundImage")));
            this.FdsFirstSyncButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("FdsFirstSyncButton.DisabledBackgroundImage")));
            this.FdsFirstSyncButton.FlatAppearance.BorderSize = 0;
            this.FdsFirstSyncButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FdsFirstSyncButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.FdsFirstSyncButton.ForeColor = System.Drawing.Color.White;
            this.FdsFirstSyncButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("FdsFirstSyncButton.HoverBackgtroundImage")));
            this.FdsFirstSyncButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FdsFirstSyncButton.ImagePerSize = 0.5F;
            this.FdsFirstSyncButton.Location = new System.Drawing.Point(235, 3);
            this.FdsFirstSyncButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.FdsFirstSyncButton.Name = "FdsFirstSyncButton";
            this.FdsFirstSyncButton.Size = new System.Drawing.Size(82, 42);
            this.FdsFirstSyncButton.TabIndex = 13;
            this.FdsFirstSyncButton.Text = "FDS初回";
            this.FdsFirstSyncButton.UseVisualStyleBackColor = true;
            this.FdsFirstSyncButton.Visible = false;
            this.FdsFirstSyncButton.Click += new System.EventHandler(this.FdsFirstSyncButton_Click);
            // 
            // LanrilorAllocationButton
            // 
            this.LanrilorAllocationButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("LanrilorAllocationButton.ActiveBackgroundImage")));
            this.LanrilorAllocationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LanrilorAllocationButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.LanrilorAllocationButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LanrilorAllocationButton.BackgroundImage")));
            this.LanrilorAllocationButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LanrilorAllocationButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.LanrilorAllocationButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("LanrilorAllocationButton.DefaultBackgroundImage")));
            this.LanrilorAllocationButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("LanrilorAllocationButton.DisabledBackgroundImage")));
            this.LanrilorAllocationButton.FlatAppearance.BorderSize = 0;
            this.LanrilorAllocationButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LanrilorAllocationButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.LanrilorAllocationButton.ForeColor = System.Drawing.Color.White;
            this.LanrilorAllocationButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("LanrilorAllocationButton.HoverBackgtroundImage")));
            this.LanrilorAllocationButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LanrilorAllocationButton.ImagePerSize = 0.5F;
            this.LanrilorAllocationButton.Location = new System.Drawing.Point(153, 3);
            this.LanrilorAllocationButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.LanrilorAllocationButton.Name = "LanrilorAllocationButton";
            this.LanrilorAllocationButton.Size = new System.Drawing.Size(82, 42);
            this.LanrilorAllocationButton.TabIndex = 16;
            this.LanrilorAllocationButton.Text = "割当";
            this.LanrilorAllocationButton.UseVisualStyleBackColor = true;
            this.LanrilorAllocationButton.Visible = false;
            this.LanrilorAllocationButton.Click += new System.EventHandler(this.LanrilorAllocationButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.NextScreenTransitionPrintButton);
            this.panel1.Controls.Add(this.EditButton);
            this.panel1.Controls.Add(this.CreateButton);
            this.panel1.Controls.Add(this.CsvImportButton);
            this.panel1.Controls.Add(this.QrPrintButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 695);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1344, 55);
            this.panel1.TabIndex = 2;
            // 
            // NextScreenTransitionPrintButton
            // 
            this.NextScreenTransitionPrintButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("NextScreenTransitionPrintButton.ActiveBackgroundImage")));
            this.NextScreenTransitionPrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NextScreenTransitionPrintButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.NextScreenTransitionPrintButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NextScreenTransitionPrintButton.BackgroundImage")));
            this.NextScreenTransitionPrintButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NextScreenTransitionPrintButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.NextScreenTransitionPrintButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("NextScreenTransitionPrintButton.DefaultBackgroundImage")));
            this.NextScreenTransitionPrintButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("NextScreenTransitionPrintButton.DisabledBackgroundImage")));
            this.NextScreenTransitionPrintButton.FlatAppearance.BorderSize = 0;
            this.NextScreenTransitionPrintButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NextScreenTransitionPrintButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.NextScreenTransitionPrintButton.ForeColor = System.Drawing.Color.Black;
            this.NextScreenTransitionPrintButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("NextScreenTransitionPrintButton.HoverBackgtroundImage")));
            this.NextScreenTransitionPrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.NextScreenTransitionPrintButton.ImagePerSize = 0.5F;
            this.NextScreenTransitionPrintButton.Location = new System.Drawing.Point(132, 6);
            this.NextScreenTransitionPrintButton.Name = "NextScreenTransitionPrintButton";
            this.NextScreenTransitionPrintButton.Size = new System.Drawing.Size(162, 42);
            this.NextScreenTransitionPrintButton.TabIndex = 20;
            this.NextScreenTransitionPrintButton.Text = "NEXT操作QR印刷";
            this.NextScreenTransitionPrintButton.UseVisualStyleBackColor = true;
            this.NextScreenTransitionPrintButton.Visible = false;
            this.NextScreenTransitionPrintButton.Click += new System.EventHandler(this.NextScreenTransitionPrintButton_Click);
            // 
            // EditButton
            // 
            this.EditButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("EditButton.ActiveBackgroundImage")));
            this.EditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.EditButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.EditButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditButton.BackgroundImage")));
            this.EditButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.EditButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.EditButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("EditButton.DefaultBackgroundImage")));
            this.EditButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("EditButton.DisabledBackgroundImage")));
            this.EditButton.FlatAppearance.BorderSize = 0;
            this.EditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EditButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.EditButton.ForeColor = System.Drawing.Color.White;
            this.EditButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("EditButton.HoverBackgtroundImage")));
            this.EditButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EditButton.ImagePerSize = 0.5F;
            this.EditButton.Location = new System.Drawing.Point(1130, 7);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(100, 42);
            this.EditButton.TabIndex = 19;
            this.EditButton.Text = "変更";
            this.EditButton.UseVisualStyleBackColor = true;
            this.EditButton.Visible = false;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // CreateButton
            // 
            this.CreateButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CreateButton.ActiveBackgroundImage")));
            this.CreateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CreateButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.CreateButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CreateButton.BackgroundImage")));
            this.CreateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CreateButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CreateButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CreateButton.DefaultBackgroundImage")));
            this.CreateButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CreateButton.DisabledBackgroundImage")));
            this.CreateButton.FlatAppearance.BorderSize = 0;
            this.CreateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CreateButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.CreateButton.ForeColor = System.Drawing.Color.White;
            this.CreateButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CreateButton.HoverBackgtroundImage")));
            this.CreateButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CreateButton.ImagePerSize = 0.5F;
            this.CreateButton.Location = new System.Drawing.Point(1236, 7);
            this.CreateButton.Name = "CreateButton";
            this.CreateButton.Size = new System.Drawing.Size(100, 42);
            this.CreateButton.TabIndex = 18;
            this.CreateButton.Text = "新規作成";
            this.CreateButton.UseVisualStyleBackColor = true;
            this.CreateButton.Visible = false;
            this.CreateButton.Click += new System.EventHandler(this.CreateButton_Click);
            // 
            // CsvImportButton
            // 
            this.CsvImportButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CsvImportButton.ActiveBackgroundImage")));
            this.CsvImportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CsvImportButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.CsvImportButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CsvImportButton.BackgroundImage")));
            this.CsvImportButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CsvImportButton.CustomIcon = Common.ucCommandButton.IconType.Output;
            this.CsvImportButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CsvImportButton.DefaultBackgroundImage")));
            this.CsvImportButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CsvImportButton.DisabledBackgroundImage")));
            this.CsvImportButton.FlatAppearance.BorderSize = 0;
            this.CsvImportButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CsvImportButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.CsvImportButton.ForeColor = System.Drawing.Color.Black;
            this.CsvImportButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CsvImportButton.HoverBackgtroundImage")));
            this.CsvImportButton.Image = ((System.Drawing.Image)(resources.GetObject("CsvImportButton.Image")));
            this.CsvImportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CsvImportButton.ImagePerSize = 0.5F;
            this.CsvImportButton.Location = new System.Drawing.Point(6, 6);
            this.CsvImportButton.Name = "CsvImportButton";
            this.CsvImportButton.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.CsvImportButton.Size = new System.Drawing.Size(120, 42);
            this.CsvImportButton.TabIndex = 8;
            this.CsvImportButton.Text = "CSV取込";
            this.CsvImportButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CsvImportButton.UseVisualStyleBackColor = true;
            this.CsvImportButton.Visible = false;
            this.CsvImportButton.Click += new System.EventHandler(this.CsvImportButton_Click);
            // 
            // QrPrintButton
            // 
            this.QrPrintButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("QrPrintButton.ActiveBackgroundImage")));
            this.QrPrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.QrPrintButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.QrPrintButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("QrPrintButton.BackgroundImage")));
            this.QrPrintButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.QrPrintButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.QrPrintButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("QrPrintButton.DefaultBackgroundImage")));
            this.QrPrintButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("QrPrintButton.DisabledBackgroundImage")));
            this.QrPrintButton.FlatAppearance.BorderSize = 0;
            this.QrPrintButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.QrPrintButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.QrPrintButton.ForeColor = System.Drawing.Color.Black;
            this.QrPrintButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("QrPrintButton.HoverBackgtroundImage")));
            this.QrPrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.QrPrintButton.ImagePerSize = 0.5F;
            this.QrPrintButton.Location = new System.Drawing.Point(1004, 7);
            this.QrPrintButton.Name = "QrPrintButton";
            this.QrPrintButton.Size = new System.Drawing.Size(120, 42);
            this.QrPrintButton.TabIndex = 7;
            this.QrPrintButton.Text = "QR印刷";
            this.QrPrintButton.UseVisualStyleBackColor = true;
            this.QrPrintButton.Visible = false;
            this.QrPrintButton.Click += new System.EventHandler(this.QrPrintButton_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.dataGridView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 93);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1350, 599);
            this.panel2.TabIndex = 3;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(255)))), ((int)(((byte)(242)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeight = 30;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.isSelectDataGridViewCheckBoxColumn,
            this.staffRowNoDataGridViewTextBoxColumn,
            this.localIdDataGridViewTextBoxColumn,
            this.lastNameDataGridViewTextBoxColumn,
            this.firstNameDataGridViewTextBoxColumn,
            this.lastNamePhoneticDataGridViewTextBoxColumn,
            this.firstNamePhoneticDataGridViewTextBoxColumn,
            this.jobNameDataGridViewTextBoxColumn,
            this.isConfirmDataGridViewCheckBoxColumn,
            this.isApprovalDataGridViewCheckBoxColumn,
            this.hasNfcDataGridViewCheckBoxColumn,
            this.HasAccount,
            this.EmptyColumn});
            this.dataGridView.DataSource = this.gridBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.Size = new System.Drawing.Size(1350, 599);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_CellFormatting);
            this.dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_CellMouseDoubleClick);
            // 
            // isSelectDataGridViewCheckBoxColumn
            // 
            this.isSelectDataGridViewCheckBoxColumn.DataPropertyName = "IsSelect";
            this.isSelectDataGridViewCheckBoxColumn.HeaderText = "印刷";
            this.isSelectDataGridViewCheckBoxColumn.MinimumWidth = 57;
            this.isSelectDataGridViewCheckBoxColumn.Name = "isSelectDataGridViewCheckBoxColumn";
            this.isSelectDataGridViewCheckBoxColumn.Width = 57;
            // 
            // staffRowNoDataGridViewTextBoxColumn
            // 
            this.staffRowNoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.staffRowNoDataGridViewTextBoxColumn.DataPropertyName = "StaffRowNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.staffRowNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.staffRowNoDataGridViewTextBoxColumn.HeaderText = "管理番号";
            this.staffRowNoDataGridViewTextBoxColumn.Name = "staffRowNoDataGridViewTextBoxColumn";
            this.staffRowNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.staffRowNoDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.staffRowNoDataGridViewTextBoxColumn.Width = 77;
            // 
            // localIdDataGridViewTextBoxColumn
            // 
            this.localIdDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.localIdDataGridViewTextBoxColumn.DataPropertyName = "LocalId";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.localIdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.localIdDataGridViewTextBoxColumn.HeaderText = "職員ID";
            this.localIdDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.localIdDataGridViewTextBoxColumn.Name = "localIdDataGridViewTextBoxColumn";
            this.localIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.localIdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lastNameDataGridViewTextBoxColumn
            // 
            this.lastNameDataGridViewTextBoxColumn.DataPropertyName = "LastName";
            this.lastNameDataGridViewTextBoxColumn.HeaderText = "姓";
            this.lastNameDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.lastNameDataGridViewTextBoxColumn.Name = "lastNameDataGridViewTextBoxColumn";
            this.lastNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.lastNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // firstNameDataGridViewTextBoxColumn
            // 
            this.firstNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.firstNameDataGridViewTextBoxColumn.DataPropertyName = "FirstName";
            this.firstNameDataGridViewTextBoxColumn.HeaderText = "名";
            this.firstNameDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.firstNameDataGridViewTextBoxColumn.Name = "firstNameDataGridViewTextBoxColumn";
            this.firstNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.firstNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lastNamePhoneticDataGridViewTextBoxColumn
            // 
            this.lastNamePhoneticDataGridViewTextBoxColumn.DataPropertyName = "LastNamePhonetic";
            this.lastNamePhoneticDataGridViewTextBoxColumn.HeaderText = "姓(カナ)";
            this.lastNamePhoneticDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.lastNamePhoneticDataGridViewTextBoxColumn.Name = "lastNamePhoneticDataGridViewTextBoxColumn";
            this.lastNamePhoneticDataGridViewTextBoxColumn.ReadOnly = true;
            this.lastNamePhoneticDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // firstNamePhoneticDataGridViewTextBoxColumn
            // 
            this.firstNamePhoneticDataGridViewTextBoxColumn.DataPropertyName = "FirstNamePhonetic";
            this.firstNamePhoneticDataGridViewTextBoxColumn.HeaderText = "名(カナ)";
            this.firstNamePhoneticDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.firstNamePhoneticDataGridViewTextBoxColumn.Name = "firstNamePhoneticDataGridViewTextBoxColumn";
            this.firstNamePhoneticDataGridViewTextBoxColumn.ReadOnly = true;
            this.firstNamePhoneticDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // jobNameDataGridViewTextBoxColumn
            // 
            this.jobNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.jobNameDataGridViewTextBoxColumn.DataPropertyName = "JobName";
            this.jobNameDataGridViewTextBoxColumn.HeaderText = "職種";
            this.jobNameDataGridViewTextBoxColumn.MinimumWidth = 150;
            this.jobNameDataGridViewTextBoxColumn.Name = "jobNameDataGridViewTextBoxColumn";
            this.jobNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.jobNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.jobNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // isConfirmDataGridViewCheckBoxColumn
            // 
            this.isConfirmDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.isConfirmDataGridViewCheckBoxColumn.DataPropertyName = "IsConfirm";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.isConfirmDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.isConfirmDataGridViewCheckBoxColumn.HeaderText = "確認権限";
            this.isConfirmDataGridViewCheckBoxColumn.Name = "isConfirmDataGridViewCheckBoxColumn";
            this.isConfirmDataGridViewCheckBoxColumn.ReadOnly = true;
            this.isConfirmDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isConfirmDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.isConfirmDataGridViewCheckBoxColumn.Width = 77;
            // 
            // isApprovalDataGridViewCheckBoxColumn
            // 
            this.isApprovalDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.isApprovalDataGridViewCheckBoxColumn.DataPropertyName = "IsApproval";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.isApprovalDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.isApprovalDataGridViewCheckBoxColumn.HeaderText = "承認権限";
            this.isApprovalDataGridViewCheckBoxColumn.MinimumWidth = 30;
            this.isApprovalDataGridViewCheckBoxColumn.Name = "isApprovalDataGridViewCheckBoxColumn";
            this.isApprovalDataGridViewCheckBoxColumn.ReadOnly = true;
            this.isApprovalDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isApprovalDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.isApprovalDataGridViewCheckBoxColumn.Width = 77;
            // 
            // hasNfcDataGridViewCheckBoxColumn
            // 
            this.hasNfcDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.hasNfcDataGridViewCheckBoxColumn.DataPropertyName = "HasNfc";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.hasNfcDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.hasNfcDataGridViewCheckBoxColumn.HeaderText = "NFC割当";
            this.hasNfcDataGridViewCheckBoxColumn.Name = "hasNfcDataGridViewCheckBoxColumn";
            this.hasNfcDataGridViewCheckBoxColumn.ReadOnly = true;
            this.hasNfcDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.hasNfcDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hasNfcDataGridViewCheckBoxColumn.Width = 75;
            // 
            // HasAccount
            // 
            this.HasAccount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.HasAccount.DataPropertyName = "HasAccount";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.HasAccount.DefaultCellStyle = dataGridViewCellStyle9;
            this.HasAccount.HeaderText = "認証";
            this.HasAccount.MinimumWidth = 50;
            this.HasAccount.Name = "HasAccount";
            this.HasAccount.ReadOnly = true;
            this.HasAccount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HasAccount.Width = 50;
            // 
            // EmptyColumn
            // 
            this.EmptyColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EmptyColumn.HeaderText = "";
            this.EmptyColumn.Name = "EmptyColumn";
            this.EmptyColumn.ReadOnly = true;
            this.EmptyColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EmptyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridBindingSource
            // 
            this.gridBindingSource.DataSource = typeof(StaffMasterListControl.GridBindModel);
            this.gridBindingSource.PositionChanged += new System.EventHandler(this.BindingSource_PositionChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.panel10);
            this.panel4.Controls.Add(this.ColumnVisibleButton);
            this.panel4.Controls.Add(this.allSelectCheckBox);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 50);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1350, 43);
            this.panel4.TabIndex = 4;
            // 
            // ColumnVisibleButton
            // 
            this.ColumnVisibleButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ColumnVisibleButton.ActiveBackgroundImage")));
            this.ColumnVisibleButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.ColumnVisibleButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ColumnVisibleButton.BackgroundImage")));
            this.ColumnVisibleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ColumnVisibleButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.ColumnVisibleButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ColumnVisibleButton.DefaultBackgroundImage")));
            this.ColumnVisibleButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ColumnVisibleButton.DisabledBackgroundImage")));
            this.ColumnVisibleButton.FlatAppearance.BorderSize = 0;
            this.ColumnVisibleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColumnVisibleButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.ColumnVisibleButton.ForeColor = System.Drawing.Color.Black;
            this.ColumnVisibleButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ColumnVisibleButton.HoverBackgtroundImage")));
            this.ColumnVisibleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ColumnVisibleButton.ImagePerSize = 0.5F;
            this.ColumnVisibleButton.Location = new System.Drawing.Point(74, 7);
            this.ColumnVisibleButton.Name = "ColumnVisibleButton";
            this.ColumnVisibleButton.Size = new System.Drawing.Size(66, 32);
            this.ColumnVisibleButton.TabIndex = 17;
            this.ColumnVisibleButton.Text = "列表示";
            this.ColumnVisibleButton.UseVisualStyleBackColor = true;
            this.ColumnVisibleButton.Click += new System.EventHandler(this.ColumnVisibleButton_Click);
            // 
            // allSelectCheckBox
            // 
            this.allSelectCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.allSelectCheckBox.AutoSize = true;
            this.allSelectCheckBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.allSelectCheckBox.Location = new System.Drawing.Point(1, 11);
            this.allSelectCheckBox.Name = "allSelectCheckBox";
            this.allSelectCheckBox.Size = new System.Drawing.Size(59, 23);
            this.allSelectCheckBox.TabIndex = 5;
            this.allSelectCheckBox.Text = "全て✔";
            this.allSelectCheckBox.UseVisualStyleBackColor = true;
            this.allSelectCheckBox.CheckedChanged += new System.EventHandler(this.AllSelectCheckBox_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(160, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 16);
            this.label2.TabIndex = 19;
            this.label2.Text = "表示順";
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.sortComboBox);
            this.panel10.Location = new System.Drawing.Point(222, 11);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(200, 26);
            this.panel10.TabIndex = 18;
            // 
            // sortComboBox
            // 
            this.sortComboBox.BackColor = System.Drawing.Color.White;
            this.sortComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sortComboBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sortComboBox.FormattingEnabled = true;
            this.sortComboBox.Location = new System.Drawing.Point(0, 0);
            this.sortComboBox.Name = "sortComboBox";
            this.sortComboBox.Size = new System.Drawing.Size(198, 24);
            this.sortComboBox.TabIndex = 1;
            // 
            // StaffMasterListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.panel3);
            this.Name = "StaffMasterListControl";
            this.Size = new System.Drawing.Size(1366, 769);
            this.Load += new System.EventHandler(this.StaffMasterListControl_Load);
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.careNoteSyncFloatPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBindingSource)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel1;
        private Common.ucCommandButton CsvImportButton;
        private Common.ucCommandButton QrPrintButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dataGridView;
        private Common.ucCommandButton EditButton;
        private Common.ucCommandButton CreateButton;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.BindingSource gridBindingSource;
        private System.Windows.Forms.CheckBox allSelectCheckBox;
        private System.Windows.Forms.FlowLayoutPanel careNoteSyncFloatPanel;
        private Common.ucCommandButton FdsSyncButton;
        private Common.ucCommandButton FdsFirstSyncButton;
        private Common.ucCommandButton ColumnVisibleButton;
        private Common.ucCommandButton LanrilorAllocationButton;
        private Common.ucCommandButton NextScreenTransitionPrintButton;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isSelectDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn staffRowNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn localIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn firstNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastNamePhoneticDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn firstNamePhoneticDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn jobNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isConfirmDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn isApprovalDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn hasNfcDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HasAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmptyColumn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.ComboBox sortComboBox;
    }
}
