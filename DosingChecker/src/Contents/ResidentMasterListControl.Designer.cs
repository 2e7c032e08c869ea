namespace DosingChecker.Contents
{
    partial class ResidentMasterListControl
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResidentMasterListControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.careNoteSyncFloatPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.FdsSyncButton = new Common.ucCommandButton();
            this.FdsFirstSyncButton = new Common.ucCommandButton();
            this.LanrilorAllocationButton = new Common.ucCommandButton();
            this.contentSplitCantainer = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.isSelectDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.residentRowNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.localIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HasCustomQr = new System.Windows.Forms.DataGridViewButtonColumn();
            this.HasAnyPharmacyId = new System.Windows.Forms.DataGridViewButtonColumn();
            this.roomDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.firstNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastNamePhoneticDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.firstNamePhoneticDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.birthdayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HasPhotoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hasNfcDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.viewAuthColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.gridBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel9 = new System.Windows.Forms.Panel();
            this.EditButton = new Common.ucCommandButton();
            this.CreateButton = new Common.ucCommandButton();
            this.GroupMasterEditButton = new Common.ucCommandButton();
            this.CsvImportButton = new Common.ucCommandButton();
            this.QrPrintButton = new Common.ucCommandButton();
            this.panel_Group = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.GroupSelectButton = new Common.ucCommandButton();
            this.GroupFilterTextBox = new System.Windows.Forms.TextBox();
            this.ColumnVisibleButton = new Common.ucCommandButton();
            this.label2 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.sortComboBox = new System.Windows.Forms.ComboBox();
            this.allSelectCheckBox = new System.Windows.Forms.CheckBox();
            this.residentPhotoImageCollapsedCheckBox = new System.Windows.Forms.CheckBox();
            this.label_Group = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.editResidentImagePanel = new System.Windows.Forms.Panel();
            this.exifPictureBox = new Common.ExifPictureBox();
            this.label_ResistNum = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.careNoteSyncFloatPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contentSplitCantainer)).BeginInit();
            this.contentSplitCantainer.Panel1.SuspendLayout();
            this.contentSplitCantainer.Panel2.SuspendLayout();
            this.contentSplitCantainer.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBindingSource)).BeginInit();
            this.panel9.SuspendLayout();
            this.panel_Group.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exifPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.tableLayoutPanel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(8);
            this.panel4.Size = new System.Drawing.Size(1366, 769);
            this.panel4.TabIndex = 3;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.contentSplitCantainer, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(1350, 753);
            this.tableLayoutPanel6.TabIndex = 0;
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
            this.panel5.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.careNoteSyncFloatPanel);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(1, 1);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(1);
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
            this.careNoteSyncFloatPanel.Location = new System.Drawing.Point(952, 1);
            this.careNoteSyncFloatPanel.Name = "careNoteSyncFloatPanel";
            this.careNoteSyncFloatPanel.Size = new System.Drawing.Size(392, 47);
            this.careNoteSyncFloatPanel.TabIndex = 15;
            // 
            // FdsSyncButton
            // 
            this.FdsSyncButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("FdsSyncButton.ActiveBackgroundImage")));
            this.FdsSyncButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FdsSyncButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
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
            this.FdsSyncButton.Location = new System.Drawing.Point(310, 3);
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
            this.FdsFirstSyncButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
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
            this.FdsFirstSyncButton.Location = new System.Drawing.Point(228, 3);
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
            this.LanrilorAllocationButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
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
            this.LanrilorAllocationButton.Location = new System.Drawing.Point(146, 3);
            this.LanrilorAllocationButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.LanrilorAllocationButton.Name = "LanrilorAllocationButton";
            this.LanrilorAllocationButton.Size = new System.Drawing.Size(82, 42);
            this.LanrilorAllocationButton.TabIndex = 15;
            this.LanrilorAllocationButton.Text = "割当";
            this.LanrilorAllocationButton.UseVisualStyleBackColor = true;
            this.LanrilorAllocationButton.Visible = false;
            this.LanrilorAllocationButton.Click += new System.EventHandler(this.LanrilorAllocationButton_Click);
            // 
            // contentSplitCantainer
            // 
            this.contentSplitCantainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentSplitCantainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.contentSplitCantainer.IsSplitterFixed = true;
            this.contentSplitCantainer.Location = new System.Drawing.Point(0, 53);
            this.contentSplitCantainer.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.contentSplitCantainer.Name = "contentSplitCantainer";
            // 
            // contentSplitCantainer.Panel1
            // 
            this.contentSplitCantainer.Panel1.Controls.Add(this.tableLayoutPanel8);
            this.contentSplitCantainer.Panel1MinSize = 800;
            // 
            // contentSplitCantainer.Panel2
            // 
            this.contentSplitCantainer.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.contentSplitCantainer.Panel2MinSize = 450;
            this.contentSplitCantainer.Size = new System.Drawing.Size(1350, 700);
            this.contentSplitCantainer.SplitterDistance = 833;
            this.contentSplitCantainer.TabIndex = 1;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.dataGridView, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.panel9, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.panel_Group, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 3;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(833, 700);
            this.tableLayoutPanel8.TabIndex = 1;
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
            this.residentRowNoDataGridViewTextBoxColumn,
            this.localIdDataGridViewTextBoxColumn,
            this.HasCustomQr,
            this.HasAnyPharmacyId,
            this.roomDataGridViewTextBoxColumn,
            this.lastNameDataGridViewTextBoxColumn,
            this.firstNameDataGridViewTextBoxColumn,
            this.lastNamePhoneticDataGridViewTextBoxColumn,
            this.firstNamePhoneticDataGridViewTextBoxColumn,
            this.birthdayDataGridViewTextBoxColumn,
            this.HasPhotoColumn,
            this.hasNfcDataGridViewCheckBoxColumn,
            this.viewAuthColumn});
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
            this.dataGridView.Location = new System.Drawing.Point(1, 40);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(1);
            this.dataGridView.Name = "dataGridView";
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.Size = new System.Drawing.Size(831, 595);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellContentClick);
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_CellFormatting);
            this.dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_CellMouseDoubleClick);
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            // 
            // isSelectDataGridViewCheckBoxColumn
            // 
            this.isSelectDataGridViewCheckBoxColumn.DataPropertyName = "IsSelect";
            this.isSelectDataGridViewCheckBoxColumn.Frozen = true;
            this.isSelectDataGridViewCheckBoxColumn.HeaderText = "印刷";
            this.isSelectDataGridViewCheckBoxColumn.MinimumWidth = 57;
            this.isSelectDataGridViewCheckBoxColumn.Name = "isSelectDataGridViewCheckBoxColumn";
            this.isSelectDataGridViewCheckBoxColumn.Width = 57;
            // 
            // residentRowNoDataGridViewTextBoxColumn
            // 
            this.residentRowNoDataGridViewTextBoxColumn.DataPropertyName = "ResidentRowNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.residentRowNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.residentRowNoDataGridViewTextBoxColumn.Frozen = true;
            this.residentRowNoDataGridViewTextBoxColumn.HeaderText = "管理番号";
            this.residentRowNoDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.residentRowNoDataGridViewTextBoxColumn.Name = "residentRowNoDataGridViewTextBoxColumn";
            this.residentRowNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.residentRowNoDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.residentRowNoDataGridViewTextBoxColumn.Width = 80;
            // 
            // localIdDataGridViewTextBoxColumn
            // 
            this.localIdDataGridViewTextBoxColumn.DataPropertyName = "LocalId";
            this.localIdDataGridViewTextBoxColumn.Frozen = true;
            this.localIdDataGridViewTextBoxColumn.HeaderText = "ローカルID";
            this.localIdDataGridViewTextBoxColumn.MinimumWidth = 8;
            this.localIdDataGridViewTextBoxColumn.Name = "localIdDataGridViewTextBoxColumn";
            this.localIdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.localIdDataGridViewTextBoxColumn.Width = 90;
            // 
            // HasCustomQr
            // 
            this.HasCustomQr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.HasCustomQr.DataPropertyName = "HasCustomQr";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.HasCustomQr.DefaultCellStyle = dataGridViewCellStyle5;
            this.HasCustomQr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HasCustomQr.Frozen = true;
            this.HasCustomQr.HeaderText = "QR登録";
            this.HasCustomQr.MinimumWidth = 45;
            this.HasCustomQr.Name = "HasCustomQr";
            this.HasCustomQr.ReadOnly = true;
            this.HasCustomQr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HasCustomQr.Width = 66;
            // 
            // HasAnyPharmacyId
            // 
            this.HasAnyPharmacyId.DataPropertyName = "HasAnyPharmacyId";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.HasAnyPharmacyId.DefaultCellStyle = dataGridViewCellStyle6;
            this.HasAnyPharmacyId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HasAnyPharmacyId.Frozen = true;
            this.HasAnyPharmacyId.HeaderText = "患者ID";
            this.HasAnyPharmacyId.MinimumWidth = 80;
            this.HasAnyPharmacyId.Name = "HasAnyPharmacyId";
            this.HasAnyPharmacyId.ReadOnly = true;
            this.HasAnyPharmacyId.Width = 80;
            // 
            // roomDataGridViewTextBoxColumn
            // 
            this.roomDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.roomDataGridViewTextBoxColumn.DataPropertyName = "Room";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.roomDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.roomDataGridViewTextBoxColumn.Frozen = true;
            this.roomDataGridViewTextBoxColumn.HeaderText = "部屋番号";
            this.roomDataGridViewTextBoxColumn.MinimumWidth = 30;
            this.roomDataGridViewTextBoxColumn.Name = "roomDataGridViewTextBoxColumn";
            this.roomDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.roomDataGridViewTextBoxColumn.Width = 77;
            // 
            // lastNameDataGridViewTextBoxColumn
            // 
            this.lastNameDataGridViewTextBoxColumn.DataPropertyName = "LastName";
            this.lastNameDataGridViewTextBoxColumn.Frozen = true;
            this.lastNameDataGridViewTextBoxColumn.HeaderText = "姓";
            this.lastNameDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.lastNameDataGridViewTextBoxColumn.Name = "lastNameDataGridViewTextBoxColumn";
            this.lastNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // firstNameDataGridViewTextBoxColumn
            // 
            this.firstNameDataGridViewTextBoxColumn.DataPropertyName = "FirstName";
            this.firstNameDataGridViewTextBoxColumn.Frozen = true;
            this.firstNameDataGridViewTextBoxColumn.HeaderText = "名";
            this.firstNameDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.firstNameDataGridViewTextBoxColumn.Name = "firstNameDataGridViewTextBoxColumn";
            this.firstNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lastNamePhoneticDataGridViewTextBoxColumn
            // 
            this.lastNamePhoneticDataGridViewTextBoxColumn.DataPropertyName = "LastNamePhonetic";
            this.lastNamePhoneticDataGridViewTextBoxColumn.HeaderText = "姓(カナ)";
            this.lastNamePhoneticDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.lastNamePhoneticDataGridViewTextBoxColumn.Name = "lastNamePhoneticDataGridViewTextBoxColumn";
            this.lastNamePhoneticDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // firstNamePhoneticDataGridViewTextBoxColumn
            // 
            this.firstNamePhoneticDataGridViewTextBoxColumn.DataPropertyName = "FirstNamePhonetic";
            this.firstNamePhoneticDataGridViewTextBoxColumn.HeaderText = "名(カナ)";
            this.firstNamePhoneticDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.firstNamePhoneticDataGridViewTextBoxColumn.Name = "firstNamePhoneticDataGridViewTextBoxColumn";
            this.firstNamePhoneticDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // birthdayDataGridViewTextBoxColumn
            // 
            this.birthdayDataGridViewTextBoxColumn.DataPropertyName = "Birthday";
            this.birthdayDataGridViewTextBoxColumn.HeaderText = "生年月日";
            this.birthdayDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.birthdayDataGridViewTextBoxColumn.Name = "birthdayDataGridViewTextBoxColumn";
            this.birthdayDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.birthdayDataGridViewTextBoxColumn.Width = 150;
            // 
            // HasPhotoColumn
            // 
            this.HasPhotoColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.HasPhotoColumn.DataPropertyName = "HasPhoto";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.HasPhotoColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.HasPhotoColumn.HeaderText = "写真";
            this.HasPhotoColumn.Name = "HasPhotoColumn";
            this.HasPhotoColumn.ReadOnly = true;
            this.HasPhotoColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HasPhotoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HasPhotoColumn.Width = 45;
            // 
            // hasNfcDataGridViewCheckBoxColumn
            // 
            this.hasNfcDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.hasNfcDataGridViewCheckBoxColumn.DataPropertyName = "HasNfc";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.hasNfcDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.hasNfcDataGridViewCheckBoxColumn.HeaderText = "NFC";
            this.hasNfcDataGridViewCheckBoxColumn.MinimumWidth = 20;
            this.hasNfcDataGridViewCheckBoxColumn.Name = "hasNfcDataGridViewCheckBoxColumn";
            this.hasNfcDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.hasNfcDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hasNfcDataGridViewCheckBoxColumn.Width = 43;
            // 
            // viewAuthColumn
            // 
            this.viewAuthColumn.HeaderText = "薬局表示";
            this.viewAuthColumn.MinimumWidth = 8;
            this.viewAuthColumn.Name = "viewAuthColumn";
            this.viewAuthColumn.ReadOnly = true;
            this.viewAuthColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.viewAuthColumn.Text = "設定";
            this.viewAuthColumn.Width = 150;
            // 
            // gridBindingSource
            // 
            this.gridBindingSource.DataSource = typeof(Contents.ResidentMasterListControl.GridBindModel);
            this.gridBindingSource.PositionChanged += new System.EventHandler(this.GridBindingSource_PositionChanged);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.EditButton);
            this.panel9.Controls.Add(this.CreateButton);
            this.panel9.Controls.Add(this.GroupMasterEditButton);
            this.panel9.Controls.Add(this.CsvImportButton);
            this.panel9.Controls.Add(this.QrPrintButton);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(3, 639);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(827, 58);
            this.panel9.TabIndex = 1;
            // 
            // EditButton
            // 
            this.EditButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("EditButton.ActiveBackgroundImage")));
            this.EditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.EditButton.Location = new System.Drawing.Point(618, 10);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(100, 42);
            this.EditButton.TabIndex = 17;
            this.EditButton.Text = "変更";
            this.EditButton.UseVisualStyleBackColor = true;
            this.EditButton.Visible = false;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // CreateButton
            // 
            this.CreateButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CreateButton.ActiveBackgroundImage")));
            this.CreateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CreateButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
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
            this.CreateButton.Location = new System.Drawing.Point(724, 10);
            this.CreateButton.Name = "CreateButton";
            this.CreateButton.Size = new System.Drawing.Size(100, 42);
            this.CreateButton.TabIndex = 16;
            this.CreateButton.Text = "新規作成";
            this.CreateButton.UseVisualStyleBackColor = true;
            this.CreateButton.Visible = false;
            this.CreateButton.Click += new System.EventHandler(this.CreateButton_Click);
            // 
            // GroupMasterEditButton
            // 
            this.GroupMasterEditButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("GroupMasterEditButton.ActiveBackgroundImage")));
            this.GroupMasterEditButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.GroupMasterEditButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupMasterEditButton.BackgroundImage")));
            this.GroupMasterEditButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GroupMasterEditButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.GroupMasterEditButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("GroupMasterEditButton.DefaultBackgroundImage")));
            this.GroupMasterEditButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("GroupMasterEditButton.DisabledBackgroundImage")));
            this.GroupMasterEditButton.FlatAppearance.BorderSize = 0;
            this.GroupMasterEditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupMasterEditButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.GroupMasterEditButton.ForeColor = System.Drawing.Color.Black;
            this.GroupMasterEditButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("GroupMasterEditButton.HoverBackgtroundImage")));
            this.GroupMasterEditButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupMasterEditButton.ImagePerSize = 0.5F;
            this.GroupMasterEditButton.Location = new System.Drawing.Point(7, 9);
            this.GroupMasterEditButton.Name = "GroupMasterEditButton";
            this.GroupMasterEditButton.Size = new System.Drawing.Size(120, 42);
            this.GroupMasterEditButton.TabIndex = 15;
            this.GroupMasterEditButton.Text = "グループ編集";
            this.GroupMasterEditButton.UseVisualStyleBackColor = true;
            this.GroupMasterEditButton.Visible = false;
            this.GroupMasterEditButton.Click += new System.EventHandler(this.GroupEditButton_Click);
            // 
            // CsvImportButton
            // 
            this.CsvImportButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CsvImportButton.ActiveBackgroundImage")));
            this.CsvImportButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.CsvImportButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CsvImportButton.BackgroundImage")));
            this.CsvImportButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CsvImportButton.CustomIcon = Common.ucCommandButton.IconType.Input;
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
            this.CsvImportButton.Location = new System.Drawing.Point(133, 9);
            this.CsvImportButton.Name = "CsvImportButton";
            this.CsvImportButton.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.CsvImportButton.Size = new System.Drawing.Size(120, 42);
            this.CsvImportButton.TabIndex = 14;
            this.CsvImportButton.Text = "CSV取込";
            this.CsvImportButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CsvImportButton.UseVisualStyleBackColor = true;
            this.CsvImportButton.Visible = false;
            this.CsvImportButton.Click += new System.EventHandler(this.CsvImportButton_Click);
            // 
            // QrPrintButton
            // 
            this.QrPrintButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("QrPrintButton.ActiveBackgroundImage")));
            this.QrPrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.QrPrintButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.QrPrintButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("QrPrintButton.BackgroundImage")));
            this.QrPrintButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.QrPrintButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.QrPrintButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("QrPrintButton.DefaultBackgroundImage")));
            this.QrPrintButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("QrPrintButton.DisabledBackgroundImage")));
            this.QrPrintButton.FlatAppearance.BorderSize = 0;
            this.QrPrintButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.QrPrintButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.QrPrintButton.ForeColor = System.Drawing.Color.Black;
            this.QrPrintButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("QrPrintButton.HoverBackgtroundImage")));
            this.QrPrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.QrPrintButton.ImagePerSize = 0.5F;
            this.QrPrintButton.Location = new System.Drawing.Point(492, 10);
            this.QrPrintButton.Name = "QrPrintButton";
            this.QrPrintButton.Size = new System.Drawing.Size(120, 42);
            this.QrPrintButton.TabIndex = 11;
            this.QrPrintButton.Text = "QR印刷";
            this.QrPrintButton.UseVisualStyleBackColor = true;
            this.QrPrintButton.Visible = false;
            this.QrPrintButton.Click += new System.EventHandler(this.QrPrintButton_Click);
            // 
            // panel_Group
            // 
            this.panel_Group.Controls.Add(this.panel1);
            this.panel_Group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Group.Location = new System.Drawing.Point(0, 0);
            this.panel_Group.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Group.Name = "panel_Group";
            this.panel_Group.Size = new System.Drawing.Size(833, 39);
            this.panel_Group.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(833, 39);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(243)))), ((int)(((byte)(252)))));
            this.panel2.Controls.Add(this.GroupSelectButton);
            this.panel2.Controls.Add(this.GroupFilterTextBox);
            this.panel2.Controls.Add(this.ColumnVisibleButton);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.panel10);
            this.panel2.Controls.Add(this.allSelectCheckBox);
            this.panel2.Controls.Add(this.residentPhotoImageCollapsedCheckBox);
            this.panel2.Controls.Add(this.label_Group);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(831, 37);
            this.panel2.TabIndex = 0;
            // 
            // GroupSelectButton
            // 
            this.GroupSelectButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("GroupSelectButton.ActiveBackgroundImage")));
            this.GroupSelectButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.GroupSelectButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupSelectButton.BackgroundImage")));
            this.GroupSelectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GroupSelectButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.GroupSelectButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("GroupSelectButton.DefaultBackgroundImage")));
            this.GroupSelectButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("GroupSelectButton.DisabledBackgroundImage")));
            this.GroupSelectButton.FlatAppearance.BorderSize = 0;
            this.GroupSelectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupSelectButton.Font = new System.Drawing.Font("Yu Gothic UI", 12F);
            this.GroupSelectButton.ForeColor = System.Drawing.Color.Black;
            this.GroupSelectButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("GroupSelectButton.HoverBackgtroundImage")));
            this.GroupSelectButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupSelectButton.ImagePerSize = 0.5F;
            this.GroupSelectButton.Location = new System.Drawing.Point(375, 4);
            this.GroupSelectButton.Name = "GroupSelectButton";
            this.GroupSelectButton.Size = new System.Drawing.Size(53, 28);
            this.GroupSelectButton.TabIndex = 20;
            this.GroupSelectButton.TabStop = false;
            this.GroupSelectButton.Text = "選択";
            this.GroupSelectButton.UseVisualStyleBackColor = true;
            this.GroupSelectButton.Click += new System.EventHandler(this.GroupSelectButton_Click);
            // 
            // GroupFilterTextBox
            // 
            this.GroupFilterTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.GroupFilterTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GroupFilterTextBox.Location = new System.Drawing.Point(220, 7);
            this.GroupFilterTextBox.Name = "GroupFilterTextBox";
            this.GroupFilterTextBox.Size = new System.Drawing.Size(152, 23);
            this.GroupFilterTextBox.TabIndex = 19;
            this.GroupFilterTextBox.TabStop = false;
            // 
            // ColumnVisibleButton
            // 
            this.ColumnVisibleButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ColumnVisibleButton.ActiveBackgroundImage")));
            this.ColumnVisibleButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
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
            this.ColumnVisibleButton.Location = new System.Drawing.Point(73, 4);
            this.ColumnVisibleButton.Name = "ColumnVisibleButton";
            this.ColumnVisibleButton.Size = new System.Drawing.Size(66, 28);
            this.ColumnVisibleButton.TabIndex = 16;
            this.ColumnVisibleButton.Text = "列表示";
            this.ColumnVisibleButton.UseVisualStyleBackColor = true;
            this.ColumnVisibleButton.Click += new System.EventHandler(this.ColumnVisibleButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(437, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "表示順";
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.sortComboBox);
            this.panel10.Location = new System.Drawing.Point(499, 6);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(200, 26);
            this.panel10.TabIndex = 5;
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
            // allSelectCheckBox
            // 
            this.allSelectCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.allSelectCheckBox.AutoSize = true;
            this.allSelectCheckBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.allSelectCheckBox.Location = new System.Drawing.Point(0, 7);
            this.allSelectCheckBox.Name = "allSelectCheckBox";
            this.allSelectCheckBox.Size = new System.Drawing.Size(59, 23);
            this.allSelectCheckBox.TabIndex = 4;
            this.allSelectCheckBox.Text = "全て✔";
            this.allSelectCheckBox.UseVisualStyleBackColor = true;
            this.allSelectCheckBox.CheckedChanged += new System.EventHandler(this.AllSelectCheckBox_CheckedChanged);
            // 
            // residentPhotoImageCollapsedCheckBox
            // 
            this.residentPhotoImageCollapsedCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.residentPhotoImageCollapsedCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.residentPhotoImageCollapsedCheckBox.Location = new System.Drawing.Point(786, 5);
            this.residentPhotoImageCollapsedCheckBox.Name = "residentPhotoImageCollapsedCheckBox";
            this.residentPhotoImageCollapsedCheckBox.Size = new System.Drawing.Size(40, 27);
            this.residentPhotoImageCollapsedCheckBox.TabIndex = 3;
            this.residentPhotoImageCollapsedCheckBox.Text = ">>";
            this.residentPhotoImageCollapsedCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.residentPhotoImageCollapsedCheckBox.UseVisualStyleBackColor = true;
            this.residentPhotoImageCollapsedCheckBox.CheckedChanged += new System.EventHandler(this.ResidentPhotoImageCollapsedCheckBox_CheckedChanged);
            // 
            // label_Group
            // 
            this.label_Group.AutoSize = true;
            this.label_Group.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Group.Location = new System.Drawing.Point(156, 10);
            this.label_Group.Name = "label_Group";
            this.label_Group.Size = new System.Drawing.Size(57, 16);
            this.label_Group.TabIndex = 0;
            this.label_Group.Text = "グループ";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel7, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_ResistNum, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(513, 700);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(216)))), ((int)(((byte)(229)))));
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(15, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(1);
            this.panel7.Size = new System.Drawing.Size(498, 636);
            this.panel7.TabIndex = 1;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.panel8.Controls.Add(this.tableLayoutPanel9);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(1, 1);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(496, 634);
            this.panel8.TabIndex = 0;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.editResidentImagePanel, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.exifPictureBox, 0, 1);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 3;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(496, 634);
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(490, 34);
            this.label1.TabIndex = 0;
            this.label1.Text = "登録写真";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editResidentImagePanel
            // 
            this.editResidentImagePanel.BackColor = System.Drawing.Color.Transparent;
            this.editResidentImagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editResidentImagePanel.Location = new System.Drawing.Point(0, 546);
            this.editResidentImagePanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.editResidentImagePanel.Name = "editResidentImagePanel";
            this.editResidentImagePanel.Size = new System.Drawing.Size(493, 88);
            this.editResidentImagePanel.TabIndex = 1;
            // 
            // exifPictureBox
            // 
            this.exifPictureBox.BackColor = System.Drawing.Color.White;
            this.exifPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exifPictureBox.Image = null;
            this.exifPictureBox.Location = new System.Drawing.Point(3, 37);
            this.exifPictureBox.Name = "exifPictureBox";
            this.exifPictureBox.Size = new System.Drawing.Size(490, 506);
            this.exifPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.exifPictureBox.TabIndex = 2;
            this.exifPictureBox.TabStop = false;
            // 
            // label_ResistNum
            // 
            this.label_ResistNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ResistNum.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_ResistNum.Location = new System.Drawing.Point(3, 636);
            this.label_ResistNum.Name = "label_ResistNum";
            this.label_ResistNum.Size = new System.Drawing.Size(507, 64);
            this.label_ResistNum.TabIndex = 2;
            this.label_ResistNum.Text = "登録人数 --";
            this.label_ResistNum.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // ResidentMasterListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.panel4);
            this.Name = "ResidentMasterListControl";
            this.Size = new System.Drawing.Size(1366, 769);
            this.Load += new System.EventHandler(this.ResidentMasterListControl_Load);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.careNoteSyncFloatPanel.ResumeLayout(false);
            this.contentSplitCantainer.Panel1.ResumeLayout(false);
            this.contentSplitCantainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contentSplitCantainer)).EndInit();
            this.contentSplitCantainer.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBindingSource)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel_Group.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exifPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.SplitContainer contentSplitCantainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Panel panel9;
        private Common.ucCommandButton GroupMasterEditButton;
        private Common.ucCommandButton CsvImportButton;
        private Common.ucCommandButton QrPrintButton;
        private System.Windows.Forms.Panel panel_Group;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox residentPhotoImageCollapsedCheckBox;
        private System.Windows.Forms.Label label_Group;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel editResidentImagePanel;
        private System.Windows.Forms.Label label_ResistNum;
        private System.Windows.Forms.BindingSource gridBindingSource;
        private Common.ucCommandButton EditButton;
        private Common.ucCommandButton CreateButton;
        private System.Windows.Forms.CheckBox allSelectCheckBox;
        private System.Windows.Forms.FlowLayoutPanel careNoteSyncFloatPanel;
        private Common.ucCommandButton FdsSyncButton;
        private Common.ucCommandButton FdsFirstSyncButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.ComboBox sortComboBox;
        private Common.ucCommandButton ColumnVisibleButton;
        private Common.ucCommandButton LanrilorAllocationButton;
        private Common.ExifPictureBox exifPictureBox;
        private Common.ucCommandButton GroupSelectButton;
        private System.Windows.Forms.TextBox GroupFilterTextBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isSelectDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn residentRowNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn localIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewButtonColumn HasCustomQr;
        private System.Windows.Forms.DataGridViewButtonColumn HasAnyPharmacyId;
        private System.Windows.Forms.DataGridViewTextBoxColumn roomDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn firstNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastNamePhoneticDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn firstNamePhoneticDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn birthdayDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HasPhotoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn hasNfcDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewButtonColumn viewAuthColumn;
    }
}
