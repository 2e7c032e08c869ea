namespace DosingChecker.SubView
{
    partial class TakeTimingCsvImportDialog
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
            this.pathLabel = new System.Windows.Forms.Label();
            this.csvPathTextBox = new System.Windows.Forms.TextBox();
            this.FilePathButton = new Common.ucCommandButton();
            this.noteLabel = new System.Windows.Forms.Label();
            this.ImportButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            this.SuspendLayout();
            // 
            // pathLabel
            // 
            this.pathLabel.AutoSize = true;
            this.pathLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.pathLabel.Location = new System.Drawing.Point(12, 26);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(82, 16);
            this.pathLabel.TabIndex = 0;
            this.pathLabel.Text = "CSVファイル";
            // 
            // csvPathTextBox
            // 
            this.csvPathTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.csvPathTextBox.Location = new System.Drawing.Point(110, 22);
            this.csvPathTextBox.Name = "csvPathTextBox";
            this.csvPathTextBox.Size = new System.Drawing.Size(400, 23);
            this.csvPathTextBox.TabIndex = 1;
            // 
            // FilePathButton
            // 
            this.FilePathButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            this.FilePathButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FilePathButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.FilePathButton.FlatAppearance.BorderSize = 0;
            this.FilePathButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FilePathButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.FilePathButton.ForeColor = System.Drawing.Color.Black;
            this.FilePathButton.Location = new System.Drawing.Point(516, 18);
            this.FilePathButton.Name = "FilePathButton";
            this.FilePathButton.Size = new System.Drawing.Size(80, 32);
            this.FilePathButton.TabIndex = 2;
            this.FilePathButton.Text = "参照";
            this.FilePathButton.UseVisualStyleBackColor = true;
            this.FilePathButton.Click += new System.EventHandler(this.FilePathButton_Click);
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = true;
            this.noteLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.noteLabel.Location = new System.Drawing.Point(110, 56);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(400, 12);
            this.noteLabel.TabIndex = 3;
            this.noteLabel.Text = "※服用時点CSV出力と同じ形式(Shift-JIS)のファイルを指定してください。";
            // 
            // ImportButton
            // 
            this.ImportButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.ImportButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ImportButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.ImportButton.FlatAppearance.BorderSize = 0;
            this.ImportButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImportButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.ImportButton.ForeColor = System.Drawing.Color.White;
            this.ImportButton.Location = new System.Drawing.Point(350, 90);
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Size = new System.Drawing.Size(120, 42);
            this.ImportButton.TabIndex = 4;
            this.ImportButton.Text = "取込";
            this.ImportButton.UseVisualStyleBackColor = true;
            this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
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
            this.CloseButton.Location = new System.Drawing.Point(476, 90);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 5;
            this.CloseButton.Text = "キャンセル";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // TakeTimingCsvImportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(610, 146);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ImportButton);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.FilePathButton);
            this.Controls.Add(this.csvPathTextBox);
            this.Controls.Add(this.pathLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TakeTimingCsvImportDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "服用時点CSV取込";
            this.Load += new System.EventHandler(this.TakeTimingCsvImportDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label pathLabel;
        private System.Windows.Forms.TextBox csvPathTextBox;
        private Common.ucCommandButton FilePathButton;
        private System.Windows.Forms.Label noteLabel;
        private Common.ucCommandButton ImportButton;
        private Common.ucCommandButton CloseButton;
    }
}
