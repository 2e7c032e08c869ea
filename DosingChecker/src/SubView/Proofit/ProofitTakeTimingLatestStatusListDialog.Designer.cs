namespace DosingChecker.SubView.Proofit
{
    partial class ProofitTakeTimingLatestStatusListDialog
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
            this.identCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pharmacyCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.completedJstColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CompareButton = new Common.ucCommandButton();
            this.ReceiveDataButton = new Common.ucCommandButton();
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
            this.identCodeColumn,
            this.pharmacyCodeColumn,
            this.completedJstColumn});
            this.grid.DataSource = this.bindingSource;
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(616, 342);
            this.grid.TabIndex = 0;
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellDoubleClick);
            // 
            // identCodeColumn
            // 
            this.identCodeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.identCodeColumn.DataPropertyName = "IdentCode";
            this.identCodeColumn.HeaderText = "分包機製造番号";
            this.identCodeColumn.Name = "identCodeColumn";
            this.identCodeColumn.ReadOnly = true;
            this.identCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pharmacyCodeColumn
            // 
            this.pharmacyCodeColumn.DataPropertyName = "PharmacyCode";
            this.pharmacyCodeColumn.HeaderText = "薬局コード";
            this.pharmacyCodeColumn.Name = "pharmacyCodeColumn";
            this.pharmacyCodeColumn.ReadOnly = true;
            this.pharmacyCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.pharmacyCodeColumn.Width = 140;
            // 
            // completedJstColumn
            // 
            this.completedJstColumn.DataPropertyName = "CompletedJst";
            this.completedJstColumn.HeaderText = "最終取込日時";
            this.completedJstColumn.Name = "completedJstColumn";
            this.completedJstColumn.ReadOnly = true;
            this.completedJstColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.completedJstColumn.Width = 160;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BindModel);
            // 
            // CompareButton
            // 
            this.CompareButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CompareButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.CompareButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CompareButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CompareButton.FlatAppearance.BorderSize = 0;
            this.CompareButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CompareButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.CompareButton.ForeColor = System.Drawing.Color.White;
            this.CompareButton.Location = new System.Drawing.Point(12, 366);
            this.CompareButton.Name = "CompareButton";
            this.CompareButton.Size = new System.Drawing.Size(120, 42);
            this.CompareButton.TabIndex = 1;
            this.CompareButton.Text = "比較";
            this.CompareButton.UseVisualStyleBackColor = true;
            this.CompareButton.Click += new System.EventHandler(this.CompareButton_Click);
            // 
            // ReceiveDataButton
            // 
            this.ReceiveDataButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ReceiveDataButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            this.ReceiveDataButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ReceiveDataButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.ReceiveDataButton.FlatAppearance.BorderSize = 0;
            this.ReceiveDataButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReceiveDataButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.ReceiveDataButton.ForeColor = System.Drawing.Color.Black;
            this.ReceiveDataButton.Location = new System.Drawing.Point(138, 366);
            this.ReceiveDataButton.Name = "ReceiveDataButton";
            this.ReceiveDataButton.Size = new System.Drawing.Size(120, 42);
            this.ReceiveDataButton.TabIndex = 2;
            this.ReceiveDataButton.Text = "受信データ";
            this.ReceiveDataButton.UseVisualStyleBackColor = true;
            this.ReceiveDataButton.Click += new System.EventHandler(this.ReceiveDataButton_Click);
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
            this.ReFleshButton.Location = new System.Drawing.Point(264, 366);
            this.ReFleshButton.Name = "ReFleshButton";
            this.ReFleshButton.Size = new System.Drawing.Size(120, 42);
            this.ReFleshButton.TabIndex = 3;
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
            this.CloseButton.Location = new System.Drawing.Point(508, 366);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 4;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // ProofitTakeTimingLatestStatusListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ReFleshButton);
            this.Controls.Add(this.ReceiveDataButton);
            this.Controls.Add(this.CompareButton);
            this.Controls.Add(this.grid);
            this.MinimizeBox = false;
            this.Name = "ProofitTakeTimingLatestStatusListDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "服用時点マスタ受信状況";
            this.Load += new System.EventHandler(this.ProofitTakeTimingLatestStatusListDialog_Load);
            this.Shown += new System.EventHandler(this.ProofitTakeTimingLatestStatusListDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn identCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pharmacyCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn completedJstColumn;
        private System.Windows.Forms.BindingSource bindingSource;
        private Common.ucCommandButton CompareButton;
        private Common.ucCommandButton ReceiveDataButton;
        private Common.ucCommandButton ReFleshButton;
        private Common.ucCommandButton CloseButton;
    }
}
