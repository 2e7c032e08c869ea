namespace DosingChecker.SubView
{
    partial class TakingPointRegisteredDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TakingPointRegisteredDialog));
            this.pharmacyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.SaveButton = new Common.ucCommandButton();
            this.HelpButton = new Common.ucCommandButton();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pharmacyBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pharmacyBindingSource
            // 
            this.pharmacyBindingSource.DataSource = typeof(DosingChecker.SubView.TakingPointRegisteredDialog.PharmacyItem);
            // 
            // SaveButton
            // 
            this.SaveButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SaveButton.ActiveBackgroundImage")));
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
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
            this.SaveButton.Location = new System.Drawing.Point(738, 557);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 42);
            this.SaveButton.TabIndex = 14;
            this.SaveButton.Text = "登録";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // HelpButton
            // 
            this.HelpButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("HelpButton.ActiveBackgroundImage")));
            this.HelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HelpButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.None;
            this.HelpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HelpButton.BackgroundImage")));
            this.HelpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HelpButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.HelpButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("HelpButton.DefaultBackgroundImage")));
            this.HelpButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("HelpButton.DisabledBackgroundImage")));
            this.HelpButton.FlatAppearance.BorderSize = 0;
            this.HelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HelpButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.HelpButton.ForeColor = System.Drawing.Color.Black;
            this.HelpButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("HelpButton.HoverBackgtroundImage")));
            this.HelpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.HelpButton.ImagePerSize = 0.5F;
            this.HelpButton.Location = new System.Drawing.Point(738, 6);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(94, 33);
            this.HelpButton.TabIndex = 24;
            this.HelpButton.Text = "操作方法";
            this.HelpButton.UseVisualStyleBackColor = true;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // contentPanel
            // 
            this.contentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contentPanel.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.Location = new System.Drawing.Point(12, 64);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(846, 482);
            this.contentPanel.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Green;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(-1, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(874, 45);
            this.label1.TabIndex = 26;
            this.label1.Text = "服用時点マスタ新規登録";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TakingPointRegisteredDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(870, 611);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.SaveButton);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(886, 650);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(886, 650);
            this.Name = "TakingPointRegisteredDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "服用時点マスタ新規登録";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TakingPointRegisteredDialog_FormClosing);
            this.Load += new System.EventHandler(this.TakingPointRegisteredDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pharmacyBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.BindingSource pharmacyBindingSource;
        private Common.ucCommandButton SaveButton;
        private Common.ucCommandButton HelpButton;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Label label1;
    }
}
