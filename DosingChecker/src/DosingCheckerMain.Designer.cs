namespace DosingChecker
{
    partial class DosingCheckerMain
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
            this.ucHeaderMenu = new DosingChecker.UcHeaderMenu();
            this.facilityPanel = new System.Windows.Forms.Panel();
            this.facilitySelector = new DosingChecker.Controls.FacilitySelectorControl();
            this.accountSettingsButton = new Common.ucCommandButton();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.messageLabel = new DosingChecker.Controls.MessageLabel();
            this.facilityPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucHeaderMenu
            // 
            this.ucHeaderMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucHeaderMenu.Location = new System.Drawing.Point(0, 0);
            this.ucHeaderMenu.Name = "ucHeaderMenu";
            this.ucHeaderMenu.Size = new System.Drawing.Size(1484, 58);
            this.ucHeaderMenu.TabIndex = 0;
            // 
            // facilityPanel
            // 
            this.facilityPanel.Controls.Add(this.accountSettingsButton);
            this.facilityPanel.Controls.Add(this.facilitySelector);
            this.facilityPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.facilityPanel.Location = new System.Drawing.Point(0, 58);
            this.facilityPanel.Name = "facilityPanel";
            this.facilityPanel.Size = new System.Drawing.Size(1484, 35);
            this.facilityPanel.TabIndex = 1;
            // 
            // facilitySelector
            // 
            this.facilitySelector.BackColor = System.Drawing.Color.Transparent;
            this.facilitySelector.BaseBackgroundColor = System.Drawing.Color.Transparent;
            this.facilitySelector.Location = new System.Drawing.Point(3, 2);
            this.facilitySelector.Name = "facilitySelector";
            this.facilitySelector.Size = new System.Drawing.Size(463, 31);
            this.facilitySelector.TabIndex = 0;
            this.facilitySelector.VisibleReFleshButton = true;
            // 
            // accountSettingsButton
            // 
            this.accountSettingsButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.accountSettingsButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.accountSettingsButton.Location = new System.Drawing.Point(472, 2);
            this.accountSettingsButton.Name = "accountSettingsButton";
            this.accountSettingsButton.Size = new System.Drawing.Size(120, 31);
            this.accountSettingsButton.TabIndex = 1;
            this.accountSettingsButton.Text = "アカウント設定";
            this.accountSettingsButton.UseVisualStyleBackColor = true;
            this.accountSettingsButton.Click += new System.EventHandler(this.AccountSettingsButton_Click);
            // 
            // contentPanel
            // 
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 93);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(1484, 744);
            this.contentPanel.TabIndex = 2;
            // 
            // messageLabel
            // 
            this.messageLabel.BackColor = System.Drawing.Color.White;
            this.messageLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.messageLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.messageLabel.Location = new System.Drawing.Point(0, 837);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(1484, 24);
            this.messageLabel.TabIndex = 3;
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DosingCheckerMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1484, 861);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.facilityPanel);
            this.Controls.Add(this.ucHeaderMenu);
            this.MinimumSize = new System.Drawing.Size(1024, 600);
            this.Name = "DosingCheckerMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "服薬支援システム";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DosingCheckerMain_FormClosed);
            this.Load += new System.EventHandler(this.DosingCheckerMain_Load);
            this.facilityPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private UcHeaderMenu ucHeaderMenu;
        private System.Windows.Forms.Panel facilityPanel;
        private DosingChecker.Controls.FacilitySelectorControl facilitySelector;
        private Common.ucCommandButton accountSettingsButton;
        private System.Windows.Forms.Panel contentPanel;
        private DosingChecker.Controls.MessageLabel messageLabel;
    }
}
