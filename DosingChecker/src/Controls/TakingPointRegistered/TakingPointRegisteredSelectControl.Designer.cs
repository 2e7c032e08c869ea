namespace DosingChecker.Controls.TakingPointRegistered
{
    partial class TakingPointRegisteredSelectControl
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pharmacyLabel = new System.Windows.Forms.Label();
            this.pharmacyComboBox = new System.Windows.Forms.ComboBox();
            this.kindLabel = new System.Windows.Forms.Label();
            this.timeSetButton = new System.Windows.Forms.Button();
            this.intervalButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pharmacyLabel
            // 
            this.pharmacyLabel.AutoSize = true;
            this.pharmacyLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.pharmacyLabel.Location = new System.Drawing.Point(20, 24);
            this.pharmacyLabel.Name = "pharmacyLabel";
            this.pharmacyLabel.Size = new System.Drawing.Size(40, 16);
            this.pharmacyLabel.TabIndex = 0;
            this.pharmacyLabel.Text = "薬局";
            // 
            // pharmacyComboBox
            // 
            this.pharmacyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pharmacyComboBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.pharmacyComboBox.FormattingEnabled = true;
            this.pharmacyComboBox.Location = new System.Drawing.Point(140, 20);
            this.pharmacyComboBox.Name = "pharmacyComboBox";
            this.pharmacyComboBox.Size = new System.Drawing.Size(360, 24);
            this.pharmacyComboBox.TabIndex = 1;
            // 
            // kindLabel
            // 
            this.kindLabel.AutoSize = true;
            this.kindLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.kindLabel.Location = new System.Drawing.Point(20, 74);
            this.kindLabel.Name = "kindLabel";
            this.kindLabel.Size = new System.Drawing.Size(104, 16);
            this.kindLabel.TabIndex = 2;
            this.kindLabel.Text = "登録する種類";
            // 
            // timeSetButton
            // 
            this.timeSetButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.timeSetButton.Location = new System.Drawing.Point(140, 64);
            this.timeSetButton.Name = "timeSetButton";
            this.timeSetButton.Size = new System.Drawing.Size(170, 36);
            this.timeSetButton.TabIndex = 3;
            this.timeSetButton.Text = "時間帯で登録";
            this.timeSetButton.UseVisualStyleBackColor = true;
            this.timeSetButton.Click += new System.EventHandler(this.TimeSetButton_Click);
            // 
            // intervalButton
            // 
            this.intervalButton.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.intervalButton.Location = new System.Drawing.Point(330, 64);
            this.intervalButton.Name = "intervalButton";
            this.intervalButton.Size = new System.Drawing.Size(170, 36);
            this.intervalButton.TabIndex = 4;
            this.intervalButton.Text = "間隔で登録";
            this.intervalButton.UseVisualStyleBackColor = true;
            this.intervalButton.Click += new System.EventHandler(this.IntervalButton_Click);
            // 
            // TakingPointRegisteredSelectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pharmacyLabel);
            this.Controls.Add(this.pharmacyComboBox);
            this.Controls.Add(this.kindLabel);
            this.Controls.Add(this.timeSetButton);
            this.Controls.Add(this.intervalButton);
            this.Name = "TakingPointRegisteredSelectControl";
            this.Size = new System.Drawing.Size(820, 500);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label pharmacyLabel;
        private System.Windows.Forms.ComboBox pharmacyComboBox;
        private System.Windows.Forms.Label kindLabel;
        private System.Windows.Forms.Button timeSetButton;
        private System.Windows.Forms.Button intervalButton;
    }
}
