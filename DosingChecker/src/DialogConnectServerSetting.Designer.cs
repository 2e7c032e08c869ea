namespace DosingChecker
{
    partial class DialogConnectServerSetting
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
            this.clientListLabel = new System.Windows.Forms.Label();
            this.clientListBox = new System.Windows.Forms.ListBox();
            this.kindComboBoxLabel = new System.Windows.Forms.Label();
            this.kindComboBox = new System.Windows.Forms.ComboBox();
            this.urlTextBoxLabel = new System.Windows.Forms.Label();
            this.urlTextBox = new System.Windows.Forms.TextBox();
            this.clientIdTextBoxLabel = new System.Windows.Forms.Label();
            this.clientIdTextBox = new System.Windows.Forms.TextBox();
            this.clientNameTextBoxLabel = new System.Windows.Forms.Label();
            this.clientNameTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clientListLabel
            // 
            this.clientListLabel.AutoSize = true;
            this.clientListLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.clientListLabel.Location = new System.Drawing.Point(12, 12);
            this.clientListLabel.Name = "clientListLabel";
            this.clientListLabel.Size = new System.Drawing.Size(120, 16);
            this.clientListLabel.TabIndex = 0;
            this.clientListLabel.Text = "保存済みの接続先";
            // 
            // clientListBox
            // 
            this.clientListBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.clientListBox.FormattingEnabled = true;
            this.clientListBox.ItemHeight = 16;
            this.clientListBox.Location = new System.Drawing.Point(12, 34);
            this.clientListBox.Name = "clientListBox";
            this.clientListBox.Size = new System.Drawing.Size(536, 120);
            this.clientListBox.TabIndex = 1;
            this.clientListBox.SelectedIndexChanged += new System.EventHandler(this.ClientListBox_SelectedIndexChanged);
            // 
            // kindComboBoxLabel
            // 
            this.kindComboBoxLabel.AutoSize = true;
            this.kindComboBoxLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.kindComboBoxLabel.Location = new System.Drawing.Point(12, 170);
            this.kindComboBoxLabel.Name = "kindComboBoxLabel";
            this.kindComboBoxLabel.Size = new System.Drawing.Size(120, 16);
            this.kindComboBoxLabel.TabIndex = 2;
            this.kindComboBoxLabel.Text = "接続先種別";
            // 
            // kindComboBox
            // 
            this.kindComboBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.kindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kindComboBox.FormattingEnabled = true;
            this.kindComboBox.Location = new System.Drawing.Point(150, 166);
            this.kindComboBox.Name = "kindComboBox";
            this.kindComboBox.Size = new System.Drawing.Size(398, 23);
            this.kindComboBox.TabIndex = 3;
            // 
            // urlTextBoxLabel
            // 
            this.urlTextBoxLabel.AutoSize = true;
            this.urlTextBoxLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.urlTextBoxLabel.Location = new System.Drawing.Point(12, 204);
            this.urlTextBoxLabel.Name = "urlTextBoxLabel";
            this.urlTextBoxLabel.Size = new System.Drawing.Size(120, 16);
            this.urlTextBoxLabel.TabIndex = 4;
            this.urlTextBoxLabel.Text = "接続先URL";
            // 
            // urlTextBox
            // 
            this.urlTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.urlTextBox.Location = new System.Drawing.Point(150, 200);
            this.urlTextBox.Name = "urlTextBox";
            this.urlTextBox.Size = new System.Drawing.Size(398, 23);
            this.urlTextBox.TabIndex = 5;
            // 
            // clientIdTextBoxLabel
            // 
            this.clientIdTextBoxLabel.AutoSize = true;
            this.clientIdTextBoxLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.clientIdTextBoxLabel.Location = new System.Drawing.Point(12, 238);
            this.clientIdTextBoxLabel.Name = "clientIdTextBoxLabel";
            this.clientIdTextBoxLabel.Size = new System.Drawing.Size(120, 16);
            this.clientIdTextBoxLabel.TabIndex = 6;
            this.clientIdTextBoxLabel.Text = "企業コード";
            // 
            // clientIdTextBox
            // 
            this.clientIdTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.clientIdTextBox.Location = new System.Drawing.Point(150, 234);
            this.clientIdTextBox.Name = "clientIdTextBox";
            this.clientIdTextBox.Size = new System.Drawing.Size(398, 23);
            this.clientIdTextBox.TabIndex = 7;
            // 
            // clientNameTextBoxLabel
            // 
            this.clientNameTextBoxLabel.AutoSize = true;
            this.clientNameTextBoxLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.clientNameTextBoxLabel.Location = new System.Drawing.Point(12, 272);
            this.clientNameTextBoxLabel.Name = "clientNameTextBoxLabel";
            this.clientNameTextBoxLabel.Size = new System.Drawing.Size(120, 16);
            this.clientNameTextBoxLabel.TabIndex = 8;
            this.clientNameTextBoxLabel.Text = "企業名";
            // 
            // clientNameTextBox
            // 
            this.clientNameTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.clientNameTextBox.Location = new System.Drawing.Point(150, 268);
            this.clientNameTextBox.Name = "clientNameTextBox";
            this.clientNameTextBox.Size = new System.Drawing.Size(398, 23);
            this.clientNameTextBox.TabIndex = 9;
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.okButton.Location = new System.Drawing.Point(356, 310);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 34);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.cancelButton.Location = new System.Drawing.Point(452, 310);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(96, 34);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // DialogConnectServerSetting
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(560, 356);
            this.Controls.Add(this.clientListLabel);
            this.Controls.Add(this.clientListBox);
            this.Controls.Add(this.kindComboBoxLabel);
            this.Controls.Add(this.kindComboBox);
            this.Controls.Add(this.urlTextBoxLabel);
            this.Controls.Add(this.urlTextBox);
            this.Controls.Add(this.clientIdTextBoxLabel);
            this.Controls.Add(this.clientIdTextBox);
            this.Controls.Add(this.clientNameTextBoxLabel);
            this.Controls.Add(this.clientNameTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogConnectServerSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "接続先設定";
            this.Load += new System.EventHandler(this.DialogConnectServerSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label clientListLabel;
        private System.Windows.Forms.ListBox clientListBox;
        private System.Windows.Forms.Label kindComboBoxLabel;
        private System.Windows.Forms.ComboBox kindComboBox;
        private System.Windows.Forms.Label urlTextBoxLabel;
        private System.Windows.Forms.TextBox urlTextBox;
        private System.Windows.Forms.Label clientIdTextBoxLabel;
        private System.Windows.Forms.TextBox clientIdTextBox;
        private System.Windows.Forms.Label clientNameTextBoxLabel;
        private System.Windows.Forms.TextBox clientNameTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
