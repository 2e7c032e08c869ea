namespace DosingChecker.Management.Controls {
    partial class MobileFacilityModeSettingsControl {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region アプリケーション デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobileFacilityModeSettingsControl));
            this.facilityNameLabel = new System.Windows.Forms.Label();
            this.ReFleshButton = new Common.ucCommandButton();
            this.SaveButton = new Common.ucCommandButton();
            this.dosingCheck1TabPanel = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.generalTabPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkHybridRadioButton = new System.Windows.Forms.RadioButton();
            this.checkLocalRadioButton = new System.Windows.Forms.RadioButton();
            this.checkRemoteRadioButton = new System.Windows.Forms.RadioButton();
            this.generalQrGroupBox = new System.Windows.Forms.GroupBox();
            this.authAdHockRadiobutton = new System.Windows.Forms.RadioButton();
            this.authStaffQrAllocateRadiobutton = new System.Windows.Forms.RadioButton();
            this.authStaffQrLoginRadiobutton = new System.Windows.Forms.RadioButton();
            this.authIdSecretLoginRadiobutton = new System.Windows.Forms.RadioButton();
            this.dosingCheck1TabPanel.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.generalTabPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.generalQrGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // facilityNameLabel
            // 
            this.facilityNameLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 14F);
            this.facilityNameLabel.Location = new System.Drawing.Point(4, 12);
            this.facilityNameLabel.Name = "facilityNameLabel";
            this.facilityNameLabel.Size = new System.Drawing.Size(582, 26);
            this.facilityNameLabel.TabIndex = 7;
            // 
            // ReFleshButton
            // 
            this.ReFleshButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.ActiveBackgroundImage")));
            this.ReFleshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReFleshButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.ReFleshButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ReFleshButton.BackgroundImage")));
            this.ReFleshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ReFleshButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.ReFleshButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.DefaultBackgroundImage")));
            this.ReFleshButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.DisabledBackgroundImage")));
            this.ReFleshButton.FlatAppearance.BorderSize = 0;
            this.ReFleshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReFleshButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.ReFleshButton.ForeColor = System.Drawing.Color.White;
            this.ReFleshButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("ReFleshButton.HoverBackgtroundImage")));
            this.ReFleshButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ReFleshButton.ImagePerSize = 0.5F;
            this.ReFleshButton.Location = new System.Drawing.Point(821, 5);
            this.ReFleshButton.Name = "ReFleshButton";
            this.ReFleshButton.Size = new System.Drawing.Size(120, 33);
            this.ReFleshButton.TabIndex = 6;
            this.ReFleshButton.Text = "再表示";
            this.ReFleshButton.UseVisualStyleBackColor = true;
            this.ReFleshButton.Click += new System.EventHandler(this.ReFleshButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SaveButton.ActiveBackgroundImage")));
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.SaveButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SaveButton.BackgroundImage")));
            this.SaveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SaveButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.SaveButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SaveButton.DefaultBackgroundImage")));
            this.SaveButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SaveButton.DisabledBackgroundImage")));
            this.SaveButton.FlatAppearance.BorderSize = 0;
            this.SaveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.SaveButton.ForeColor = System.Drawing.Color.White;
            this.SaveButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SaveButton.HoverBackgtroundImage")));
            this.SaveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SaveButton.ImagePerSize = 0.5F;
            this.SaveButton.Location = new System.Drawing.Point(821, 597);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 42);
            this.SaveButton.TabIndex = 5;
            this.SaveButton.Text = "保存";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // dosingCheck1TabPanel
            // 
            this.dosingCheck1TabPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dosingCheck1TabPanel.Controls.Add(this.generalTabPage);
            this.dosingCheck1TabPanel.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosingCheck1TabPanel.Location = new System.Drawing.Point(3, 44);
            this.dosingCheck1TabPanel.Name = "dosingCheck1TabPanel";
            this.dosingCheck1TabPanel.SelectedIndex = 0;
            this.dosingCheck1TabPanel.Size = new System.Drawing.Size(945, 547);
            this.dosingCheck1TabPanel.TabIndex = 4;
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.generalTabPanel);
            this.generalTabPage.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.generalTabPage.Location = new System.Drawing.Point(4, 34);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalTabPage.Size = new System.Drawing.Size(937, 509);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.Text = " 全般 ";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // generalTabPanel
            // 
            this.generalTabPanel.BackColor = System.Drawing.Color.Transparent;
            this.generalTabPanel.Controls.Add(this.groupBox1);
            this.generalTabPanel.Controls.Add(this.generalQrGroupBox);
            this.generalTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalTabPanel.Location = new System.Drawing.Point(3, 3);
            this.generalTabPanel.Name = "generalTabPanel";
            this.generalTabPanel.Size = new System.Drawing.Size(931, 503);
            this.generalTabPanel.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkHybridRadioButton);
            this.groupBox1.Controls.Add(this.checkLocalRadioButton);
            this.groupBox1.Controls.Add(this.checkRemoteRadioButton);
            this.groupBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(12, 179);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(904, 135);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "判定モード設定";
            // 
            // checkHybridRadioButton
            // 
            this.checkHybridRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkHybridRadioButton.BackColor = System.Drawing.Color.White;
            this.checkHybridRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.checkHybridRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkHybridRadioButton.Location = new System.Drawing.Point(450, 32);
            this.checkHybridRadioButton.Name = "checkHybridRadioButton";
            this.checkHybridRadioButton.Size = new System.Drawing.Size(218, 37);
            this.checkHybridRadioButton.TabIndex = 2;
            this.checkHybridRadioButton.Text = "③ ハイブリット判定";
            this.checkHybridRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkHybridRadioButton.UseVisualStyleBackColor = false;
            // 
            // checkLocalRadioButton
            // 
            this.checkLocalRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkLocalRadioButton.BackColor = System.Drawing.Color.White;
            this.checkLocalRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.checkLocalRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkLocalRadioButton.Location = new System.Drawing.Point(230, 32);
            this.checkLocalRadioButton.Name = "checkLocalRadioButton";
            this.checkLocalRadioButton.Size = new System.Drawing.Size(218, 37);
            this.checkLocalRadioButton.TabIndex = 1;
            this.checkLocalRadioButton.Text = "② ローカル判定";
            this.checkLocalRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkLocalRadioButton.UseVisualStyleBackColor = false;
            // 
            // checkRemoteRadioButton
            // 
            this.checkRemoteRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkRemoteRadioButton.BackColor = System.Drawing.Color.White;
            this.checkRemoteRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.checkRemoteRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkRemoteRadioButton.Location = new System.Drawing.Point(12, 32);
            this.checkRemoteRadioButton.Name = "checkRemoteRadioButton";
            this.checkRemoteRadioButton.Size = new System.Drawing.Size(218, 37);
            this.checkRemoteRadioButton.TabIndex = 0;
            this.checkRemoteRadioButton.Text = "① リモート判定";
            this.checkRemoteRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkRemoteRadioButton.UseVisualStyleBackColor = false;
            // 
            // generalQrGroupBox
            // 
            this.generalQrGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.generalQrGroupBox.Controls.Add(this.authAdHockRadiobutton);
            this.generalQrGroupBox.Controls.Add(this.authStaffQrAllocateRadiobutton);
            this.generalQrGroupBox.Controls.Add(this.authStaffQrLoginRadiobutton);
            this.generalQrGroupBox.Controls.Add(this.authIdSecretLoginRadiobutton);
            this.generalQrGroupBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.generalQrGroupBox.Location = new System.Drawing.Point(13, 16);
            this.generalQrGroupBox.Name = "generalQrGroupBox";
            this.generalQrGroupBox.Size = new System.Drawing.Size(903, 157);
            this.generalQrGroupBox.TabIndex = 5;
            this.generalQrGroupBox.TabStop = false;
            this.generalQrGroupBox.Text = "認証モード設定";
            // 
            // authAdHockRadiobutton
            // 
            this.authAdHockRadiobutton.Appearance = System.Windows.Forms.Appearance.Button;
            this.authAdHockRadiobutton.BackColor = System.Drawing.Color.White;
            this.authAdHockRadiobutton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.authAdHockRadiobutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.authAdHockRadiobutton.Location = new System.Drawing.Point(668, 40);
            this.authAdHockRadiobutton.Name = "authAdHockRadiobutton";
            this.authAdHockRadiobutton.Size = new System.Drawing.Size(218, 37);
            this.authAdHockRadiobutton.TabIndex = 3;
            this.authAdHockRadiobutton.Text = "④ 都度読取";
            this.authAdHockRadiobutton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.authAdHockRadiobutton.UseVisualStyleBackColor = false;
            // 
            // authStaffQrAllocateRadiobutton
            // 
            this.authStaffQrAllocateRadiobutton.Appearance = System.Windows.Forms.Appearance.Button;
            this.authStaffQrAllocateRadiobutton.BackColor = System.Drawing.Color.White;
            this.authStaffQrAllocateRadiobutton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.authStaffQrAllocateRadiobutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.authStaffQrAllocateRadiobutton.Location = new System.Drawing.Point(449, 40);
            this.authStaffQrAllocateRadiobutton.Name = "authStaffQrAllocateRadiobutton";
            this.authStaffQrAllocateRadiobutton.Size = new System.Drawing.Size(218, 37);
            this.authStaffQrAllocateRadiobutton.TabIndex = 2;
            this.authStaffQrAllocateRadiobutton.Text = "③ 職員割当";
            this.authStaffQrAllocateRadiobutton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.authStaffQrAllocateRadiobutton.UseVisualStyleBackColor = false;
            // 
            // authStaffQrLoginRadiobutton
            // 
            this.authStaffQrLoginRadiobutton.Appearance = System.Windows.Forms.Appearance.Button;
            this.authStaffQrLoginRadiobutton.BackColor = System.Drawing.Color.White;
            this.authStaffQrLoginRadiobutton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.authStaffQrLoginRadiobutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.authStaffQrLoginRadiobutton.Location = new System.Drawing.Point(230, 40);
            this.authStaffQrLoginRadiobutton.Name = "authStaffQrLoginRadiobutton";
            this.authStaffQrLoginRadiobutton.Size = new System.Drawing.Size(218, 37);
            this.authStaffQrLoginRadiobutton.TabIndex = 1;
            this.authStaffQrLoginRadiobutton.Text = "② 職員QRコードログイン";
            this.authStaffQrLoginRadiobutton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.authStaffQrLoginRadiobutton.UseVisualStyleBackColor = false;
            // 
            // authIdSecretLoginRadiobutton
            // 
            this.authIdSecretLoginRadiobutton.Appearance = System.Windows.Forms.Appearance.Button;
            this.authIdSecretLoginRadiobutton.BackColor = System.Drawing.Color.White;
            this.authIdSecretLoginRadiobutton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.authIdSecretLoginRadiobutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.authIdSecretLoginRadiobutton.Location = new System.Drawing.Point(11, 40);
            this.authIdSecretLoginRadiobutton.Name = "authIdSecretLoginRadiobutton";
            this.authIdSecretLoginRadiobutton.Size = new System.Drawing.Size(218, 37);
            this.authIdSecretLoginRadiobutton.TabIndex = 0;
            this.authIdSecretLoginRadiobutton.Text = "① ID・パスワードログイン";
            this.authIdSecretLoginRadiobutton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.authIdSecretLoginRadiobutton.UseVisualStyleBackColor = false;
            // 
            // MobileFacilityModeSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.facilityNameLabel);
            this.Controls.Add(this.ReFleshButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.dosingCheck1TabPanel);
            this.Name = "MobileFacilityModeSettingsControl";
            this.Size = new System.Drawing.Size(951, 644);
            this.dosingCheck1TabPanel.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.generalTabPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.generalQrGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
        private System.Windows.Forms.Label facilityNameLabel;
        private Common.ucCommandButton ReFleshButton;
        private Common.ucCommandButton SaveButton;
        private System.Windows.Forms.TabControl dosingCheck1TabPanel;
        private System.Windows.Forms.TabPage generalTabPage;
        private System.Windows.Forms.Panel generalTabPanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton checkHybridRadioButton;
        private System.Windows.Forms.RadioButton checkLocalRadioButton;
        private System.Windows.Forms.RadioButton checkRemoteRadioButton;
        private System.Windows.Forms.GroupBox generalQrGroupBox;
        private System.Windows.Forms.RadioButton authAdHockRadiobutton;
        private System.Windows.Forms.RadioButton authStaffQrAllocateRadiobutton;
        private System.Windows.Forms.RadioButton authStaffQrLoginRadiobutton;
        private System.Windows.Forms.RadioButton authIdSecretLoginRadiobutton;
    }
}
