namespace DosingChecker.SubView.TimingAllocations
{
    partial class TimingAllocationsForm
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
            this.facilityLabel = new System.Windows.Forms.Label();
            this.facilityTextBox = new System.Windows.Forms.TextBox();
            this.timingGroupBox = new System.Windows.Forms.GroupBox();
            this.timingGrid = new System.Windows.Forms.DataGridView();
            this.timingNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timingFromColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timingToColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.timeLabel = new System.Windows.Forms.Label();
            this.fromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.timeSeparatorLabel = new System.Windows.Forms.Label();
            this.toDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.NewButton = new Common.ucCommandButton();
            this.UpdateButton = new Common.ucCommandButton();
            this.RemoveButton = new Common.ucCommandButton();
            this.allocationGroupBox = new System.Windows.Forms.GroupBox();
            this.allocationGrid = new System.Windows.Forms.DataGridView();
            this.allocationTakingPointColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allocationFromColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allocationToColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allocationTimingColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.allocationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SaveButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            this.timingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timingGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timingBindingSource)).BeginInit();
            this.allocationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allocationGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allocationBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // facilityLabel
            // 
            this.facilityLabel.AutoSize = true;
            this.facilityLabel.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.facilityLabel.Location = new System.Drawing.Point(12, 15);
            this.facilityLabel.Name = "facilityLabel";
            this.facilityLabel.Size = new System.Drawing.Size(67, 15);
            this.facilityLabel.TabIndex = 0;
            this.facilityLabel.Text = "施設名称";
            // 
            // facilityTextBox
            // 
            this.facilityTextBox.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.facilityTextBox.Location = new System.Drawing.Point(90, 12);
            this.facilityTextBox.Name = "facilityTextBox";
            this.facilityTextBox.ReadOnly = true;
            this.facilityTextBox.Size = new System.Drawing.Size(400, 22);
            this.facilityTextBox.TabIndex = 1;
            // 
            // timingGroupBox
            // 
            this.timingGroupBox.Controls.Add(this.timingGrid);
            this.timingGroupBox.Controls.Add(this.nameLabel);
            this.timingGroupBox.Controls.Add(this.nameTextBox);
            this.timingGroupBox.Controls.Add(this.timeLabel);
            this.timingGroupBox.Controls.Add(this.fromDateTimePicker);
            this.timingGroupBox.Controls.Add(this.timeSeparatorLabel);
            this.timingGroupBox.Controls.Add(this.toDateTimePicker);
            this.timingGroupBox.Controls.Add(this.NewButton);
            this.timingGroupBox.Controls.Add(this.UpdateButton);
            this.timingGroupBox.Controls.Add(this.RemoveButton);
            this.timingGroupBox.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.timingGroupBox.Location = new System.Drawing.Point(12, 44);
            this.timingGroupBox.Name = "timingGroupBox";
            this.timingGroupBox.Size = new System.Drawing.Size(440, 490);
            this.timingGroupBox.TabIndex = 2;
            this.timingGroupBox.TabStop = false;
            this.timingGroupBox.Text = "服用タイミング";
            // 
            // timingGrid
            // 
            this.timingGrid.AllowUserToAddRows = false;
            this.timingGrid.AllowUserToDeleteRows = false;
            this.timingGrid.AllowUserToResizeRows = false;
            this.timingGrid.AutoGenerateColumns = false;
            this.timingGrid.BackgroundColor = System.Drawing.Color.White;
            this.timingGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.timingGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.timingNameColumn,
            this.timingFromColumn,
            this.timingToColumn});
            this.timingGrid.DataSource = this.timingBindingSource;
            this.timingGrid.Location = new System.Drawing.Point(10, 22);
            this.timingGrid.MultiSelect = false;
            this.timingGrid.Name = "timingGrid";
            this.timingGrid.ReadOnly = true;
            this.timingGrid.RowHeadersVisible = false;
            this.timingGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.timingGrid.Size = new System.Drawing.Size(420, 300);
            this.timingGrid.TabIndex = 0;
            // 
            // timingNameColumn
            // 
            this.timingNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.timingNameColumn.DataPropertyName = "Name";
            this.timingNameColumn.HeaderText = "服用タイミング名";
            this.timingNameColumn.Name = "timingNameColumn";
            this.timingNameColumn.ReadOnly = true;
            // 
            // timingFromColumn
            // 
            this.timingFromColumn.DataPropertyName = "From";
            this.timingFromColumn.DefaultCellStyle.Format = "hh\\:mm";
            this.timingFromColumn.HeaderText = "開始";
            this.timingFromColumn.Name = "timingFromColumn";
            this.timingFromColumn.ReadOnly = true;
            this.timingFromColumn.Width = 70;
            // 
            // timingToColumn
            // 
            this.timingToColumn.DataPropertyName = "To";
            this.timingToColumn.DefaultCellStyle.Format = "hh\\:mm";
            this.timingToColumn.HeaderText = "終了";
            this.timingToColumn.Name = "timingToColumn";
            this.timingToColumn.ReadOnly = true;
            this.timingToColumn.Width = 70;
            // 
            // timingBindingSource
            // 
            this.timingBindingSource.DataSource = typeof(TimingBindModel);
            this.timingBindingSource.CurrentChanged += new System.EventHandler(this.TimingBindingSource_CurrentChanged);
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(10, 339);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(37, 15);
            this.nameLabel.TabIndex = 1;
            this.nameLabel.Text = "名称";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(70, 336);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(360, 22);
            this.nameTextBox.TabIndex = 2;
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Location = new System.Drawing.Point(10, 377);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(52, 15);
            this.timeLabel.TabIndex = 3;
            this.timeLabel.Text = "時間帯";
            // 
            // fromDateTimePicker
            // 
            this.fromDateTimePicker.CustomFormat = "HH:mm";
            this.fromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fromDateTimePicker.Location = new System.Drawing.Point(70, 373);
            this.fromDateTimePicker.Name = "fromDateTimePicker";
            this.fromDateTimePicker.ShowUpDown = true;
            this.fromDateTimePicker.Size = new System.Drawing.Size(90, 22);
            this.fromDateTimePicker.TabIndex = 4;
            // 
            // timeSeparatorLabel
            // 
            this.timeSeparatorLabel.AutoSize = true;
            this.timeSeparatorLabel.Location = new System.Drawing.Point(166, 377);
            this.timeSeparatorLabel.Name = "timeSeparatorLabel";
            this.timeSeparatorLabel.Size = new System.Drawing.Size(22, 15);
            this.timeSeparatorLabel.TabIndex = 5;
            this.timeSeparatorLabel.Text = "～";
            // 
            // toDateTimePicker
            // 
            this.toDateTimePicker.CustomFormat = "HH:mm";
            this.toDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.toDateTimePicker.Location = new System.Drawing.Point(192, 373);
            this.toDateTimePicker.Name = "toDateTimePicker";
            this.toDateTimePicker.ShowUpDown = true;
            this.toDateTimePicker.Size = new System.Drawing.Size(90, 22);
            this.toDateTimePicker.TabIndex = 6;
            // 
            // NewButton
            // 
            this.NewButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
            this.NewButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NewButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.NewButton.FlatAppearance.BorderSize = 0;
            this.NewButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NewButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.NewButton.ForeColor = System.Drawing.Color.White;
            this.NewButton.Location = new System.Drawing.Point(10, 430);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(120, 42);
            this.NewButton.TabIndex = 7;
            this.NewButton.Text = "新規登録";
            this.NewButton.UseVisualStyleBackColor = true;
            this.NewButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // UpdateButton
            // 
            this.UpdateButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.UpdateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UpdateButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.UpdateButton.FlatAppearance.BorderSize = 0;
            this.UpdateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UpdateButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.UpdateButton.ForeColor = System.Drawing.Color.White;
            this.UpdateButton.Location = new System.Drawing.Point(136, 430);
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.Size = new System.Drawing.Size(120, 42);
            this.UpdateButton.TabIndex = 8;
            this.UpdateButton.Text = "更新";
            this.UpdateButton.UseVisualStyleBackColor = true;
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // RemoveButton
            // 
            this.RemoveButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Red;
            this.RemoveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RemoveButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.RemoveButton.FlatAppearance.BorderSize = 0;
            this.RemoveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RemoveButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.RemoveButton.ForeColor = System.Drawing.Color.White;
            this.RemoveButton.Location = new System.Drawing.Point(262, 430);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(120, 42);
            this.RemoveButton.TabIndex = 9;
            this.RemoveButton.Text = "削除";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // allocationGroupBox
            // 
            this.allocationGroupBox.Controls.Add(this.allocationGrid);
            this.allocationGroupBox.Controls.Add(this.SaveButton);
            this.allocationGroupBox.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.allocationGroupBox.Location = new System.Drawing.Point(460, 44);
            this.allocationGroupBox.Name = "allocationGroupBox";
            this.allocationGroupBox.Size = new System.Drawing.Size(528, 490);
            this.allocationGroupBox.TabIndex = 3;
            this.allocationGroupBox.TabStop = false;
            this.allocationGroupBox.Text = "服用時点への割当";
            // 
            // allocationGrid
            // 
            this.allocationGrid.AllowUserToAddRows = false;
            this.allocationGrid.AllowUserToDeleteRows = false;
            this.allocationGrid.AllowUserToResizeRows = false;
            this.allocationGrid.AutoGenerateColumns = false;
            this.allocationGrid.BackgroundColor = System.Drawing.Color.White;
            this.allocationGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.allocationGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.allocationTakingPointColumn,
            this.allocationFromColumn,
            this.allocationToColumn,
            this.allocationTimingColumn});
            this.allocationGrid.DataSource = this.allocationBindingSource;
            this.allocationGrid.Location = new System.Drawing.Point(10, 22);
            this.allocationGrid.MultiSelect = false;
            this.allocationGrid.Name = "allocationGrid";
            this.allocationGrid.RowHeadersVisible = false;
            this.allocationGrid.Size = new System.Drawing.Size(508, 400);
            this.allocationGrid.TabIndex = 0;
            this.allocationGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.AllocationGrid_CurrentCellDirtyStateChanged);
            this.allocationGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.AllocationGrid_DataError);
            // 
            // allocationTakingPointColumn
            // 
            this.allocationTakingPointColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.allocationTakingPointColumn.DataPropertyName = "TakingPointName";
            this.allocationTakingPointColumn.HeaderText = "服用時点";
            this.allocationTakingPointColumn.Name = "allocationTakingPointColumn";
            this.allocationTakingPointColumn.ReadOnly = true;
            // 
            // allocationFromColumn
            // 
            this.allocationFromColumn.DataPropertyName = "From";
            this.allocationFromColumn.DefaultCellStyle.Format = "hh\\:mm";
            this.allocationFromColumn.HeaderText = "開始";
            this.allocationFromColumn.Name = "allocationFromColumn";
            this.allocationFromColumn.ReadOnly = true;
            this.allocationFromColumn.Width = 60;
            // 
            // allocationToColumn
            // 
            this.allocationToColumn.DataPropertyName = "To";
            this.allocationToColumn.DefaultCellStyle.Format = "hh\\:mm";
            this.allocationToColumn.HeaderText = "終了";
            this.allocationToColumn.Name = "allocationToColumn";
            this.allocationToColumn.ReadOnly = true;
            this.allocationToColumn.Width = 60;
            // 
            // allocationTimingColumn
            // 
            this.allocationTimingColumn.DataPropertyName = "TimingName";
            this.allocationTimingColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.allocationTimingColumn.HeaderText = "服用タイミング";
            this.allocationTimingColumn.Name = "allocationTimingColumn";
            this.allocationTimingColumn.Width = 180;
            // 
            // allocationBindingSource
            // 
            this.allocationBindingSource.DataSource = typeof(AllocationBindModel);
            // 
            // SaveButton
            // 
            this.SaveButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.SaveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SaveButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.SaveButton.FlatAppearance.BorderSize = 0;
            this.SaveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.SaveButton.ForeColor = System.Drawing.Color.White;
            this.SaveButton.Location = new System.Drawing.Point(398, 430);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 42);
            this.SaveButton.TabIndex = 1;
            this.SaveButton.Text = "割当保存";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.CloseButton.ForeColor = System.Drawing.Color.Black;
            this.CloseButton.Location = new System.Drawing.Point(868, 546);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 4;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // TimingAllocationsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.allocationGroupBox);
            this.Controls.Add(this.timingGroupBox);
            this.Controls.Add(this.facilityTextBox);
            this.Controls.Add(this.facilityLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimingAllocationsForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "服用タイミング管理";
            this.Load += new System.EventHandler(this.TimingAllocationsForm_Load);
            this.Shown += new System.EventHandler(this.TimingAllocationsForm_Shown);
            this.timingGroupBox.ResumeLayout(false);
            this.timingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timingGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timingBindingSource)).EndInit();
            this.allocationGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.allocationGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allocationBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label facilityLabel;
        private System.Windows.Forms.TextBox facilityTextBox;
        private System.Windows.Forms.GroupBox timingGroupBox;
        private System.Windows.Forms.DataGridView timingGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn timingNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timingFromColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timingToColumn;
        private System.Windows.Forms.BindingSource timingBindingSource;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.DateTimePicker fromDateTimePicker;
        private System.Windows.Forms.Label timeSeparatorLabel;
        private System.Windows.Forms.DateTimePicker toDateTimePicker;
        private Common.ucCommandButton NewButton;
        private Common.ucCommandButton UpdateButton;
        private Common.ucCommandButton RemoveButton;
        private System.Windows.Forms.GroupBox allocationGroupBox;
        private System.Windows.Forms.DataGridView allocationGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn allocationTakingPointColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn allocationFromColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn allocationToColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn allocationTimingColumn;
        private System.Windows.Forms.BindingSource allocationBindingSource;
        private Common.ucCommandButton SaveButton;
        private Common.ucCommandButton CloseButton;
    }
}
