namespace DosingChecker.SubView.AutoPlan
{
    partial class AutoPlanToTakeTimingSettingDialog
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
            this.residentLabel = new System.Windows.Forms.Label();
            this.residentTextBox = new System.Windows.Forms.TextBox();
            this.takeTimingLabel = new System.Windows.Forms.Label();
            this.takeTimingTextBox = new System.Windows.Forms.TextBox();
            this.pharmacyLabel = new System.Windows.Forms.Label();
            this.pharmacyTextBox = new System.Windows.Forms.TextBox();
            this.inputPanel = new System.Windows.Forms.Panel();
            this.isRunningCheckBox = new System.Windows.Forms.CheckBox();
            this.periodLabel = new System.Windows.Forms.Label();
            this.fromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.periodSeparatorLabel = new System.Windows.Forms.Label();
            this.toDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.quantityLabel = new System.Windows.Forms.Label();
            this.quantityNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.planIntervalConditionControl = new DosingChecker.Controls.AutoPlan.PlanIntervalConditionControl();
            this.memoLabel = new System.Windows.Forms.Label();
            this.memoTextBox = new System.Windows.Forms.TextBox();
            this.SaveButton = new Common.ucCommandButton();
            this.RemoveButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            this.inputPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quantityNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // residentLabel
            // 
            this.residentLabel.AutoSize = true;
            this.residentLabel.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.residentLabel.Location = new System.Drawing.Point(12, 15);
            this.residentLabel.Name = "residentLabel";
            this.residentLabel.Size = new System.Drawing.Size(52, 15);
            this.residentLabel.TabIndex = 0;
            this.residentLabel.Text = "入居者";
            // 
            // residentTextBox
            // 
            this.residentTextBox.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.residentTextBox.Location = new System.Drawing.Point(80, 12);
            this.residentTextBox.Name = "residentTextBox";
            this.residentTextBox.ReadOnly = true;
            this.residentTextBox.Size = new System.Drawing.Size(240, 22);
            this.residentTextBox.TabIndex = 1;
            // 
            // takeTimingLabel
            // 
            this.takeTimingLabel.AutoSize = true;
            this.takeTimingLabel.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.takeTimingLabel.Location = new System.Drawing.Point(340, 15);
            this.takeTimingLabel.Name = "takeTimingLabel";
            this.takeTimingLabel.Size = new System.Drawing.Size(67, 15);
            this.takeTimingLabel.TabIndex = 2;
            this.takeTimingLabel.Text = "服用時点";
            // 
            // takeTimingTextBox
            // 
            this.takeTimingTextBox.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.takeTimingTextBox.Location = new System.Drawing.Point(420, 12);
            this.takeTimingTextBox.Name = "takeTimingTextBox";
            this.takeTimingTextBox.ReadOnly = true;
            this.takeTimingTextBox.Size = new System.Drawing.Size(180, 22);
            this.takeTimingTextBox.TabIndex = 3;
            // 
            // pharmacyLabel
            // 
            this.pharmacyLabel.AutoSize = true;
            this.pharmacyLabel.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.pharmacyLabel.Location = new System.Drawing.Point(620, 15);
            this.pharmacyLabel.Name = "pharmacyLabel";
            this.pharmacyLabel.Size = new System.Drawing.Size(37, 15);
            this.pharmacyLabel.TabIndex = 4;
            this.pharmacyLabel.Text = "薬局";
            // 
            // pharmacyTextBox
            // 
            this.pharmacyTextBox.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.pharmacyTextBox.Location = new System.Drawing.Point(670, 12);
            this.pharmacyTextBox.Name = "pharmacyTextBox";
            this.pharmacyTextBox.ReadOnly = true;
            this.pharmacyTextBox.Size = new System.Drawing.Size(193, 22);
            this.pharmacyTextBox.TabIndex = 5;
            // 
            // inputPanel
            // 
            this.inputPanel.Controls.Add(this.isRunningCheckBox);
            this.inputPanel.Controls.Add(this.periodLabel);
            this.inputPanel.Controls.Add(this.fromDateTimePicker);
            this.inputPanel.Controls.Add(this.periodSeparatorLabel);
            this.inputPanel.Controls.Add(this.toDateTimePicker);
            this.inputPanel.Controls.Add(this.quantityLabel);
            this.inputPanel.Controls.Add(this.quantityNumericUpDown);
            this.inputPanel.Controls.Add(this.planIntervalConditionControl);
            this.inputPanel.Controls.Add(this.memoLabel);
            this.inputPanel.Controls.Add(this.memoTextBox);
            this.inputPanel.Location = new System.Drawing.Point(0, 44);
            this.inputPanel.Name = "inputPanel";
            this.inputPanel.Size = new System.Drawing.Size(875, 580);
            this.inputPanel.TabIndex = 6;
            // 
            // isRunningCheckBox
            // 
            this.isRunningCheckBox.AutoSize = true;
            this.isRunningCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.isRunningCheckBox.Location = new System.Drawing.Point(14, 8);
            this.isRunningCheckBox.Name = "isRunningCheckBox";
            this.isRunningCheckBox.Size = new System.Drawing.Size(200, 19);
            this.isRunningCheckBox.TabIndex = 0;
            this.isRunningCheckBox.Text = "自動一括登録を実行する";
            this.isRunningCheckBox.UseVisualStyleBackColor = true;
            // 
            // periodLabel
            // 
            this.periodLabel.AutoSize = true;
            this.periodLabel.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.periodLabel.Location = new System.Drawing.Point(12, 45);
            this.periodLabel.Name = "periodLabel";
            this.periodLabel.Size = new System.Drawing.Size(67, 15);
            this.periodLabel.TabIndex = 1;
            this.periodLabel.Text = "対象期間";
            // 
            // fromDateTimePicker
            // 
            this.fromDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.fromDateTimePicker.Location = new System.Drawing.Point(90, 41);
            this.fromDateTimePicker.Name = "fromDateTimePicker";
            this.fromDateTimePicker.Size = new System.Drawing.Size(160, 22);
            this.fromDateTimePicker.TabIndex = 2;
            // 
            // periodSeparatorLabel
            // 
            this.periodSeparatorLabel.AutoSize = true;
            this.periodSeparatorLabel.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.periodSeparatorLabel.Location = new System.Drawing.Point(256, 45);
            this.periodSeparatorLabel.Name = "periodSeparatorLabel";
            this.periodSeparatorLabel.Size = new System.Drawing.Size(22, 15);
            this.periodSeparatorLabel.TabIndex = 3;
            this.periodSeparatorLabel.Text = "～";
            // 
            // toDateTimePicker
            // 
            this.toDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.toDateTimePicker.Location = new System.Drawing.Point(282, 41);
            this.toDateTimePicker.Name = "toDateTimePicker";
            this.toDateTimePicker.ShowCheckBox = true;
            this.toDateTimePicker.Size = new System.Drawing.Size(180, 22);
            this.toDateTimePicker.TabIndex = 4;
            // 
            // quantityLabel
            // 
            this.quantityLabel.AutoSize = true;
            this.quantityLabel.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.quantityLabel.Location = new System.Drawing.Point(490, 45);
            this.quantityLabel.Name = "quantityLabel";
            this.quantityLabel.Size = new System.Drawing.Size(72, 15);
            this.quantityLabel.TabIndex = 5;
            this.quantityLabel.Text = "日数/回数";
            // 
            // quantityNumericUpDown
            // 
            this.quantityNumericUpDown.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.quantityNumericUpDown.Location = new System.Drawing.Point(570, 41);
            this.quantityNumericUpDown.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.quantityNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.quantityNumericUpDown.Name = "quantityNumericUpDown";
            this.quantityNumericUpDown.Size = new System.Drawing.Size(80, 22);
            this.quantityNumericUpDown.TabIndex = 6;
            this.quantityNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // planIntervalConditionControl
            // 
            this.planIntervalConditionControl.Location = new System.Drawing.Point(12, 76);
            this.planIntervalConditionControl.Name = "planIntervalConditionControl";
            this.planIntervalConditionControl.Size = new System.Drawing.Size(851, 437);
            this.planIntervalConditionControl.TabIndex = 7;
            // 
            // memoLabel
            // 
            this.memoLabel.AutoSize = true;
            this.memoLabel.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.memoLabel.Location = new System.Drawing.Point(12, 527);
            this.memoLabel.Name = "memoLabel";
            this.memoLabel.Size = new System.Drawing.Size(37, 15);
            this.memoLabel.TabIndex = 8;
            this.memoLabel.Text = "メモ";
            // 
            // memoTextBox
            // 
            this.memoTextBox.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.memoTextBox.Location = new System.Drawing.Point(90, 524);
            this.memoTextBox.Name = "memoTextBox";
            this.memoTextBox.Size = new System.Drawing.Size(773, 22);
            this.memoTextBox.TabIndex = 9;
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
            this.SaveButton.Location = new System.Drawing.Point(491, 634);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 42);
            this.SaveButton.TabIndex = 7;
            this.SaveButton.Text = "登録";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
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
            this.RemoveButton.Location = new System.Drawing.Point(617, 634);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(120, 42);
            this.RemoveButton.TabIndex = 8;
            this.RemoveButton.Text = "削除";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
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
            this.CloseButton.Location = new System.Drawing.Point(743, 634);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 9;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // AutoPlanToTakeTimingSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(875, 688);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.inputPanel);
            this.Controls.Add(this.pharmacyTextBox);
            this.Controls.Add(this.pharmacyLabel);
            this.Controls.Add(this.takeTimingTextBox);
            this.Controls.Add(this.takeTimingLabel);
            this.Controls.Add(this.residentTextBox);
            this.Controls.Add(this.residentLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoPlanToTakeTimingSettingDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自動一括登録設定";
            this.Load += new System.EventHandler(this.AutoPlanToTakeTimingSettingDialog_Load);
            this.Shown += new System.EventHandler(this.AutoPlanToTakeTimingSettingDialog_Shown);
            this.inputPanel.ResumeLayout(false);
            this.inputPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quantityNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label residentLabel;
        private System.Windows.Forms.TextBox residentTextBox;
        private System.Windows.Forms.Label takeTimingLabel;
        private System.Windows.Forms.TextBox takeTimingTextBox;
        private System.Windows.Forms.Label pharmacyLabel;
        private System.Windows.Forms.TextBox pharmacyTextBox;
        private System.Windows.Forms.Panel inputPanel;
        private System.Windows.Forms.CheckBox isRunningCheckBox;
        private System.Windows.Forms.Label periodLabel;
        private System.Windows.Forms.DateTimePicker fromDateTimePicker;
        private System.Windows.Forms.Label periodSeparatorLabel;
        private System.Windows.Forms.DateTimePicker toDateTimePicker;
        private System.Windows.Forms.Label quantityLabel;
        private System.Windows.Forms.NumericUpDown quantityNumericUpDown;
        private DosingChecker.Controls.AutoPlan.PlanIntervalConditionControl planIntervalConditionControl;
        private System.Windows.Forms.Label memoLabel;
        private System.Windows.Forms.TextBox memoTextBox;
        private Common.ucCommandButton SaveButton;
        private Common.ucCommandButton RemoveButton;
        private Common.ucCommandButton CloseButton;
    }
}
