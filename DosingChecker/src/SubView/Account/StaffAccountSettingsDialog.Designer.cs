namespace DosingChecker.SubView.Account
{
    partial class StaffAccountSettingsDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaffAccountSettingsDialog));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.accountPanel = new System.Windows.Forms.Panel();
            this.SecretButton = new Common.ucCommandButton();
            this.secretValueDummyLabel = new System.Windows.Forms.Label();
            this.secretLabel = new System.Windows.Forms.Label();
            this.RoleButton = new Common.ucCommandButton();
            this.LoginIdButton = new Common.ucCommandButton();
            this.loginIdValueLabel = new System.Windows.Forms.Label();
            this.loginIdLabel = new System.Windows.Forms.Label();
            this.roleValueTextBox = new System.Windows.Forms.TextBox();
            this.roleLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CloseButton = new Common.ucCommandButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.authLockLabel = new System.Windows.Forms.Label();
            this.authLockPanel = new System.Windows.Forms.Panel();
            this.AuthUnlockButton = new Common.ucCommandButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.accountPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.authLockPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.accountPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(516, 392);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // accountPanel
            // 
            this.accountPanel.Controls.Add(this.authLockPanel);
            this.accountPanel.Controls.Add(this.SecretButton);
            this.accountPanel.Controls.Add(this.secretValueDummyLabel);
            this.accountPanel.Controls.Add(this.secretLabel);
            this.accountPanel.Controls.Add(this.RoleButton);
            this.accountPanel.Controls.Add(this.LoginIdButton);
            this.accountPanel.Controls.Add(this.loginIdValueLabel);
            this.accountPanel.Controls.Add(this.loginIdLabel);
            this.accountPanel.Controls.Add(this.roleValueTextBox);
            this.accountPanel.Controls.Add(this.roleLabel);
            this.accountPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountPanel.Location = new System.Drawing.Point(3, 42);
            this.accountPanel.Name = "accountPanel";
            this.accountPanel.Size = new System.Drawing.Size(510, 284);
            this.accountPanel.TabIndex = 2;
            // 
            // SecretButton
            // 
            this.SecretButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SecretButton.ActiveBackgroundImage")));
            this.SecretButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SecretButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
            this.SecretButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SecretButton.BackgroundImage")));
            this.SecretButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SecretButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.SecretButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SecretButton.DefaultBackgroundImage")));
            this.SecretButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SecretButton.DisabledBackgroundImage")));
            this.SecretButton.FlatAppearance.BorderSize = 0;
            this.SecretButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SecretButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.SecretButton.ForeColor = System.Drawing.Color.Black;
            this.SecretButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SecretButton.HoverBackgtroundImage")));
            this.SecretButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SecretButton.ImagePerSize = 0.5F;
            this.SecretButton.Location = new System.Drawing.Point(372, 62);
            this.SecretButton.Name = "SecretButton";
            this.SecretButton.Size = new System.Drawing.Size(125, 34);
            this.SecretButton.TabIndex = 511;
            this.SecretButton.Text = "パスワード変更";
            this.SecretButton.UseVisualStyleBackColor = true;
            this.SecretButton.Click += new System.EventHandler(this.SecretButton_Click);
            // 
            // secretValueDummyLabel
            // 
            this.secretValueDummyLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.secretValueDummyLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.secretValueDummyLabel.Location = new System.Drawing.Point(112, 64);
            this.secretValueDummyLabel.Name = "secretValueDummyLabel";
            this.secretValueDummyLabel.Size = new System.Drawing.Size(254, 30);
            this.secretValueDummyLabel.TabIndex = 510;
            this.secretValueDummyLabel.Text = "********";
            this.secretValueDummyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // secretLabel
            // 
            this.secretLabel.AutoSize = true;
            this.secretLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.secretLabel.Location = new System.Drawing.Point(19, 71);
            this.secretLabel.Name = "secretLabel";
            this.secretLabel.Size = new System.Drawing.Size(87, 16);
            this.secretLabel.TabIndex = 509;
            this.secretLabel.Text = "パスワード";
            // 
            // RoleButton
            // 
            this.RoleButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("RoleButton.ActiveBackgroundImage")));
            this.RoleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RoleButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
            this.RoleButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RoleButton.BackgroundImage")));
            this.RoleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RoleButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.RoleButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("RoleButton.DefaultBackgroundImage")));
            this.RoleButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("RoleButton.DisabledBackgroundImage")));
            this.RoleButton.FlatAppearance.BorderSize = 0;
            this.RoleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RoleButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.RoleButton.ForeColor = System.Drawing.Color.Black;
            this.RoleButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("RoleButton.HoverBackgtroundImage")));
            this.RoleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RoleButton.ImagePerSize = 0.5F;
            this.RoleButton.Location = new System.Drawing.Point(372, 113);
            this.RoleButton.Name = "RoleButton";
            this.RoleButton.Size = new System.Drawing.Size(125, 34);
            this.RoleButton.TabIndex = 508;
            this.RoleButton.Text = "割当ロール変更";
            this.RoleButton.UseVisualStyleBackColor = true;
            this.RoleButton.Click += new System.EventHandler(this.RoleButton_Click);
            // 
            // LoginIdButton
            // 
            this.LoginIdButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("LoginIdButton.ActiveBackgroundImage")));
            this.LoginIdButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LoginIdButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
            this.LoginIdButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LoginIdButton.BackgroundImage")));
            this.LoginIdButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LoginIdButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.LoginIdButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("LoginIdButton.DefaultBackgroundImage")));
            this.LoginIdButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("LoginIdButton.DisabledBackgroundImage")));
            this.LoginIdButton.FlatAppearance.BorderSize = 0;
            this.LoginIdButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LoginIdButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.LoginIdButton.ForeColor = System.Drawing.Color.Black;
            this.LoginIdButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("LoginIdButton.HoverBackgtroundImage")));
            this.LoginIdButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LoginIdButton.ImagePerSize = 0.5F;
            this.LoginIdButton.Location = new System.Drawing.Point(372, 12);
            this.LoginIdButton.Name = "LoginIdButton";
            this.LoginIdButton.Size = new System.Drawing.Size(125, 34);
            this.LoginIdButton.TabIndex = 507;
            this.LoginIdButton.Text = "ログインID変更";
            this.LoginIdButton.UseVisualStyleBackColor = true;
            this.LoginIdButton.Click += new System.EventHandler(this.LoginIdButton_Click);
            // 
            // loginIdValueLabel
            // 
            this.loginIdValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.loginIdValueLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.loginIdValueLabel.Location = new System.Drawing.Point(112, 14);
            this.loginIdValueLabel.Name = "loginIdValueLabel";
            this.loginIdValueLabel.Size = new System.Drawing.Size(254, 30);
            this.loginIdValueLabel.TabIndex = 506;
            this.loginIdValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // loginIdLabel
            // 
            this.loginIdLabel.AutoSize = true;
            this.loginIdLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.loginIdLabel.Location = new System.Drawing.Point(19, 21);
            this.loginIdLabel.Name = "loginIdLabel";
            this.loginIdLabel.Size = new System.Drawing.Size(87, 16);
            this.loginIdLabel.TabIndex = 501;
            this.loginIdLabel.Text = "ログインID";
            // 
            // roleValueTextBox
            // 
            this.roleValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.roleValueTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.roleValueTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.roleValueTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.roleValueTextBox.Location = new System.Drawing.Point(112, 113);
            this.roleValueTextBox.Multiline = true;
            this.roleValueTextBox.Name = "roleValueTextBox";
            this.roleValueTextBox.ReadOnly = true;
            this.roleValueTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.roleValueTextBox.Size = new System.Drawing.Size(254, 97);
            this.roleValueTextBox.TabIndex = 503;
            this.roleValueTextBox.TabStop = false;
            // 
            // roleLabel
            // 
            this.roleLabel.AutoSize = true;
            this.roleLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.roleLabel.Location = new System.Drawing.Point(19, 113);
            this.roleLabel.Name = "roleLabel";
            this.roleLabel.Size = new System.Drawing.Size(87, 16);
            this.roleLabel.TabIndex = 502;
            this.roleLabel.Text = "割当ロール";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CloseButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 332);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(510, 57);
            this.panel1.TabIndex = 0;
            // 
            // CloseButton
            // 
            this.CloseButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.ActiveBackgroundImage")));
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
            this.CloseButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CloseButton.BackgroundImage")));
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CloseButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.DefaultBackgroundImage")));
            this.CloseButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.DisabledBackgroundImage")));
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.CloseButton.ForeColor = System.Drawing.Color.Black;
            this.CloseButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.HoverBackgtroundImage")));
            this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CloseButton.ImagePerSize = 0.5F;
            this.CloseButton.Location = new System.Drawing.Point(387, 6);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(516, 39);
            this.panel2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(516, 39);
            this.label1.TabIndex = 0;
            this.label1.Text = "アカウント設定";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // authLockLabel
            // 
            this.authLockLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.authLockLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.authLockLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.authLockLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.authLockLabel.Location = new System.Drawing.Point(10, 4);
            this.authLockLabel.Name = "authLockLabel";
            this.authLockLabel.Padding = new System.Windows.Forms.Padding(5);
            this.authLockLabel.Size = new System.Drawing.Size(344, 36);
            this.authLockLabel.TabIndex = 512;
            this.authLockLabel.Text = "認証失敗によるアカウントロック中";
            this.authLockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // authLockPanel
            // 
            this.authLockPanel.Controls.Add(this.AuthUnlockButton);
            this.authLockPanel.Controls.Add(this.authLockLabel);
            this.authLockPanel.Location = new System.Drawing.Point(12, 223);
            this.authLockPanel.Name = "authLockPanel";
            this.authLockPanel.Size = new System.Drawing.Size(484, 43);
            this.authLockPanel.TabIndex = 513;
            this.authLockPanel.Visible = false;
            // 
            // AuthUnlockButton
            // 
            this.AuthUnlockButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("AuthUnlockButton.ActiveBackgroundImage")));
            this.AuthUnlockButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AuthUnlockButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Red;
            this.AuthUnlockButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AuthUnlockButton.BackgroundImage")));
            this.AuthUnlockButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AuthUnlockButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.AuthUnlockButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("AuthUnlockButton.DefaultBackgroundImage")));
            this.AuthUnlockButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("AuthUnlockButton.DisabledBackgroundImage")));
            this.AuthUnlockButton.FlatAppearance.BorderSize = 0;
            this.AuthUnlockButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AuthUnlockButton.Font = new System.Drawing.Font("メイリオ", 10F);
            this.AuthUnlockButton.ForeColor = System.Drawing.Color.White;
            this.AuthUnlockButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("AuthUnlockButton.HoverBackgtroundImage")));
            this.AuthUnlockButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AuthUnlockButton.ImagePerSize = 0.5F;
            this.AuthUnlockButton.Location = new System.Drawing.Point(360, 6);
            this.AuthUnlockButton.Name = "AuthUnlockButton";
            this.AuthUnlockButton.Size = new System.Drawing.Size(125, 34);
            this.AuthUnlockButton.TabIndex = 513;
            this.AuthUnlockButton.Text = "認証ロック解除";
            this.AuthUnlockButton.UseVisualStyleBackColor = true;
            this.AuthUnlockButton.Click += new System.EventHandler(this.AuthUnlockButton_Click);
            // 
            // StaffAccountSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(516, 392);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(532, 372);
            this.Name = "StaffAccountSettingsDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "アカウント設定";
            this.Load += new System.EventHandler(this.StaffAccountSettingsDialog_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.accountPanel.ResumeLayout(false);
            this.accountPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.authLockPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel accountPanel;
        private System.Windows.Forms.Panel panel1;
        private Common.ucCommandButton CloseButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label loginIdLabel;
        private System.Windows.Forms.TextBox roleValueTextBox;
        private System.Windows.Forms.Label roleLabel;
        private System.Windows.Forms.Label loginIdValueLabel;
        private Common.ucCommandButton RoleButton;
        private Common.ucCommandButton LoginIdButton;
        private Common.ucCommandButton SecretButton;
        private System.Windows.Forms.Label secretValueDummyLabel;
        private System.Windows.Forms.Label secretLabel;
        private System.Windows.Forms.Panel authLockPanel;
        private System.Windows.Forms.Label authLockLabel;
        private Common.ucCommandButton AuthUnlockButton;
    }
}
