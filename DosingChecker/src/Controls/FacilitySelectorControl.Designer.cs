namespace DosingChecker.Controls
{
    partial class FacilitySelectorControl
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
            this.basePanel = new System.Windows.Forms.Panel();
            this.facilityLabel = new System.Windows.Forms.Label();
            this.facilityComboBox = new System.Windows.Forms.ComboBox();
            this.reFleshButton = new System.Windows.Forms.Button();
            this.basePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Controls.Add(this.facilityLabel);
            this.basePanel.Controls.Add(this.facilityComboBox);
            this.basePanel.Controls.Add(this.reFleshButton);
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(463, 31);
            this.basePanel.TabIndex = 0;
            // 
            // facilityLabel
            // 
            this.facilityLabel.AutoSize = true;
            this.facilityLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.facilityLabel.Location = new System.Drawing.Point(3, 7);
            this.facilityLabel.Name = "facilityLabel";
            this.facilityLabel.Size = new System.Drawing.Size(40, 16);
            this.facilityLabel.TabIndex = 0;
            this.facilityLabel.Text = "施設";
            // 
            // facilityComboBox
            // 
            this.facilityComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.facilityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.facilityComboBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.facilityComboBox.FormattingEnabled = true;
            this.facilityComboBox.Location = new System.Drawing.Point(49, 3);
            this.facilityComboBox.Name = "facilityComboBox";
            this.facilityComboBox.Size = new System.Drawing.Size(330, 24);
            this.facilityComboBox.TabIndex = 1;
            this.facilityComboBox.SelectedIndexChanged += new System.EventHandler(this.FacilityComboBox_SelectedIndexChanged);
            // 
            // reFleshButton
            // 
            this.reFleshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.reFleshButton.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.reFleshButton.Location = new System.Drawing.Point(385, 2);
            this.reFleshButton.Name = "reFleshButton";
            this.reFleshButton.Size = new System.Drawing.Size(75, 26);
            this.reFleshButton.TabIndex = 2;
            this.reFleshButton.Text = "再表示";
            this.reFleshButton.UseVisualStyleBackColor = true;
            this.reFleshButton.Click += new System.EventHandler(this.ReFleshButton_Click);
            // 
            // FacilitySelectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.basePanel);
            this.Name = "FacilitySelectorControl";
            this.Size = new System.Drawing.Size(463, 31);
            this.basePanel.ResumeLayout(false);
            this.basePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel basePanel;
        private System.Windows.Forms.Label facilityLabel;
        private System.Windows.Forms.ComboBox facilityComboBox;
        private System.Windows.Forms.Button reFleshButton;
    }
}
