namespace DosingChecker.SubView
{
    partial class BlockRegisterPlanSettingsDialog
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
            this.modeLabel = new System.Windows.Forms.Label();
            this.modeComboBox = new System.Windows.Forms.ComboBox();
            this.dialogMessageCheckBox = new System.Windows.Forms.CheckBox();
            this.savePositionCheckBox = new System.Windows.Forms.CheckBox();
            this.SaveButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            this.SuspendLayout();
            // 
            // modeLabel
            // 
            this.modeLabel.AutoSize = true;
            this.modeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.modeLabel.Location = new System.Drawing.Point(20, 24);
            this.modeLabel.Name = "modeLabel";
            this.modeLabel.Size = new System.Drawing.Size(136, 16);
            this.modeLabel.TabIndex = 0;
            this.modeLabel.Text = "初期表示の登録モード";
            // 
            // modeComboBox
            // 
            this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeComboBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.modeComboBox.Location = new System.Drawing.Point(200, 20);
            this.modeComboBox.Name = "modeComboBox";
            this.modeComboBox.Size = new System.Drawing.Size(200, 24);
            this.modeComboBox.TabIndex = 1;
            // 
            // dialogMessageCheckBox
            // 
            this.dialogMessageCheckBox.AutoSize = true;
            this.dialogMessageCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.dialogMessageCheckBox.Location = new System.Drawing.Point(22, 64);
            this.dialogMessageCheckBox.Name = "dialogMessageCheckBox";
            this.dialogMessageCheckBox.Size = new System.Drawing.Size(300, 20);
            this.dialogMessageCheckBox.TabIndex = 2;
            this.dialogMessageCheckBox.Text = "警告・エラーをメッセージダイアログで表示する";
            this.dialogMessageCheckBox.UseVisualStyleBackColor = true;
            // 
            // savePositionCheckBox
            // 
            this.savePositionCheckBox.AutoSize = true;
            this.savePositionCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.savePositionCheckBox.Location = new System.Drawing.Point(22, 98);
            this.savePositionCheckBox.Name = "savePositionCheckBox";
            this.savePositionCheckBox.Size = new System.Drawing.Size(260, 20);
            this.savePositionCheckBox.TabIndex = 3;
            this.savePositionCheckBox.Text = "画面の表示位置を保存する";
            this.savePositionCheckBox.UseVisualStyleBackColor = true;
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
            this.SaveButton.Location = new System.Drawing.Point(154, 140);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 42);
            this.SaveButton.TabIndex = 4;
            this.SaveButton.Text = "保存";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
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
            this.CloseButton.Location = new System.Drawing.Point(280, 140);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 5;
            this.CloseButton.Text = "キャンセル";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // BlockRegisterPlanSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.savePositionCheckBox);
            this.Controls.Add(this.dialogMessageCheckBox);
            this.Controls.Add(this.modeComboBox);
            this.Controls.Add(this.modeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BlockRegisterPlanSettingsDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "予定一括登録 設定";
            this.Load += new System.EventHandler(this.BlockRegisterPlanSettingsDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.ComboBox modeComboBox;
        private System.Windows.Forms.CheckBox dialogMessageCheckBox;
        private System.Windows.Forms.CheckBox savePositionCheckBox;
        private Common.ucCommandButton SaveButton;
        private Common.ucCommandButton CloseButton;
    }
}
