namespace DosingChecker.SubView
{
    partial class HospitalizationSettingsDialog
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
            this.residentNameLabel = new System.Windows.Forms.Label();
            this.fromLabel = new System.Windows.Forms.Label();
            this.fromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toLabel = new System.Windows.Forms.Label();
            this.toDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toNoteLabel = new System.Windows.Forms.Label();
            this.SaveButton = new Common.ucCommandButton();
            this.RemoveButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            this.SuspendLayout();
            // 
            // residentNameLabel
            // 
            this.residentNameLabel.AutoSize = true;
            this.residentNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            this.residentNameLabel.Location = new System.Drawing.Point(20, 20);
            this.residentNameLabel.Name = "residentNameLabel";
            this.residentNameLabel.Size = new System.Drawing.Size(60, 19);
            this.residentNameLabel.TabIndex = 0;
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.fromLabel.Location = new System.Drawing.Point(20, 68);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(56, 16);
            this.fromLabel.TabIndex = 1;
            this.fromLabel.Text = "入院日";
            // 
            // fromDateTimePicker
            // 
            this.fromDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            this.fromDateTimePicker.Location = new System.Drawing.Point(100, 62);
            this.fromDateTimePicker.Name = "fromDateTimePicker";
            this.fromDateTimePicker.Size = new System.Drawing.Size(220, 26);
            this.fromDateTimePicker.TabIndex = 2;
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.toLabel.Location = new System.Drawing.Point(20, 112);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(56, 16);
            this.toLabel.TabIndex = 3;
            this.toLabel.Text = "退院日";
            // 
            // toDateTimePicker
            // 
            this.toDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 14F);
            this.toDateTimePicker.Location = new System.Drawing.Point(100, 106);
            this.toDateTimePicker.Name = "toDateTimePicker";
            this.toDateTimePicker.ShowCheckBox = true;
            this.toDateTimePicker.Size = new System.Drawing.Size(220, 26);
            this.toDateTimePicker.TabIndex = 4;
            // 
            // toNoteLabel
            // 
            this.toNoteLabel.AutoSize = true;
            this.toNoteLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.toNoteLabel.Location = new System.Drawing.Point(330, 114);
            this.toNoteLabel.Name = "toNoteLabel";
            this.toNoteLabel.Size = new System.Drawing.Size(150, 12);
            this.toNoteLabel.TabIndex = 5;
            this.toNoteLabel.Text = "※チェックなしは退院日未定";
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
            this.SaveButton.Location = new System.Drawing.Point(20, 160);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 42);
            this.SaveButton.TabIndex = 6;
            this.SaveButton.Text = "保存";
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
            this.RemoveButton.Location = new System.Drawing.Point(146, 160);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(120, 42);
            this.RemoveButton.TabIndex = 7;
            this.RemoveButton.Text = "削除";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.CloseButton.ForeColor = System.Drawing.Color.Black;
            this.CloseButton.Location = new System.Drawing.Point(360, 160);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 8;
            this.CloseButton.Text = "キャンセル";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // HospitalizationSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(500, 220);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.toNoteLabel);
            this.Controls.Add(this.toDateTimePicker);
            this.Controls.Add(this.toLabel);
            this.Controls.Add(this.fromDateTimePicker);
            this.Controls.Add(this.fromLabel);
            this.Controls.Add(this.residentNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HospitalizationSettingsDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "入院期間設定";
            this.Load += new System.EventHandler(this.HospitalizationSettingsDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label residentNameLabel;
        private System.Windows.Forms.Label fromLabel;
        private System.Windows.Forms.DateTimePicker fromDateTimePicker;
        private System.Windows.Forms.Label toLabel;
        private System.Windows.Forms.DateTimePicker toDateTimePicker;
        private System.Windows.Forms.Label toNoteLabel;
        private Common.ucCommandButton SaveButton;
        private Common.ucCommandButton RemoveButton;
        private Common.ucCommandButton CloseButton;
    }
}
