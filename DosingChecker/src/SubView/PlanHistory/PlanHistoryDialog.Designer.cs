namespace DosingChecker.SubView.PlanHistory
{
    partial class PlanHistoryDialog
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlanHistoryDialog));
            this.tab = new System.Windows.Forms.TabControl();
            this.planByFacilityTabPage = new System.Windows.Forms.TabPage();
            this.planByFacilityControl1 = new DosingChecker.SubView.PlanHistory.PlanByFacilityControl();
            this.planRegisteredHistoryTabPage = new System.Windows.Forms.TabPage();
            this.planRegisteredHistoryControl1 = new DosingChecker.SubView.PlanHistory.PlanRegisteredHistoryControl();
            this.CloseButton = new Common.ucCommandButton();
            this.encodingComboBox = new Common.EncodingComboBox();
            this.CsvButton = new Common.ucCommandButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tab.SuspendLayout();
            this.planByFacilityTabPage.SuspendLayout();
            this.planRegisteredHistoryTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab
            // 
            this.tab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab.Controls.Add(this.planByFacilityTabPage);
            this.tab.Controls.Add(this.planRegisteredHistoryTabPage);
            this.tab.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tab.Location = new System.Drawing.Point(3, 4);
            this.tab.Margin = new System.Windows.Forms.Padding(1);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(1174, 658);
            this.tab.TabIndex = 0;
            // 
            // planByFacilityTabPage
            // 
            this.planByFacilityTabPage.Controls.Add(this.planByFacilityControl1);
            this.planByFacilityTabPage.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.planByFacilityTabPage.Location = new System.Drawing.Point(4, 29);
            this.planByFacilityTabPage.Name = "planByFacilityTabPage";
            this.planByFacilityTabPage.Size = new System.Drawing.Size(1166, 625);
            this.planByFacilityTabPage.TabIndex = 0;
            this.planByFacilityTabPage.Text = "予定登録情報一覧";
            this.planByFacilityTabPage.UseVisualStyleBackColor = true;
            // 
            // planByFacilityControl1
            // 
            this.planByFacilityControl1.BackColor = System.Drawing.Color.Transparent;
            this.planByFacilityControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.planByFacilityControl1.Location = new System.Drawing.Point(0, 0);
            this.planByFacilityControl1.Margin = new System.Windows.Forms.Padding(0);
            this.planByFacilityControl1.Name = "planByFacilityControl1";
            this.planByFacilityControl1.Size = new System.Drawing.Size(1166, 625);
            this.planByFacilityControl1.TabIndex = 0;
            // 
            // planRegisteredHistoryTabPage
            // 
            this.planRegisteredHistoryTabPage.Controls.Add(this.planRegisteredHistoryControl1);
            this.planRegisteredHistoryTabPage.Location = new System.Drawing.Point(4, 29);
            this.planRegisteredHistoryTabPage.Name = "planRegisteredHistoryTabPage";
            this.planRegisteredHistoryTabPage.Size = new System.Drawing.Size(1166, 625);
            this.planRegisteredHistoryTabPage.TabIndex = 1;
            this.planRegisteredHistoryTabPage.Text = "予定登録履歴一覧";
            this.planRegisteredHistoryTabPage.UseVisualStyleBackColor = true;
            // 
            // planRegisteredHistoryControl1
            // 
            this.planRegisteredHistoryControl1.BackColor = System.Drawing.Color.Transparent;
            this.planRegisteredHistoryControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.planRegisteredHistoryControl1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.planRegisteredHistoryControl1.Location = new System.Drawing.Point(0, 0);
            this.planRegisteredHistoryControl1.Margin = new System.Windows.Forms.Padding(0);
            this.planRegisteredHistoryControl1.Name = "planRegisteredHistoryControl1";
            this.planRegisteredHistoryControl1.Size = new System.Drawing.Size(1166, 625);
            this.planRegisteredHistoryControl1.TabIndex = 1;
            // 
            // CloseButton
            // 
            this.CloseButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.ActiveBackgroundImage")));
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.CloseButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CloseButton.BackgroundImage")));
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CloseButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.DefaultBackgroundImage")));
            this.CloseButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.DisabledBackgroundImage")));
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CloseButton.ForeColor = System.Drawing.Color.Black;
            this.CloseButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.HoverBackgtroundImage")));
            this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CloseButton.ImagePerSize = 0.5F;
            this.CloseButton.Location = new System.Drawing.Point(1053, 673);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 12;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // encodingComboBox
            // 
            this.encodingComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.encodingComboBox.CurrentEncoding = ((System.Text.Encoding)(resources.GetObject("encodingComboBox.CurrentEncoding")));
            this.encodingComboBox.CurrentEncodingIndex = 0;
            this.encodingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.encodingComboBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.encodingComboBox.FormattingEnabled = true;
            this.encodingComboBox.Items.AddRange(new object[] {
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS",
            "文字コード：UTF-8",
            "文字コード：ShiftJIS"});
            this.encodingComboBox.Location = new System.Drawing.Point(10, 691);
            this.encodingComboBox.Name = "encodingComboBox";
            this.encodingComboBox.ShiftJisText = "文字コード：ShiftJIS";
            this.encodingComboBox.Size = new System.Drawing.Size(160, 24);
            this.encodingComboBox.TabIndex = 16;
            this.encodingComboBox.Utf8Text = "文字コード：UTF-8";
            // 
            // CsvButton
            // 
            this.CsvButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CsvButton.ActiveBackgroundImage")));
            this.CsvButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CsvButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.CsvButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CsvButton.BackgroundImage")));
            this.CsvButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CsvButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CsvButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CsvButton.DefaultBackgroundImage")));
            this.CsvButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CsvButton.DisabledBackgroundImage")));
            this.CsvButton.FlatAppearance.BorderSize = 0;
            this.CsvButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CsvButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.CsvButton.ForeColor = System.Drawing.Color.Black;
            this.CsvButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CsvButton.HoverBackgtroundImage")));
            this.CsvButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CsvButton.ImagePerSize = 0.5F;
            this.CsvButton.Location = new System.Drawing.Point(176, 673);
            this.CsvButton.Name = "CsvButton";
            this.CsvButton.Size = new System.Drawing.Size(120, 42);
            this.CsvButton.TabIndex = 15;
            this.CsvButton.Text = "CSV出力";
            this.CsvButton.UseVisualStyleBackColor = true;
            this.CsvButton.Click += new System.EventHandler(this.CsvButton_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "csv";
            this.saveFileDialog.Filter = "CSVファイル|*.csv";
            this.saveFileDialog.RestoreDirectory = true;
            this.saveFileDialog.Title = "CSVファイル保存";
            // 
            // PlanHistoryDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(1179, 724);
            this.Controls.Add(this.encodingComboBox);
            this.Controls.Add(this.CsvButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.tab);
            this.Name = "PlanHistoryDialog";
            this.ShowIcon = false;
            this.Text = "全予定状況";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlanHistoryDialog_FormClosing);
            this.Load += new System.EventHandler(this.PlanHistoryDialog_Load);
            this.tab.ResumeLayout(false);
            this.planByFacilityTabPage.ResumeLayout(false);
            this.planRegisteredHistoryTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage planByFacilityTabPage;
        private System.Windows.Forms.TabPage planRegisteredHistoryTabPage;
        private Common.ucCommandButton CloseButton;
        private Common.EncodingComboBox encodingComboBox;
        private Common.ucCommandButton CsvButton;
        private PlanByFacilityControl planByFacilityControl1;
        private PlanRegisteredHistoryControl planRegisteredHistoryControl1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
