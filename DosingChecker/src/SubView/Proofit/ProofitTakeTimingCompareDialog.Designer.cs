namespace DosingChecker.SubView.Proofit
{
    partial class ProofitTakeTimingCompareDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProofitTakeTimingCompareDialog));
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.messageLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grid = new System.Windows.Forms.DataGridView();
            this.noDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.compareStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.receiveDataIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proofitTakeTimingCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proofitTakeTimingNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.proofitIsTimeSetDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fkTakeTimingIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fkTakeTimingCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fkTakeTimingNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fkIsTimeSetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fkSortOrderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmptyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SelectExecuteButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ReFleshButton = new Common.ucCommandButton();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(DosingChecker.SubView.Proofit.ProofitTakeTimingCompareDialog.BindModel);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.messageLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(884, 505);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // messageLabel
            // 
            this.messageLabel.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.messageLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.messageLabel.Location = new System.Drawing.Point(5, 5);
            this.messageLabel.Margin = new System.Windows.Forms.Padding(5);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.messageLabel.Size = new System.Drawing.Size(874, 42);
            this.messageLabel.TabIndex = 4;
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grid);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 114);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(878, 325);
            this.panel1.TabIndex = 0;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.noDataGridViewTextBoxColumn,
            this.compareStatusDataGridViewTextBoxColumn,
            this.receiveDataIdDataGridViewTextBoxColumn,
            this.proofitTakeTimingCodeDataGridViewTextBoxColumn,
            this.proofitTakeTimingNameDataGridViewTextBoxColumn,
            this.proofitIsTimeSetDataGridViewCheckBoxColumn,
            this.fkTakeTimingIdDataGridViewTextBoxColumn,
            this.fkTakeTimingCodeDataGridViewTextBoxColumn,
            this.fkTakeTimingNameDataGridViewTextBoxColumn,
            this.fkIsTimeSetDataGridViewTextBoxColumn,
            this.fkSortOrderDataGridViewTextBoxColumn,
            this.EmptyColumn});
            this.grid.DataSource = this.bindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 25;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(878, 325);
            this.grid.TabIndex = 0;
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            // 
            // noDataGridViewTextBoxColumn
            // 
            this.noDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.noDataGridViewTextBoxColumn.DataPropertyName = "No";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.noDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.noDataGridViewTextBoxColumn.HeaderText = "No";
            this.noDataGridViewTextBoxColumn.MinimumWidth = 60;
            this.noDataGridViewTextBoxColumn.Name = "noDataGridViewTextBoxColumn";
            this.noDataGridViewTextBoxColumn.ReadOnly = true;
            this.noDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.noDataGridViewTextBoxColumn.Width = 60;
            // 
            // compareStatusDataGridViewTextBoxColumn
            // 
            this.compareStatusDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.compareStatusDataGridViewTextBoxColumn.DataPropertyName = "CompareStatus";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.compareStatusDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.compareStatusDataGridViewTextBoxColumn.HeaderText = "変更内容";
            this.compareStatusDataGridViewTextBoxColumn.MinimumWidth = 150;
            this.compareStatusDataGridViewTextBoxColumn.Name = "compareStatusDataGridViewTextBoxColumn";
            this.compareStatusDataGridViewTextBoxColumn.ReadOnly = true;
            this.compareStatusDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.compareStatusDataGridViewTextBoxColumn.Width = 150;
            // 
            // receiveDataIdDataGridViewTextBoxColumn
            // 
            this.receiveDataIdDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.receiveDataIdDataGridViewTextBoxColumn.DataPropertyName = "ReceiveDataId";
            this.receiveDataIdDataGridViewTextBoxColumn.HeaderText = "受信データID";
            this.receiveDataIdDataGridViewTextBoxColumn.Name = "receiveDataIdDataGridViewTextBoxColumn";
            this.receiveDataIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.receiveDataIdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.receiveDataIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // proofitTakeTimingCodeDataGridViewTextBoxColumn
            // 
            this.proofitTakeTimingCodeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.proofitTakeTimingCodeDataGridViewTextBoxColumn.DataPropertyName = "ProofitTakeTimingCode";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.proofitTakeTimingCodeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.proofitTakeTimingCodeDataGridViewTextBoxColumn.HeaderText = "コード";
            this.proofitTakeTimingCodeDataGridViewTextBoxColumn.MinimumWidth = 70;
            this.proofitTakeTimingCodeDataGridViewTextBoxColumn.Name = "proofitTakeTimingCodeDataGridViewTextBoxColumn";
            this.proofitTakeTimingCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.proofitTakeTimingCodeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.proofitTakeTimingCodeDataGridViewTextBoxColumn.Width = 70;
            // 
            // proofitTakeTimingNameDataGridViewTextBoxColumn
            // 
            this.proofitTakeTimingNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.proofitTakeTimingNameDataGridViewTextBoxColumn.DataPropertyName = "ProofitTakeTimingName";
            this.proofitTakeTimingNameDataGridViewTextBoxColumn.HeaderText = "名称";
            this.proofitTakeTimingNameDataGridViewTextBoxColumn.MinimumWidth = 150;
            this.proofitTakeTimingNameDataGridViewTextBoxColumn.Name = "proofitTakeTimingNameDataGridViewTextBoxColumn";
            this.proofitTakeTimingNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.proofitTakeTimingNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.proofitTakeTimingNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // proofitIsTimeSetDataGridViewCheckBoxColumn
            // 
            this.proofitIsTimeSetDataGridViewCheckBoxColumn.DataPropertyName = "ProofitIsTimeSet";
            this.proofitIsTimeSetDataGridViewCheckBoxColumn.HeaderText = "ProofitIsTimeSet";
            this.proofitIsTimeSetDataGridViewCheckBoxColumn.Name = "proofitIsTimeSetDataGridViewCheckBoxColumn";
            this.proofitIsTimeSetDataGridViewCheckBoxColumn.ReadOnly = true;
            this.proofitIsTimeSetDataGridViewCheckBoxColumn.Visible = false;
            // 
            // fkTakeTimingIdDataGridViewTextBoxColumn
            // 
            this.fkTakeTimingIdDataGridViewTextBoxColumn.DataPropertyName = "FkTakeTimingId";
            this.fkTakeTimingIdDataGridViewTextBoxColumn.HeaderText = "FkTakeTimingId";
            this.fkTakeTimingIdDataGridViewTextBoxColumn.Name = "fkTakeTimingIdDataGridViewTextBoxColumn";
            this.fkTakeTimingIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.fkTakeTimingIdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.fkTakeTimingIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // fkTakeTimingCodeDataGridViewTextBoxColumn
            // 
            this.fkTakeTimingCodeDataGridViewTextBoxColumn.DataPropertyName = "FkTakeTimingCode";
            this.fkTakeTimingCodeDataGridViewTextBoxColumn.HeaderText = "FkTakeTimingCode";
            this.fkTakeTimingCodeDataGridViewTextBoxColumn.Name = "fkTakeTimingCodeDataGridViewTextBoxColumn";
            this.fkTakeTimingCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.fkTakeTimingCodeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.fkTakeTimingCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // fkTakeTimingNameDataGridViewTextBoxColumn
            // 
            this.fkTakeTimingNameDataGridViewTextBoxColumn.DataPropertyName = "FkTakeTimingName";
            this.fkTakeTimingNameDataGridViewTextBoxColumn.HeaderText = "更新後名称";
            this.fkTakeTimingNameDataGridViewTextBoxColumn.Name = "fkTakeTimingNameDataGridViewTextBoxColumn";
            this.fkTakeTimingNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.fkTakeTimingNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // fkIsTimeSetDataGridViewTextBoxColumn
            // 
            this.fkIsTimeSetDataGridViewTextBoxColumn.DataPropertyName = "FkIsTimeSet";
            this.fkIsTimeSetDataGridViewTextBoxColumn.HeaderText = "FK設定種別";
            this.fkIsTimeSetDataGridViewTextBoxColumn.Name = "fkIsTimeSetDataGridViewTextBoxColumn";
            this.fkIsTimeSetDataGridViewTextBoxColumn.ReadOnly = true;
            this.fkIsTimeSetDataGridViewTextBoxColumn.Visible = false;
            // 
            // fkSortOrderDataGridViewTextBoxColumn
            // 
            this.fkSortOrderDataGridViewTextBoxColumn.DataPropertyName = "FkSortOrder";
            this.fkSortOrderDataGridViewTextBoxColumn.HeaderText = "FkSortOrder";
            this.fkSortOrderDataGridViewTextBoxColumn.Name = "fkSortOrderDataGridViewTextBoxColumn";
            this.fkSortOrderDataGridViewTextBoxColumn.ReadOnly = true;
            this.fkSortOrderDataGridViewTextBoxColumn.Visible = false;
            // 
            // EmptyColumn
            // 
            this.EmptyColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EmptyColumn.HeaderText = "";
            this.EmptyColumn.Name = "EmptyColumn";
            this.EmptyColumn.ReadOnly = true;
            this.EmptyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.SelectExecuteButton);
            this.panel2.Controls.Add(this.CloseButton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 445);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(878, 57);
            this.panel2.TabIndex = 1;
            // 
            // SelectExecuteButton
            // 
            this.SelectExecuteButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectExecuteButton.ActiveBackgroundImage")));
            this.SelectExecuteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectExecuteButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.SelectExecuteButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SelectExecuteButton.BackgroundImage")));
            this.SelectExecuteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SelectExecuteButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.SelectExecuteButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectExecuteButton.DefaultBackgroundImage")));
            this.SelectExecuteButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectExecuteButton.DisabledBackgroundImage")));
            this.SelectExecuteButton.FlatAppearance.BorderSize = 0;
            this.SelectExecuteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SelectExecuteButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.SelectExecuteButton.ForeColor = System.Drawing.Color.White;
            this.SelectExecuteButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectExecuteButton.HoverBackgtroundImage")));
            this.SelectExecuteButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectExecuteButton.ImagePerSize = 0.5F;
            this.SelectExecuteButton.Location = new System.Drawing.Point(623, 6);
            this.SelectExecuteButton.Name = "SelectExecuteButton";
            this.SelectExecuteButton.Size = new System.Drawing.Size(120, 42);
            this.SelectExecuteButton.TabIndex = 4;
            this.SelectExecuteButton.Text = "選択処理";
            this.SelectExecuteButton.UseVisualStyleBackColor = true;
            this.SelectExecuteButton.Click += new System.EventHandler(this.SelectExecuteButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.ActiveBackgroundImage")));
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.CloseButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CloseButton.BackgroundImage")));
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CloseButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.DefaultBackgroundImage")));
            this.CloseButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.DisabledBackgroundImage")));
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.CloseButton.ForeColor = System.Drawing.Color.Black;
            this.CloseButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.HoverBackgtroundImage")));
            this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CloseButton.ImagePerSize = 0.5F;
            this.CloseButton.Location = new System.Drawing.Point(749, 6);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ReFleshButton);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 55);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(878, 53);
            this.panel3.TabIndex = 2;
            // 
            // ReFleshButton
            // 
            this.ReFleshButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.ActiveBackgroundImage")));
            this.ReFleshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReFleshButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
            this.ReFleshButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ReFleshButton.BackgroundImage")));
            this.ReFleshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ReFleshButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.ReFleshButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.DefaultBackgroundImage")));
            this.ReFleshButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.DisabledBackgroundImage")));
            this.ReFleshButton.FlatAppearance.BorderSize = 0;
            this.ReFleshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReFleshButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.ReFleshButton.ForeColor = System.Drawing.Color.White;
            this.ReFleshButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.HoverBackgtroundImage")));
            this.ReFleshButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ReFleshButton.ImagePerSize = 0.5F;
            this.ReFleshButton.Location = new System.Drawing.Point(768, 6);
            this.ReFleshButton.Name = "ReFleshButton";
            this.ReFleshButton.Size = new System.Drawing.Size(101, 42);
            this.ReFleshButton.TabIndex = 1;
            this.ReFleshButton.Text = "表示更新";
            this.ReFleshButton.UseVisualStyleBackColor = true;
            this.ReFleshButton.Click += new System.EventHandler(this.ReFleshButton_Click);
            // 
            // ProofitTakeTimingCompareDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.ClientSize = new System.Drawing.Size(884, 505);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "ProofitTakeTimingCompareDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PROOFIT 1D連携 服薬時点受信情報 比較結果一覧画面";
            this.Load += new System.EventHandler(this.ProofitTakeTimingCompareDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Panel panel2;
        private Common.ucCommandButton CloseButton;
        private System.Windows.Forms.Panel panel3;
        private Common.ucCommandButton ReFleshButton;
        private Common.ucCommandButton SelectExecuteButton;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn noDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn compareStatusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn receiveDataIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn proofitTakeTimingCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn proofitTakeTimingNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn proofitIsTimeSetDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fkTakeTimingIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fkTakeTimingCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fkTakeTimingNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fkIsTimeSetDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fkSortOrderDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmptyColumn;
    }
}
