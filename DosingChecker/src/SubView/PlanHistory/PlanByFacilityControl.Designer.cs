namespace DosingChecker.SubView.PlanHistory
{
    partial class PlanByFacilityControl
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
            this.conditionPanel = new System.Windows.Forms.Panel();
            this.facilityNameLabel = new System.Windows.Forms.Label();
            this.fromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.rangeLabel = new System.Windows.Forms.Label();
            this.toDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.showButton = new System.Windows.Forms.Button();
            this.grid = new System.Windows.Forms.DataGridView();
            this.conditionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // conditionPanel
            // 
            this.conditionPanel.Controls.Add(this.facilityNameLabel);
            this.conditionPanel.Controls.Add(this.fromDateTimePicker);
            this.conditionPanel.Controls.Add(this.rangeLabel);
            this.conditionPanel.Controls.Add(this.toDateTimePicker);
            this.conditionPanel.Controls.Add(this.showButton);
            this.conditionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.conditionPanel.Location = new System.Drawing.Point(0, 0);
            this.conditionPanel.Name = "conditionPanel";
            this.conditionPanel.Size = new System.Drawing.Size(1166, 44);
            this.conditionPanel.TabIndex = 0;
            // 
            // facilityNameLabel
            // 
            this.facilityNameLabel.AutoSize = true;
            this.facilityNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.facilityNameLabel.Location = new System.Drawing.Point(8, 14);
            this.facilityNameLabel.Name = "facilityNameLabel";
            this.facilityNameLabel.Size = new System.Drawing.Size(0, 16);
            this.facilityNameLabel.TabIndex = 0;
            // 
            // fromDateTimePicker
            // 
            this.fromDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.fromDateTimePicker.Location = new System.Drawing.Point(300, 10);
            this.fromDateTimePicker.Name = "fromDateTimePicker";
            this.fromDateTimePicker.Size = new System.Drawing.Size(160, 23);
            this.fromDateTimePicker.TabIndex = 1;
            // 
            // rangeLabel
            // 
            this.rangeLabel.AutoSize = true;
            this.rangeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.rangeLabel.Location = new System.Drawing.Point(466, 14);
            this.rangeLabel.Name = "rangeLabel";
            this.rangeLabel.Size = new System.Drawing.Size(24, 16);
            this.rangeLabel.TabIndex = 2;
            this.rangeLabel.Text = "～";
            // 
            // toDateTimePicker
            // 
            this.toDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.toDateTimePicker.Location = new System.Drawing.Point(496, 10);
            this.toDateTimePicker.Name = "toDateTimePicker";
            this.toDateTimePicker.Size = new System.Drawing.Size(160, 23);
            this.toDateTimePicker.TabIndex = 3;
            // 
            // showButton
            // 
            this.showButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.showButton.Location = new System.Drawing.Point(670, 6);
            this.showButton.Name = "showButton";
            this.showButton.Size = new System.Drawing.Size(90, 32);
            this.showButton.TabIndex = 4;
            this.showButton.Text = "表示";
            this.showButton.UseVisualStyleBackColor = true;
            this.showButton.Click += new System.EventHandler(this.ShowButton_Click);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BackgroundColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 44);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 24;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(1166, 581);
            this.grid.TabIndex = 1;
            // 
            // PlanByFacilityControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.conditionPanel);
            this.Name = "PlanByFacilityControl";
            this.Size = new System.Drawing.Size(1166, 625);
            this.conditionPanel.ResumeLayout(false);
            this.conditionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel conditionPanel;
        private System.Windows.Forms.Label facilityNameLabel;
        private System.Windows.Forms.DateTimePicker fromDateTimePicker;
        private System.Windows.Forms.Label rangeLabel;
        private System.Windows.Forms.DateTimePicker toDateTimePicker;
        private System.Windows.Forms.Button showButton;
        private System.Windows.Forms.DataGridView grid;
    }
}
