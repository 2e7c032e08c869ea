namespace DosingChecker.SubView
{
    partial class DosingStopErrorLogsDialog
    {
        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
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
            this.grid = new System.Windows.Forms.DataGridView();
            this.rowNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createAtColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.facilityNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scanDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultErrorKindColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.residentNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.staffQrColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.residentQrColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.medicineQrColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ReFleshButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.AutoGenerateColumns = false;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rowNoColumn,
            this.createAtColumn,
            this.facilityNameColumn,
            this.deviceColumn,
            this.scanDateColumn,
            this.resultErrorKindColumn,
            this.residentNameColumn,
            this.staffQrColumn,
            this.residentQrColumn,
            this.medicineQrColumn});
            this.grid.DataSource = this.bindingSource;
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(1176, 482);
            this.grid.TabIndex = 0;
            // 
            // rowNoColumn
            // 
            this.rowNoColumn.DataPropertyName = "RowNo";
            this.rowNoColumn.HeaderText = "No";
            this.rowNoColumn.Name = "rowNoColumn";
            this.rowNoColumn.ReadOnly = true;
            this.rowNoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rowNoColumn.Width = 60;
            // 
            // createAtColumn
            // 
            this.createAtColumn.DataPropertyName = "CreateAt";
            this.createAtColumn.HeaderText = "登録日時";
            this.createAtColumn.Name = "createAtColumn";
            this.createAtColumn.ReadOnly = true;
            this.createAtColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.createAtColumn.Width = 140;
            // 
            // facilityNameColumn
            // 
            this.facilityNameColumn.DataPropertyName = "FacilityName";
            this.facilityNameColumn.HeaderText = "施設名";
            this.facilityNameColumn.Name = "facilityNameColumn";
            this.facilityNameColumn.ReadOnly = true;
            this.facilityNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.facilityNameColumn.Width = 140;
            // 
            // deviceColumn
            // 
            this.deviceColumn.DataPropertyName = "Device";
            this.deviceColumn.HeaderText = "装置";
            this.deviceColumn.Name = "deviceColumn";
            this.deviceColumn.ReadOnly = true;
            this.deviceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.deviceColumn.Width = 80;
            // 
            // scanDateColumn
            // 
            this.scanDateColumn.DataPropertyName = "ScanDate";
            this.scanDateColumn.HeaderText = "読取日時";
            this.scanDateColumn.Name = "scanDateColumn";
            this.scanDateColumn.ReadOnly = true;
            this.scanDateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.scanDateColumn.Width = 140;
            // 
            // resultErrorKindColumn
            // 
            this.resultErrorKindColumn.DataPropertyName = "ResultErrorKind";
            this.resultErrorKindColumn.HeaderText = "区分";
            this.resultErrorKindColumn.Name = "resultErrorKindColumn";
            this.resultErrorKindColumn.ReadOnly = true;
            this.resultErrorKindColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.resultErrorKindColumn.Width = 160;
            // 
            // residentNameColumn
            // 
            this.residentNameColumn.DataPropertyName = "ResidentName";
            this.residentNameColumn.HeaderText = "入居者名";
            this.residentNameColumn.Name = "residentNameColumn";
            this.residentNameColumn.ReadOnly = true;
            this.residentNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.residentNameColumn.Width = 120;
            // 
            // staffQrColumn
            // 
            this.staffQrColumn.DataPropertyName = "StaffQr";
            this.staffQrColumn.HeaderText = "職員QR";
            this.staffQrColumn.Name = "staffQrColumn";
            this.staffQrColumn.ReadOnly = true;
            this.staffQrColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.staffQrColumn.Width = 110;
            // 
            // residentQrColumn
            // 
            this.residentQrColumn.DataPropertyName = "ResidentQr";
            this.residentQrColumn.HeaderText = "入居者QR";
            this.residentQrColumn.Name = "residentQrColumn";
            this.residentQrColumn.ReadOnly = true;
            this.residentQrColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.residentQrColumn.Width = 110;
            // 
            // medicineQrColumn
            // 
            this.medicineQrColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.medicineQrColumn.DataPropertyName = "MedicineQr";
            this.medicineQrColumn.HeaderText = "医薬品QR";
            this.medicineQrColumn.Name = "medicineQrColumn";
            this.medicineQrColumn.ReadOnly = true;
            this.medicineQrColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BindModel);
            // 
            // ReFleshButton
            // 
            this.ReFleshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ReFleshButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
            this.ReFleshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ReFleshButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.ReFleshButton.FlatAppearance.BorderSize = 0;
            this.ReFleshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReFleshButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.ReFleshButton.ForeColor = System.Drawing.Color.White;
            this.ReFleshButton.Location = new System.Drawing.Point(12, 506);
            this.ReFleshButton.Name = "ReFleshButton";
            this.ReFleshButton.Size = new System.Drawing.Size(120, 42);
            this.ReFleshButton.TabIndex = 1;
            this.ReFleshButton.Text = "再表示";
            this.ReFleshButton.UseVisualStyleBackColor = true;
            this.ReFleshButton.Click += new System.EventHandler(this.ReFleshButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.CloseButton.ForeColor = System.Drawing.Color.Black;
            this.CloseButton.Location = new System.Drawing.Point(1068, 506);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // DosingStopErrorLogsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(1200, 560);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ReFleshButton);
            this.Controls.Add(this.grid);
            this.MinimizeBox = false;
            this.Name = "DosingStopErrorLogsDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "停止エラーログ";
            this.Load += new System.EventHandler(this.DosingStopErrorLogsDialog_Load);
            this.Shown += new System.EventHandler(this.DosingStopErrorLogsDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowNoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createAtColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn facilityNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn scanDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultErrorKindColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn residentNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn staffQrColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn residentQrColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn medicineQrColumn;
        private System.Windows.Forms.BindingSource bindingSource;
        private Common.ucCommandButton ReFleshButton;
        private Common.ucCommandButton CloseButton;
    }
}
