namespace DosingChecker.SubView
{
    partial class StaffMasterEditSettingsDialog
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
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaffMasterEditSettingsDialog));
            this.notSaveCloseWarningCheckBox = new System.Windows.Forms.CheckBox();
            this.CloseButton = new Common.ucCommandButton();
            this.createSuccessVisibleDialogCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.createSuccessAutoCloseCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.updateSuccessAutoCloseCheckBox = new System.Windows.Forms.CheckBox();
            this.updateSuccessVisibleDialogCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // notSaveCloseWarningCheckBox
            // 
            this.notSaveCloseWarningCheckBox.AutoSize = true;
            this.notSaveCloseWarningCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.notSaveCloseWarningCheckBox.Location = new System.Drawing.Point(19, 83);
            this.notSaveCloseWarningCheckBox.Name = "notSaveCloseWarningCheckBox";
			this.notSaveCloseWarningCheckBox.Size = new System.Drawing.Size(477, 20);
			this.notSaveCloseWarningCheckBox.TabIndex = 219;
            this.notSaveCloseWarningCheckBox.Text = "未保存の内容が存在した状態で画面を閉じる場合に警告を表示する。";
            this.notSaveCloseWarningCheckBox.UseVisualStyleBackColor = true;
            // 
            // CloseButton
            // 
            this.CloseButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.ActiveBackgroundImage")));
            this.CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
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
            this.CloseButton.Location = new System.Drawing.Point(426, 256);
            this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(120, 42);
			this.CloseButton.TabIndex = 223;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // createSuccessVisibleDialogCheckBox
            // 
            this.createSuccessVisibleDialogCheckBox.AutoSize = true;
            this.createSuccessVisibleDialogCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.createSuccessVisibleDialogCheckBox.Location = new System.Drawing.Point(19, 31);
            this.createSuccessVisibleDialogCheckBox.Name = "createSuccessVisibleDialogCheckBox";
			this.createSuccessVisibleDialogCheckBox.Size = new System.Drawing.Size(282, 20);
			this.createSuccessVisibleDialogCheckBox.TabIndex = 216;
            this.createSuccessVisibleDialogCheckBox.Text = "新規登録完了後にダイアログを表示する";
            this.createSuccessVisibleDialogCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.createSuccessAutoCloseCheckBox);
            this.groupBox2.Controls.Add(this.createSuccessVisibleDialogCheckBox);
            this.groupBox2.Location = new System.Drawing.Point(13, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(533, 100);
            this.groupBox2.TabIndex = 224;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "新規登録";
            // 
            // createSuccessAutoCloseCheckBox
            // 
            this.createSuccessAutoCloseCheckBox.AutoSize = true;
            this.createSuccessAutoCloseCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.createSuccessAutoCloseCheckBox.Location = new System.Drawing.Point(19, 57);
            this.createSuccessAutoCloseCheckBox.Name = "createSuccessAutoCloseCheckBox";
			this.createSuccessAutoCloseCheckBox.Size = new System.Drawing.Size(297, 20);
			this.createSuccessAutoCloseCheckBox.TabIndex = 217;
            this.createSuccessAutoCloseCheckBox.Text = "新規登録完了後に画面を自動的に閉じる";
            this.createSuccessAutoCloseCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.updateSuccessAutoCloseCheckBox);
            this.groupBox3.Controls.Add(this.updateSuccessVisibleDialogCheckBox);
            this.groupBox3.Controls.Add(this.notSaveCloseWarningCheckBox);
            this.groupBox3.Location = new System.Drawing.Point(13, 118);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(533, 123);
            this.groupBox3.TabIndex = 225;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "更新";
            // 
            // updateSuccessAutoCloseCheckBox
            // 
            this.updateSuccessAutoCloseCheckBox.AutoSize = true;
            this.updateSuccessAutoCloseCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.updateSuccessAutoCloseCheckBox.Location = new System.Drawing.Point(19, 57);
            this.updateSuccessAutoCloseCheckBox.Name = "updateSuccessAutoCloseCheckBox";
			this.updateSuccessAutoCloseCheckBox.Size = new System.Drawing.Size(265, 20);
			this.updateSuccessAutoCloseCheckBox.TabIndex = 217;
            this.updateSuccessAutoCloseCheckBox.Text = "更新完了後に画面を自動的に閉じる";
            this.updateSuccessAutoCloseCheckBox.UseVisualStyleBackColor = true;
            // 
            // updateSuccessVisibleDialogCheckBox
            // 
            this.updateSuccessVisibleDialogCheckBox.AutoSize = true;
            this.updateSuccessVisibleDialogCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.updateSuccessVisibleDialogCheckBox.Location = new System.Drawing.Point(19, 31);
            this.updateSuccessVisibleDialogCheckBox.Name = "updateSuccessVisibleDialogCheckBox";
			this.updateSuccessVisibleDialogCheckBox.Size = new System.Drawing.Size(250, 20);
			this.updateSuccessVisibleDialogCheckBox.TabIndex = 216;
            this.updateSuccessVisibleDialogCheckBox.Text = "更新完了後にダイアログを表示する";
            this.updateSuccessVisibleDialogCheckBox.UseVisualStyleBackColor = true;
            // 
            // StaffMasterEditSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.ClientSize = new System.Drawing.Size(558, 311);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(574, 350);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(574, 350);
            this.Name = "StaffMasterEditSettingsDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "職員編集画面設定";
            this.Load += new System.EventHandler(this.StaffMasterEditSettingsDialog_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox notSaveCloseWarningCheckBox;
        private Common.ucCommandButton CloseButton;
        private System.Windows.Forms.CheckBox createSuccessVisibleDialogCheckBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox createSuccessAutoCloseCheckBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox updateSuccessAutoCloseCheckBox;
        private System.Windows.Forms.CheckBox updateSuccessVisibleDialogCheckBox;
    }
}
