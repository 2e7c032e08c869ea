namespace DosingChecker.SubView.Account
{
    partial class StaffAccountChangeLoginIdDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaffAccountChangeLoginIdDialog));
            this.beforeValueLabel = new System.Windows.Forms.Label();
            this.beforeLabel = new System.Windows.Forms.Label();
            this.afterLabel = new System.Windows.Forms.Label();
            this.afterTextBox = new System.Windows.Forms.TextBox();
            this.flowLabel = new System.Windows.Forms.Label();
            this.DoButton = new Common.ucCommandButton();
            this.policyLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.beforeValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.beforeValueLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.beforeValueLabel.Location = new System.Drawing.Point(185, 85);
            this.beforeValueLabel.Name = "beforeValueLabel";
            this.beforeValueLabel.Size = new System.Drawing.Size(254, 30);
            this.beforeValueLabel.TabIndex = 508;
            this.beforeValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.beforeLabel.AutoSize = true;
            this.beforeLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.beforeLabel.Location = new System.Drawing.Point(12, 94);
            this.beforeLabel.Name = "beforeLabel";
            this.beforeLabel.Size = new System.Drawing.Size(167, 16);
            this.beforeLabel.TabIndex = 507;
            this.beforeLabel.Text = "ログインID（変更前）";
            this.afterLabel.AutoSize = true;
            this.afterLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.afterLabel.Location = new System.Drawing.Point(12, 174);
            this.afterLabel.Name = "afterLabel";
            this.afterLabel.Size = new System.Drawing.Size(167, 16);
            this.afterLabel.TabIndex = 509;
            this.afterLabel.Text = "ログインID（変更後）";
            this.afterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.afterTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.afterTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.afterTextBox.Location = new System.Drawing.Point(185, 167);
            this.afterTextBox.Name = "afterTextBox";
            this.afterTextBox.Size = new System.Drawing.Size(254, 28);
            this.afterTextBox.TabIndex = 510;
            this.flowLabel.AutoSize = true;
            this.flowLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flowLabel.Location = new System.Drawing.Point(277, 127);
            this.flowLabel.Name = "flowLabel";
            this.flowLabel.Size = new System.Drawing.Size(44, 29);
            this.flowLabel.TabIndex = 511;
            this.flowLabel.Text = "↓";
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
            this.DoButton.Location = new System.Drawing.Point(355, 222);
            this.DoButton.Name = "DoButton";
            this.DoButton.Size = new System.Drawing.Size(84, 49);
            this.DoButton.TabIndex = 512;
            this.DoButton.TabStop = false;
            this.DoButton.Text = "変更";
            this.DoButton.UseVisualStyleBackColor = true;
            this.DoButton.Click += new System.EventHandler(this.DoButton_Click);
            this.policyLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.policyLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.policyLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.policyLabel.Location = new System.Drawing.Point(15, 9);
            this.policyLabel.Name = "policyLabel";
            this.policyLabel.Padding = new System.Windows.Forms.Padding(5);
            this.policyLabel.Size = new System.Drawing.Size(424, 60);
            this.policyLabel.TabIndex = 513;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(454, 283);
            this.Controls.Add(this.policyLabel);
            this.Controls.Add(this.DoButton);
            this.Controls.Add(this.flowLabel);
            this.Controls.Add(this.afterTextBox);
            this.Controls.Add(this.afterLabel);
            this.Controls.Add(this.beforeValueLabel);
            this.Controls.Add(this.beforeLabel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(470, 322);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(470, 322);
            this.Name = "StaffAccountChangeLoginIdDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ログインID変更画面";
            this.Load += new System.EventHandler(this.StaffAccountChangeSecretInputDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label beforeValueLabel;
        private System.Windows.Forms.Label beforeLabel;
        private System.Windows.Forms.Label afterLabel;
        private System.Windows.Forms.TextBox afterTextBox;
        private System.Windows.Forms.Label flowLabel;
        private Common.ucCommandButton DoButton;
        private System.Windows.Forms.Label policyLabel;
    }
}
