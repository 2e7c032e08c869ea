namespace DosingChecker.SubView
{
    partial class TakeTimingCsvExportDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TakeTimingCsvExportDialog));
            this.facilityNameTextBox = new System.Windows.Forms.TextBox();
            this.facilityLabel = new System.Windows.Forms.Label();
            this.savePathLabel = new System.Windows.Forms.Label();
            this.savePathTextBox = new System.Windows.Forms.TextBox();
            this.SavePathButton = new Common.ucCommandButton();
            this.ExportButton = new Common.ucCommandButton();
            this.SuspendLayout();
            // 
            // facilityNameTextBox
            // 
            this.facilityNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.facilityNameTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.facilityNameTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.facilityNameTextBox.Location = new System.Drawing.Point(82, 12);
            this.facilityNameTextBox.Name = "facilityNameTextBox";
            this.facilityNameTextBox.ReadOnly = true;
            this.facilityNameTextBox.Size = new System.Drawing.Size(705, 23);
            this.facilityNameTextBox.TabIndex = 22;
            this.facilityNameTextBox.TabStop = false;
            // 
            // facilityLabel
            // 
            this.facilityLabel.AutoSize = true;
            this.facilityLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.facilityLabel.Location = new System.Drawing.Point(12, 15);
            this.facilityLabel.Name = "facilityLabel";
            this.facilityLabel.Size = new System.Drawing.Size(64, 16);
            this.facilityLabel.TabIndex = 21;
            this.facilityLabel.Text = "施設名：";
            // 
            // savePathLabel
            // 
            this.savePathLabel.AutoSize = true;
            this.savePathLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.savePathLabel.Location = new System.Drawing.Point(12, 67);
            this.savePathLabel.Name = "savePathLabel";
            this.savePathLabel.Size = new System.Drawing.Size(64, 16);
            this.savePathLabel.TabIndex = 23;
            this.savePathLabel.Text = "保存先：";
            // 
            // savePathTextBox
            // 
            this.savePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.savePathTextBox.BackColor = System.Drawing.Color.White;
            this.savePathTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.savePathTextBox.Location = new System.Drawing.Point(82, 64);
            this.savePathTextBox.Name = "savePathTextBox";
            this.savePathTextBox.ReadOnly = true;
            this.savePathTextBox.Size = new System.Drawing.Size(589, 23);
            this.savePathTextBox.TabIndex = 24;
            // 
            // SavePathButton
            // 
            this.SavePathButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SavePathButton.ActiveBackgroundImage")));
            this.SavePathButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SavePathButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.SavePathButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SavePathButton.BackgroundImage")));
            this.SavePathButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SavePathButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.SavePathButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SavePathButton.DefaultBackgroundImage")));
            this.SavePathButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SavePathButton.DisabledBackgroundImage")));
            this.SavePathButton.FlatAppearance.BorderSize = 0;
            this.SavePathButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SavePathButton.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SavePathButton.ForeColor = System.Drawing.Color.Black;
            this.SavePathButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SavePathButton.HoverBackgtroundImage")));
            this.SavePathButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SavePathButton.ImagePerSize = 0.5F;
            this.SavePathButton.Location = new System.Drawing.Point(677, 60);
            this.SavePathButton.Name = "SavePathButton";
            this.SavePathButton.Size = new System.Drawing.Size(110, 32);
            this.SavePathButton.TabIndex = 25;
            this.SavePathButton.Text = "参照";
            this.SavePathButton.UseVisualStyleBackColor = true;
            this.SavePathButton.Click += new System.EventHandler(this.SavePathButton_Click);
            // 
            // ExportButton
            // 
            this.ExportButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ExportButton.ActiveBackgroundImage")));
            this.ExportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExportButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Red;
            this.ExportButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ExportButton.BackgroundImage")));
            this.ExportButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ExportButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.ExportButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ExportButton.DefaultBackgroundImage")));
            this.ExportButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ExportButton.DisabledBackgroundImage")));
            this.ExportButton.FlatAppearance.BorderSize = 0;
            this.ExportButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExportButton.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ExportButton.ForeColor = System.Drawing.Color.White;
            this.ExportButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ExportButton.HoverBackgtroundImage")));
            this.ExportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ExportButton.ImagePerSize = 0.5F;
            this.ExportButton.Location = new System.Drawing.Point(341, 126);
            this.ExportButton.Name = "ExportButton";
            this.ExportButton.Size = new System.Drawing.Size(120, 42);
            this.ExportButton.TabIndex = 26;
            this.ExportButton.Text = "出力";
            this.ExportButton.UseVisualStyleBackColor = true;
            this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // TakeTimingCsvExportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(799, 200);
            this.Controls.Add(this.ExportButton);
            this.Controls.Add(this.SavePathButton);
            this.Controls.Add(this.savePathTextBox);
            this.Controls.Add(this.savePathLabel);
            this.Controls.Add(this.facilityNameTextBox);
            this.Controls.Add(this.facilityLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TakeTimingCsvExportDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "服用時点CSV出力画面";
            this.Load += new System.EventHandler(this.TakeTimingCsvExportDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox facilityNameTextBox;
        private System.Windows.Forms.Label facilityLabel;
        private System.Windows.Forms.Label savePathLabel;
        private System.Windows.Forms.TextBox savePathTextBox;
        private Common.ucCommandButton SavePathButton;
        private Common.ucCommandButton ExportButton;
    }
}
