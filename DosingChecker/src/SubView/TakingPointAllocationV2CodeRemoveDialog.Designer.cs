namespace DosingChecker.SubView
{
    partial class TakingPointAllocationV2CodeRemoveDialog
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
            this.takingPointLabel = new System.Windows.Forms.Label();
            this.takingPointTextBox = new System.Windows.Forms.TextBox();
            this.machineCodeTitleLabel = new System.Windows.Forms.Label();
            this.machineCodeTextBox = new System.Windows.Forms.TextBox();
            this.codeLabel = new System.Windows.Forms.Label();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.RemoveButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Text = "次の服用時点コードの割当を解除します。";
            this.messageLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.messageLabel.Location = new System.Drawing.Point(20, 20);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(420, 23);
            this.messageLabel.TabIndex = 0;
            // 
            // takingPointLabel
            // 
            this.takingPointLabel.AutoSize = true;
            this.takingPointLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.takingPointLabel.Location = new System.Drawing.Point(20, 62);
            this.takingPointLabel.Name = "takingPointLabel";
            this.takingPointLabel.TabIndex = 1;
            this.takingPointLabel.Text = "服用時点";
            // 
            // takingPointTextBox
            // 
            this.takingPointTextBox.ReadOnly = true;
            this.takingPointTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.takingPointTextBox.Location = new System.Drawing.Point(150, 58);
            this.takingPointTextBox.Name = "takingPointTextBox";
            this.takingPointTextBox.Size = new System.Drawing.Size(290, 23);
            this.takingPointTextBox.TabIndex = 2;
            // 
            // machineCodeTitleLabel
            // 
            this.machineCodeTitleLabel.AutoSize = true;
            this.machineCodeTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.machineCodeTitleLabel.Location = new System.Drawing.Point(20, 100);
            this.machineCodeTitleLabel.Name = "machineCodeTitleLabel";
            this.machineCodeTitleLabel.TabIndex = 3;
            this.machineCodeTitleLabel.Text = "分包機";
            // 
            // machineCodeTextBox
            // 
            this.machineCodeTextBox.ReadOnly = true;
            this.machineCodeTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.machineCodeTextBox.Location = new System.Drawing.Point(150, 96);
            this.machineCodeTextBox.Name = "machineCodeTextBox";
            this.machineCodeTextBox.Size = new System.Drawing.Size(290, 23);
            this.machineCodeTextBox.TabIndex = 4;
            // 
            // codeLabel
            // 
            this.codeLabel.AutoSize = true;
            this.codeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.codeLabel.Location = new System.Drawing.Point(20, 138);
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.TabIndex = 5;
            this.codeLabel.Text = "服用時点コード";
            // 
            // codeTextBox
            // 
            this.codeTextBox.ReadOnly = true;
            this.codeTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.codeTextBox.Location = new System.Drawing.Point(150, 134);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(290, 23);
            this.codeTextBox.TabIndex = 6;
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
            this.CloseButton.Location = new System.Drawing.Point(320, 188);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 7;
            this.CloseButton.Text = "キャンセル";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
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
            this.RemoveButton.Location = new System.Drawing.Point(194, 188);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(120, 42);
            this.RemoveButton.TabIndex = 8;
            this.RemoveButton.Text = "削除";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // TakingPointAllocationV2CodeRemoveDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(460, 242);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.codeTextBox);
            this.Controls.Add(this.codeLabel);
            this.Controls.Add(this.machineCodeTextBox);
            this.Controls.Add(this.machineCodeTitleLabel);
            this.Controls.Add(this.takingPointTextBox);
            this.Controls.Add(this.takingPointLabel);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TakingPointAllocationV2CodeRemoveDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "服用時点コード削除";
            this.Load += new System.EventHandler(this.TakingPointAllocationV2CodeRemoveDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Label takingPointLabel;
        private System.Windows.Forms.TextBox takingPointTextBox;
        private System.Windows.Forms.Label machineCodeTitleLabel;
        private System.Windows.Forms.TextBox machineCodeTextBox;
        private System.Windows.Forms.Label codeLabel;
        private System.Windows.Forms.TextBox codeTextBox;
        private Common.ucCommandButton RemoveButton;
        private Common.ucCommandButton CloseButton;
    }
}
