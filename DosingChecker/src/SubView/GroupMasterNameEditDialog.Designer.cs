namespace DosingChecker.SubView
{
    partial class GroupMasterNameEditDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupMasterNameEditDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SaveButton = new Common.ucCommandButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label1.Location = new System.Drawing.Point(11, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "グループ名称";
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("MS UI Gothic", 16F);
            this.textBox1.Location = new System.Drawing.Point(107, 22);
            this.textBox1.MaxLength = GroupNameLenMax;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(336, 29);
            this.textBox1.TabIndex = 1;
            // 
            // SaveButton
            // 
            this.SaveButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SaveButton.ActiveBackgroundImage")));
            this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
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
            this.SaveButton.Location = new System.Drawing.Point(323, 94);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 42);
            this.SaveButton.TabIndex = 4;
            this.SaveButton.Text = "保存";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // GroupMasterNameEditDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(465, 148);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(481, 187);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(481, 187);
            this.Name = "GroupMasterNameEditDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "グループマスタ名称編集画面";
            this.Load += new System.EventHandler(this.GroupMasterNameEditDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private Common.ucCommandButton SaveButton;
    }
}
