namespace DosingChecker.SubView.Proofit
{
    partial class ProofitTimingSelectTimeSettingKindDialog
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
            this.messageLabel = new System.Windows.Forms.Label();
            this.timeSetRadioButton = new System.Windows.Forms.RadioButton();
            this.intervalSetRadioButton = new System.Windows.Forms.RadioButton();
            this.OkButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.messageLabel.Location = new System.Drawing.Point(20, 20);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(300, 16);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "服用時点の時間設定種別を選択してください。";
            // 
            // timeSetRadioButton
            // 
            this.timeSetRadioButton.AutoSize = true;
            this.timeSetRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.timeSetRadioButton.Location = new System.Drawing.Point(40, 56);
            this.timeSetRadioButton.Name = "timeSetRadioButton";
            this.timeSetRadioButton.Size = new System.Drawing.Size(90, 20);
            this.timeSetRadioButton.TabIndex = 1;
            this.timeSetRadioButton.TabStop = true;
            this.timeSetRadioButton.Text = "時間指定";
            this.timeSetRadioButton.UseVisualStyleBackColor = true;
            // 
            // intervalSetRadioButton
            // 
            this.intervalSetRadioButton.AutoSize = true;
            this.intervalSetRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.intervalSetRadioButton.Location = new System.Drawing.Point(180, 56);
            this.intervalSetRadioButton.Name = "intervalSetRadioButton";
            this.intervalSetRadioButton.Size = new System.Drawing.Size(90, 20);
            this.intervalSetRadioButton.TabIndex = 2;
            this.intervalSetRadioButton.Text = "間隔指定";
            this.intervalSetRadioButton.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.OkButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OkButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.OkButton.FlatAppearance.BorderSize = 0;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.OkButton.ForeColor = System.Drawing.Color.White;
            this.OkButton.Location = new System.Drawing.Point(74, 100);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(120, 42);
            this.OkButton.TabIndex = 3;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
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
            this.CloseButton.Location = new System.Drawing.Point(200, 100);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 4;
            this.CloseButton.Text = "キャンセル";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // ProofitTimingSelectTimeSettingKindDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(340, 160);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.intervalSetRadioButton);
            this.Controls.Add(this.timeSetRadioButton);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProofitTimingSelectTimeSettingKindDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "時間設定種別の選択";
            this.Load += new System.EventHandler(this.ProofitTimingSelectTimeSettingKindDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.RadioButton timeSetRadioButton;
        private System.Windows.Forms.RadioButton intervalSetRadioButton;
        private Common.ucCommandButton OkButton;
        private Common.ucCommandButton CloseButton;
    }
}
