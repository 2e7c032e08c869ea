namespace DosingChecker.SubView
{
    partial class TakingPointAllocationV2CodeModifiedDialog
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
            this.machineCodeTitleLabel = new System.Windows.Forms.Label();
            this.machineCodeTextBox = new System.Windows.Forms.TextBox();
            this.beforeCodeLabel = new System.Windows.Forms.Label();
            this.beforeCodeTextBox = new System.Windows.Forms.TextBox();
            this.codeLabel = new System.Windows.Forms.Label();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.aliasNameLabel = new System.Windows.Forms.Label();
            this.aliasNameTextBox = new System.Windows.Forms.TextBox();
            this.SaveButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            this.SuspendLayout();
            // 
            // machineCodeTitleLabel
            // 
            this.machineCodeTitleLabel.AutoSize = true;
            this.machineCodeTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.machineCodeTitleLabel.Location = new System.Drawing.Point(20, 24);
            this.machineCodeTitleLabel.Name = "machineCodeTitleLabel";
            this.machineCodeTitleLabel.TabIndex = 0;
            this.machineCodeTitleLabel.Text = "分包機";
            // 
            // machineCodeTextBox
            // 
            this.machineCodeTextBox.ReadOnly = true;
            this.machineCodeTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.machineCodeTextBox.Location = new System.Drawing.Point(150, 20);
            this.machineCodeTextBox.Name = "machineCodeTextBox";
            this.machineCodeTextBox.Size = new System.Drawing.Size(290, 23);
            this.machineCodeTextBox.TabIndex = 1;
            // 
            // beforeCodeLabel
            // 
            this.beforeCodeLabel.AutoSize = true;
            this.beforeCodeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.beforeCodeLabel.Location = new System.Drawing.Point(20, 62);
            this.beforeCodeLabel.Name = "beforeCodeLabel";
            this.beforeCodeLabel.TabIndex = 2;
            this.beforeCodeLabel.Text = "変更前コード";
            // 
            // beforeCodeTextBox
            // 
            this.beforeCodeTextBox.ReadOnly = true;
            this.beforeCodeTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.beforeCodeTextBox.Location = new System.Drawing.Point(150, 58);
            this.beforeCodeTextBox.Name = "beforeCodeTextBox";
            this.beforeCodeTextBox.Size = new System.Drawing.Size(290, 23);
            this.beforeCodeTextBox.TabIndex = 3;
            // 
            // codeLabel
            // 
            this.codeLabel.AutoSize = true;
            this.codeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.codeLabel.Location = new System.Drawing.Point(20, 100);
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.TabIndex = 4;
            this.codeLabel.Text = "服用時点コード";
            // 
            // codeTextBox
            // 
            this.codeTextBox.ReadOnly = false;
            this.codeTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.codeTextBox.Location = new System.Drawing.Point(150, 96);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(290, 23);
            this.codeTextBox.TabIndex = 5;
            this.codeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CodeTextBox_KeyPress);
            this.codeTextBox.TextChanged += new System.EventHandler(this.CodeTextBox_TextChanged);
            // 
            // aliasNameLabel
            // 
            this.aliasNameLabel.AutoSize = true;
            this.aliasNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.aliasNameLabel.Location = new System.Drawing.Point(20, 138);
            this.aliasNameLabel.Name = "aliasNameLabel";
            this.aliasNameLabel.TabIndex = 6;
            this.aliasNameLabel.Text = "服用時点別名";
            // 
            // aliasNameTextBox
            // 
            this.aliasNameTextBox.ReadOnly = false;
            this.aliasNameTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.aliasNameTextBox.Location = new System.Drawing.Point(150, 134);
            this.aliasNameTextBox.Name = "aliasNameTextBox";
            this.aliasNameTextBox.Size = new System.Drawing.Size(290, 23);
            this.aliasNameTextBox.TabIndex = 7;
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
            this.CloseButton.TabIndex = 8;
            this.CloseButton.Text = "キャンセル";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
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
            this.SaveButton.Location = new System.Drawing.Point(194, 188);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 42);
            this.SaveButton.TabIndex = 9;
            this.SaveButton.Text = "保存";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // TakingPointAllocationV2CodeModifiedDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(460, 242);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.aliasNameTextBox);
            this.Controls.Add(this.aliasNameLabel);
            this.Controls.Add(this.codeTextBox);
            this.Controls.Add(this.codeLabel);
            this.Controls.Add(this.beforeCodeTextBox);
            this.Controls.Add(this.beforeCodeLabel);
            this.Controls.Add(this.machineCodeTextBox);
            this.Controls.Add(this.machineCodeTitleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TakingPointAllocationV2CodeModifiedDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "服用時点コード変更";
            this.Load += new System.EventHandler(this.TakingPointAllocationV2CodeModifiedDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label machineCodeTitleLabel;
        private System.Windows.Forms.TextBox machineCodeTextBox;
        private System.Windows.Forms.Label beforeCodeLabel;
        private System.Windows.Forms.TextBox beforeCodeTextBox;
        private System.Windows.Forms.Label codeLabel;
        private System.Windows.Forms.TextBox codeTextBox;
        private System.Windows.Forms.Label aliasNameLabel;
        private System.Windows.Forms.TextBox aliasNameTextBox;
        private Common.ucCommandButton SaveButton;
        private Common.ucCommandButton CloseButton;
    }
}
