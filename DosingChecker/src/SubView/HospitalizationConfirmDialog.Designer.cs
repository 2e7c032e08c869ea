namespace DosingChecker.SubView
{
    partial class HospitalizationConfirmDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HospitalizationConfirmDialog));
            this.OkButton = new Common.ucCommandButton();
            this.CancelButton = new Common.ucCommandButton();
            this.SettingsButton = new Common.ucCommandButton();
            this.expirePanel = new System.Windows.Forms.Panel();
            this.expireMessageLabel = new System.Windows.Forms.Label();
            this.expireDateTimePikker = new System.Windows.Forms.DateTimePicker();
            this.expirePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("OkButton.ActiveBackgroundImage")));
            this.OkButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.OkButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OkButton.BackgroundImage")));
            this.OkButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OkButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.OkButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("OkButton.DefaultBackgroundImage")));
            this.OkButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("OkButton.DisabledBackgroundImage")));
            this.OkButton.FlatAppearance.BorderSize = 0;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.OkButton.ForeColor = System.Drawing.Color.White;
            this.OkButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("OkButton.HoverBackgtroundImage")));
            this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OkButton.ImagePerSize = 0.5F;
            this.OkButton.Location = new System.Drawing.Point(140, 160);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(120, 42);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "はい";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CancelButton.ActiveBackgroundImage")));
            this.CancelButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.CancelButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CancelButton.BackgroundImage")));
            this.CancelButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CancelButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CancelButton.DefaultBackgroundImage")));
            this.CancelButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CancelButton.DisabledBackgroundImage")));
            this.CancelButton.FlatAppearance.BorderSize = 0;
            this.CancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancelButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.CancelButton.ForeColor = System.Drawing.Color.Black;
            this.CancelButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CancelButton.HoverBackgtroundImage")));
            this.CancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancelButton.ImagePerSize = 0.5F;
            this.CancelButton.Location = new System.Drawing.Point(548, 160);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(120, 42);
            this.CancelButton.TabIndex = 2;
            this.CancelButton.Text = "キャンセル";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // SettingsButton
            // 
            this.SettingsButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SettingsButton.ActiveBackgroundImage")));
            this.SettingsButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.SettingsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SettingsButton.BackgroundImage")));
            this.SettingsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SettingsButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.SettingsButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SettingsButton.DefaultBackgroundImage")));
            this.SettingsButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SettingsButton.DisabledBackgroundImage")));
            this.SettingsButton.FlatAppearance.BorderSize = 0;
            this.SettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SettingsButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.SettingsButton.ForeColor = System.Drawing.Color.White;
            this.SettingsButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SettingsButton.HoverBackgtroundImage")));
            this.SettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SettingsButton.ImagePerSize = 0.5F;
            this.SettingsButton.Location = new System.Drawing.Point(344, 160);
            this.SettingsButton.Name = "SettingsButton";
            this.SettingsButton.Size = new System.Drawing.Size(120, 42);
            this.SettingsButton.TabIndex = 3;
            this.SettingsButton.Text = "期間設定";
            this.SettingsButton.UseVisualStyleBackColor = true;
            this.SettingsButton.Click += new System.EventHandler(this.SettingsButton_Click);
            // 
            // expirePanel
            // 
            this.expirePanel.Controls.Add(this.expireMessageLabel);
            this.expirePanel.Controls.Add(this.expireDateTimePikker);
            this.expirePanel.Location = new System.Drawing.Point(24, 38);
            this.expirePanel.Name = "expirePanel";
            this.expirePanel.Size = new System.Drawing.Size(751, 60);
            this.expirePanel.TabIndex = 4;
            // 
            // expireMessageLabel
            // 
            this.expireMessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.expireMessageLabel.BackColor = System.Drawing.Color.Transparent;
            this.expireMessageLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.expireMessageLabel.Location = new System.Drawing.Point(209, 18);
            this.expireMessageLabel.Name = "expireMessageLabel";
            this.expireMessageLabel.Size = new System.Drawing.Size(529, 26);
            this.expireMessageLabel.TabIndex = 5;
            this.expireMessageLabel.Text = "ここにメッセージが表示されます";
            this.expireMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // expireDateTimePikker
            // 
            this.expireDateTimePikker.CalendarFont = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.expireDateTimePikker.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.expireDateTimePikker.Location = new System.Drawing.Point(16, 18);
            this.expireDateTimePikker.Name = "expireDateTimePikker";
            this.expireDateTimePikker.Size = new System.Drawing.Size(187, 26);
            this.expireDateTimePikker.TabIndex = 0;
            // 
            // HospitalizationConfirmDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(800, 255);
            this.Controls.Add(this.expirePanel);
            this.Controls.Add(this.SettingsButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(816, 294);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(816, 294);
            this.Name = "HospitalizationConfirmDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "入院設定画面";
            this.Load += new System.EventHandler(this.HospitalizationConfirmDialog_Load);
            this.Shown += new System.EventHandler(this.HospitalizationConfirmDialog_Shown);
            this.expirePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Common.ucCommandButton OkButton;
        private new Common.ucCommandButton CancelButton;
        private Common.ucCommandButton SettingsButton;
        private System.Windows.Forms.Panel expirePanel;
        private System.Windows.Forms.DateTimePicker expireDateTimePikker;
        private System.Windows.Forms.Label expireMessageLabel;
    }
}
