namespace DosingChecker
{
    partial class InitialSettingDialog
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
            this.clientIdTextBoxLabel = new System.Windows.Forms.Label();
            this.clientIdTextBox = new System.Windows.Forms.TextBox();
            this.clientNameTextBoxLabel = new System.Windows.Forms.Label();
            this.clientNameTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clientIdTextBoxLabel
            // 
            this.clientIdTextBoxLabel.AutoSize = true;
            this.clientIdTextBoxLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.clientIdTextBoxLabel.Location = new System.Drawing.Point(12, 16);
            this.clientIdTextBoxLabel.Name = "clientIdTextBoxLabel";
            this.clientIdTextBoxLabel.Size = new System.Drawing.Size(120, 16);
            this.clientIdTextBoxLabel.TabIndex = 2;
            this.clientIdTextBoxLabel.Text = "企業コード";
            // 
            // clientIdTextBox
            // 
            this.clientIdTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.clientIdTextBox.Location = new System.Drawing.Point(150, 12);
            this.clientIdTextBox.Name = "clientIdTextBox";
            this.clientIdTextBox.Size = new System.Drawing.Size(318, 23);
            this.clientIdTextBox.TabIndex = 3;
            // 
            // clientNameTextBoxLabel
            // 
            this.clientNameTextBoxLabel.AutoSize = true;
            this.clientNameTextBoxLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.clientNameTextBoxLabel.Location = new System.Drawing.Point(12, 50);
            this.clientNameTextBoxLabel.Name = "clientNameTextBoxLabel";
            this.clientNameTextBoxLabel.Size = new System.Drawing.Size(120, 16);
            this.clientNameTextBoxLabel.TabIndex = 4;
            this.clientNameTextBoxLabel.Text = "企業名";
            // 
            // clientNameTextBox
            // 
            this.clientNameTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.clientNameTextBox.Location = new System.Drawing.Point(150, 46);
            this.clientNameTextBox.Name = "clientNameTextBox";
            this.clientNameTextBox.Size = new System.Drawing.Size(318, 23);
            this.clientNameTextBox.TabIndex = 5;
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.okButton.Location = new System.Drawing.Point(276, 88);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 34);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.cancelButton.Location = new System.Drawing.Point(372, 88);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(96, 34);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // InitialSettingDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(480, 134);
            this.Controls.Add(this.clientIdTextBoxLabel);
            this.Controls.Add(this.clientIdTextBox);
            this.Controls.Add(this.clientNameTextBoxLabel);
            this.Controls.Add(this.clientNameTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InitialSettingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "企業認証";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label clientIdTextBoxLabel;
        private System.Windows.Forms.TextBox clientIdTextBox;
        private System.Windows.Forms.Label clientNameTextBoxLabel;
        private System.Windows.Forms.TextBox clientNameTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
