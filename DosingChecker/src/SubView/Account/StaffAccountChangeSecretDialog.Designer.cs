namespace DosingChecker.SubView.Account
{
    partial class StaffAccountChangeSecretDialog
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaffAccountChangeSecretDialog));
            this.DoButton = new Common.ucCommandButton();
            this.afterTextBox = new System.Windows.Forms.TextBox();
            this.afterLabel = new System.Windows.Forms.Label();
            this.confirmTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.loginIdValueLabel = new System.Windows.Forms.Label();
            this.loginIdLabel = new System.Windows.Forms.Label();
            this.rawSecretCheckBox = new System.Windows.Forms.CheckBox();
            this.policyLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.DoButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("DoButton.ActiveBackgroundImage")));
            this.DoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DoButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.DoButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DoButton.BackgroundImage")));
            this.DoButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.DoButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("DoButton.DefaultBackgroundImage")));
            this.DoButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("DoButton.DisabledBackgroundImage")));
            this.DoButton.FlatAppearance.BorderSize = 0;
            this.DoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DoButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.DoButton.ForeColor = System.Drawing.Color.White;
            this.DoButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("DoButton.HoverBackgtroundImage")));
            this.DoButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DoButton.ImagePerSize = 0.5F;
            this.DoButton.Location = new System.Drawing.Point(371, 269);
            this.DoButton.Name = "DoButton";
            this.DoButton.Size = new System.Drawing.Size(84, 49);
            this.DoButton.TabIndex = 515;
            this.DoButton.TabStop = false;
            this.DoButton.Text = "変更";
            this.DoButton.UseVisualStyleBackColor = true;
            this.DoButton.Click += new System.EventHandler(this.DoButton_Click);
            this.afterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.afterTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.afterTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.afterTextBox.Location = new System.Drawing.Point(185, 152);
            this.afterTextBox.Name = "afterTextBox";
            this.afterTextBox.PasswordChar = '●';
            this.afterTextBox.Size = new System.Drawing.Size(210, 28);
            this.afterTextBox.TabIndex = 514;
            this.afterLabel.AutoSize = true;
            this.afterLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.afterLabel.Location = new System.Drawing.Point(12, 159);
            this.afterLabel.Name = "afterLabel";
            this.afterLabel.Size = new System.Drawing.Size(167, 16);
            this.afterLabel.TabIndex = 513;
            this.afterLabel.Text = "パスワード（変更後）";
            this.confirmTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.confirmTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.confirmTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.confirmTextBox.Location = new System.Drawing.Point(185, 209);
            this.confirmTextBox.Name = "confirmTextBox";
            this.confirmTextBox.PasswordChar = '●';
            this.confirmTextBox.Size = new System.Drawing.Size(210, 28);
            this.confirmTextBox.TabIndex = 517;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 216);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 16);
            this.label1.TabIndex = 516;
            this.label1.Text = "パスワード（再入力）";
            this.loginIdValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.loginIdValueLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.loginIdValueLabel.Location = new System.Drawing.Point(185, 92);
            this.loginIdValueLabel.Name = "loginIdValueLabel";
            this.loginIdValueLabel.Size = new System.Drawing.Size(270, 30);
            this.loginIdValueLabel.TabIndex = 519;
            this.loginIdValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.loginIdLabel.AutoSize = true;
            this.loginIdLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.loginIdLabel.Location = new System.Drawing.Point(80, 99);
            this.loginIdLabel.Name = "loginIdLabel";
            this.loginIdLabel.Size = new System.Drawing.Size(87, 16);
            this.loginIdLabel.TabIndex = 518;
            this.loginIdLabel.Text = "ログインID";
            this.rawSecretCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.rawSecretCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rawSecretCheckBox.Location = new System.Drawing.Point(401, 152);
            this.rawSecretCheckBox.Name = "rawSecretCheckBox";
            this.rawSecretCheckBox.Size = new System.Drawing.Size(54, 28);
            this.rawSecretCheckBox.TabIndex = 520;
            this.rawSecretCheckBox.Text = "表示";
            this.rawSecretCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rawSecretCheckBox.UseVisualStyleBackColor = true;
            this.rawSecretCheckBox.CheckedChanged += new System.EventHandler(this.RawSecretCheckBox_CheckedChanged);
            this.policyLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.policyLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.policyLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.policyLabel.Location = new System.Drawing.Point(15, 9);
            this.policyLabel.Name = "policyLabel";
            this.policyLabel.Padding = new System.Windows.Forms.Padding(5);
            this.policyLabel.Size = new System.Drawing.Size(440, 60);
            this.policyLabel.TabIndex = 522;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(482, 330);
            this.Controls.Add(this.policyLabel);
            this.Controls.Add(this.rawSecretCheckBox);
            this.Controls.Add(this.loginIdValueLabel);
            this.Controls.Add(this.loginIdLabel);
            this.Controls.Add(this.confirmTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DoButton);
            this.Controls.Add(this.afterTextBox);
            this.Controls.Add(this.afterLabel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(498, 369);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(498, 369);
            this.Name = "StaffAccountChangeSecretDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "パスワード変更画面";
            this.Load += new System.EventHandler(this.StaffAccountChangeLoginIdInputDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common.ucCommandButton DoButton;
        private System.Windows.Forms.TextBox afterTextBox;
        private System.Windows.Forms.Label afterLabel;
        private System.Windows.Forms.TextBox confirmTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label loginIdValueLabel;
        private System.Windows.Forms.Label loginIdLabel;
        private System.Windows.Forms.CheckBox rawSecretCheckBox;
        private System.Windows.Forms.Label policyLabel;
    }
}
