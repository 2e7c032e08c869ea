namespace DosingChecker
{
    partial class Logon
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
            this.tenantLoginIdTextBoxLabel = new System.Windows.Forms.Label();
            this.tenantLoginIdTextBox = new System.Windows.Forms.TextBox();
            this.loginIdTextBoxLabel = new System.Windows.Forms.Label();
            this.loginIdTextBox = new System.Windows.Forms.TextBox();
            this.secretTextBoxLabel = new System.Windows.Forms.Label();
            this.secretTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tenantLoginIdTextBoxLabel
            // 
            this.tenantLoginIdTextBoxLabel.AutoSize = true;
            this.tenantLoginIdTextBoxLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.tenantLoginIdTextBoxLabel.Location = new System.Drawing.Point(12, 16);
            this.tenantLoginIdTextBoxLabel.Name = "tenantLoginIdTextBoxLabel";
            this.tenantLoginIdTextBoxLabel.Size = new System.Drawing.Size(120, 16);
            this.tenantLoginIdTextBoxLabel.TabIndex = 2;
            this.tenantLoginIdTextBoxLabel.Text = "テナントID";
            // 
            // tenantLoginIdTextBox
            // 
            this.tenantLoginIdTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.tenantLoginIdTextBox.Location = new System.Drawing.Point(150, 12);
            this.tenantLoginIdTextBox.Name = "tenantLoginIdTextBox";
            this.tenantLoginIdTextBox.Size = new System.Drawing.Size(318, 23);
            this.tenantLoginIdTextBox.TabIndex = 3;
            // 
            // loginIdTextBoxLabel
            // 
            this.loginIdTextBoxLabel.AutoSize = true;
            this.loginIdTextBoxLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.loginIdTextBoxLabel.Location = new System.Drawing.Point(12, 50);
            this.loginIdTextBoxLabel.Name = "loginIdTextBoxLabel";
            this.loginIdTextBoxLabel.Size = new System.Drawing.Size(120, 16);
            this.loginIdTextBoxLabel.TabIndex = 4;
            this.loginIdTextBoxLabel.Text = "ログインID";
            // 
            // loginIdTextBox
            // 
            this.loginIdTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.loginIdTextBox.Location = new System.Drawing.Point(150, 46);
            this.loginIdTextBox.Name = "loginIdTextBox";
            this.loginIdTextBox.Size = new System.Drawing.Size(318, 23);
            this.loginIdTextBox.TabIndex = 5;
            // 
            // secretTextBoxLabel
            // 
            this.secretTextBoxLabel.AutoSize = true;
            this.secretTextBoxLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.secretTextBoxLabel.Location = new System.Drawing.Point(12, 84);
            this.secretTextBoxLabel.Name = "secretTextBoxLabel";
            this.secretTextBoxLabel.Size = new System.Drawing.Size(120, 16);
            this.secretTextBoxLabel.TabIndex = 6;
            this.secretTextBoxLabel.Text = "パスワード";
            // 
            // secretTextBox
            // 
            this.secretTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.secretTextBox.PasswordChar = '●';
            this.secretTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.secretTextBox.Location = new System.Drawing.Point(150, 80);
            this.secretTextBox.Name = "secretTextBox";
            this.secretTextBox.Size = new System.Drawing.Size(318, 23);
            this.secretTextBox.TabIndex = 7;
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.okButton.Location = new System.Drawing.Point(276, 122);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 34);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.cancelButton.Location = new System.Drawing.Point(372, 122);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(96, 34);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // Logon
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(480, 168);
            this.Controls.Add(this.tenantLoginIdTextBoxLabel);
            this.Controls.Add(this.tenantLoginIdTextBox);
            this.Controls.Add(this.loginIdTextBoxLabel);
            this.Controls.Add(this.loginIdTextBox);
            this.Controls.Add(this.secretTextBoxLabel);
            this.Controls.Add(this.secretTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Logon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ログイン";
            this.Load += new System.EventHandler(this.Logon_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label tenantLoginIdTextBoxLabel;
        private System.Windows.Forms.TextBox tenantLoginIdTextBox;
        private System.Windows.Forms.Label loginIdTextBoxLabel;
        private System.Windows.Forms.TextBox loginIdTextBox;
        private System.Windows.Forms.Label secretTextBoxLabel;
        private System.Windows.Forms.TextBox secretTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
