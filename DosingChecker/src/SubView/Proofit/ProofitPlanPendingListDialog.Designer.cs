namespace DosingChecker.SubView.Proofit
{
    partial class ProofitPlanPendingListDialog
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
            this.isSelectColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.receiveJstColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorStatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.patientCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.patientNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pharmacyNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.planCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.planDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.takeTimingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.messageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.StartButton = new Common.ucCommandButton();
            this.TrashButton = new Common.ucCommandButton();
            this.DetailButton = new Common.ucCommandButton();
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
            this.isSelectColumn,
            this.receiveJstColumn,
            this.statusColumn,
            this.errorStatusColumn,
            this.patientCodeColumn,
            this.patientNameColumn,
            this.pharmacyNameColumn,
            this.planCountColumn,
            this.planDateColumn,
            this.takeTimingColumn,
            this.messageColumn});
            this.grid.DataSource = this.bindingSource;
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = false;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(1076, 482);
            this.grid.TabIndex = 0;
            this.grid.CurrentCellDirtyStateChanged += new System.EventHandler(this.Grid_CurrentCellDirtyStateChanged);
            // 
            // isSelectColumn
            // 
            this.isSelectColumn.DataPropertyName = "IsSelect";
            this.isSelectColumn.HeaderText = "選択";
            this.isSelectColumn.Name = "isSelectColumn";
            this.isSelectColumn.ReadOnly = false;
            this.isSelectColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.isSelectColumn.Width = 50;
            // 
            // receiveJstColumn
            // 
            this.receiveJstColumn.DataPropertyName = "ReceiveJst";
            this.receiveJstColumn.HeaderText = "受信日時";
            this.receiveJstColumn.Name = "receiveJstColumn";
            this.receiveJstColumn.ReadOnly = true;
            this.receiveJstColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.receiveJstColumn.Width = 120;
            // 
            // statusColumn
            // 
            this.statusColumn.DataPropertyName = "StatusDisplay";
            this.statusColumn.HeaderText = "状態";
            this.statusColumn.Name = "statusColumn";
            this.statusColumn.ReadOnly = true;
            this.statusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.statusColumn.Width = 70;
            // 
            // errorStatusColumn
            // 
            this.errorStatusColumn.DataPropertyName = "ErrorStatusDisplay";
            this.errorStatusColumn.HeaderText = "エラー";
            this.errorStatusColumn.Name = "errorStatusColumn";
            this.errorStatusColumn.ReadOnly = true;
            this.errorStatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.errorStatusColumn.Width = 120;
            // 
            // patientCodeColumn
            // 
            this.patientCodeColumn.DataPropertyName = "PatientCode";
            this.patientCodeColumn.HeaderText = "患者コード";
            this.patientCodeColumn.Name = "patientCodeColumn";
            this.patientCodeColumn.ReadOnly = true;
            this.patientCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.patientCodeColumn.Width = 90;
            // 
            // patientNameColumn
            // 
            this.patientNameColumn.DataPropertyName = "PatientName";
            this.patientNameColumn.HeaderText = "患者名";
            this.patientNameColumn.Name = "patientNameColumn";
            this.patientNameColumn.ReadOnly = true;
            this.patientNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.patientNameColumn.Width = 120;
            // 
            // pharmacyNameColumn
            // 
            this.pharmacyNameColumn.DataPropertyName = "PharmacyName";
            this.pharmacyNameColumn.HeaderText = "薬局";
            this.pharmacyNameColumn.Name = "pharmacyNameColumn";
            this.pharmacyNameColumn.ReadOnly = true;
            this.pharmacyNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.pharmacyNameColumn.Width = 110;
            // 
            // planCountColumn
            // 
            this.planCountColumn.DataPropertyName = "PlanCount";
            this.planCountColumn.HeaderText = "予定数";
            this.planCountColumn.Name = "planCountColumn";
            this.planCountColumn.ReadOnly = true;
            this.planCountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.planCountColumn.Width = 60;
            // 
            // planDateColumn
            // 
            this.planDateColumn.DataPropertyName = "PlanDateSummary";
            this.planDateColumn.HeaderText = "予定日";
            this.planDateColumn.Name = "planDateColumn";
            this.planDateColumn.ReadOnly = true;
            this.planDateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.planDateColumn.Width = 110;
            // 
            // takeTimingColumn
            // 
            this.takeTimingColumn.DataPropertyName = "TakeTimingSummary";
            this.takeTimingColumn.HeaderText = "服用時点";
            this.takeTimingColumn.Name = "takeTimingColumn";
            this.takeTimingColumn.ReadOnly = true;
            this.takeTimingColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.takeTimingColumn.Width = 110;
            // 
            // messageColumn
            // 
            this.messageColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.messageColumn.DataPropertyName = "Message";
            this.messageColumn.HeaderText = "メッセージ";
            this.messageColumn.Name = "messageColumn";
            this.messageColumn.ReadOnly = true;
            this.messageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BindModel);
            // 
            // StartButton
            // 
            this.StartButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.StartButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.StartButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.StartButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.StartButton.FlatAppearance.BorderSize = 0;
            this.StartButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StartButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.StartButton.ForeColor = System.Drawing.Color.White;
            this.StartButton.Location = new System.Drawing.Point(12, 506);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(120, 42);
            this.StartButton.TabIndex = 1;
            this.StartButton.Text = "処理開始";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // TrashButton
            // 
            this.TrashButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TrashButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Red;
            this.TrashButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TrashButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.TrashButton.FlatAppearance.BorderSize = 0;
            this.TrashButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TrashButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.TrashButton.ForeColor = System.Drawing.Color.White;
            this.TrashButton.Location = new System.Drawing.Point(138, 506);
            this.TrashButton.Name = "TrashButton";
            this.TrashButton.Size = new System.Drawing.Size(120, 42);
            this.TrashButton.TabIndex = 2;
            this.TrashButton.Text = "ゴミ箱";
            this.TrashButton.UseVisualStyleBackColor = true;
            this.TrashButton.Click += new System.EventHandler(this.TrashButton_Click);
            // 
            // DetailButton
            // 
            this.DetailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DetailButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            this.DetailButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DetailButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.DetailButton.FlatAppearance.BorderSize = 0;
            this.DetailButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DetailButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.DetailButton.ForeColor = System.Drawing.Color.Black;
            this.DetailButton.Location = new System.Drawing.Point(264, 506);
            this.DetailButton.Name = "DetailButton";
            this.DetailButton.Size = new System.Drawing.Size(120, 42);
            this.DetailButton.TabIndex = 3;
            this.DetailButton.Text = "詳細";
            this.DetailButton.UseVisualStyleBackColor = true;
            this.DetailButton.Click += new System.EventHandler(this.DetailButton_Click);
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
            this.ReFleshButton.Location = new System.Drawing.Point(390, 506);
            this.ReFleshButton.Name = "ReFleshButton";
            this.ReFleshButton.Size = new System.Drawing.Size(120, 42);
            this.ReFleshButton.TabIndex = 4;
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
            this.CloseButton.Location = new System.Drawing.Point(968, 506);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 5;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // ProofitPlanPendingListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(1100, 560);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ReFleshButton);
            this.Controls.Add(this.DetailButton);
            this.Controls.Add(this.TrashButton);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.grid);
            this.MinimizeBox = false;
            this.Name = "ProofitPlanPendingListDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保留中予定一覧";
            this.Load += new System.EventHandler(this.ProofitPlanPendingListDialog_Load);
            this.Shown += new System.EventHandler(this.ProofitPlanPendingListDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isSelectColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn receiveJstColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn errorStatusColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn patientCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn patientNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pharmacyNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn planCountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn planDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn takeTimingColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn messageColumn;
        private System.Windows.Forms.BindingSource bindingSource;
        private Common.ucCommandButton StartButton;
        private Common.ucCommandButton TrashButton;
        private Common.ucCommandButton DetailButton;
        private Common.ucCommandButton ReFleshButton;
        private Common.ucCommandButton CloseButton;
    }
}
