namespace Prescribe.JahisLite.View.Register.SubView
{
    partial class JahisLiteUsageManualInputDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JahisLiteUsageManualInputDialog));
            this.quantityUnitComboBox = new System.Windows.Forms.ComboBox();
            this.usageTextBox = new System.Windows.Forms.TextBox();
            this.dosageQuantityLabel = new System.Windows.Forms.Label();
            this.quantityUnitLabel = new System.Windows.Forms.Label();
            this.medicationNameLabel = new System.Windows.Forms.Label();
            this.quantityComboBox = new System.Windows.Forms.ComboBox();
            this.SelectButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            this.SuspendLayout();
            // 
            // quantityUnitComboBox
            // 
            this.quantityUnitComboBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.quantityUnitComboBox.FormattingEnabled = true;
            this.quantityUnitComboBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.quantityUnitComboBox.Items.AddRange(new object[] {
            "日分",
            "回分",
            "調剤"});
            this.quantityUnitComboBox.Location = new System.Drawing.Point(83, 66);
            this.quantityUnitComboBox.Name = "quantityUnitComboBox";
            this.quantityUnitComboBox.Size = new System.Drawing.Size(99, 23);
            this.quantityUnitComboBox.TabIndex = 30;
            // 
            // usageTextBox
            // 
            this.usageTextBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.usageTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.usageTextBox.Location = new System.Drawing.Point(83, 11);
            this.usageTextBox.Name = "usageTextBox";
            this.usageTextBox.Size = new System.Drawing.Size(315, 22);
            this.usageTextBox.TabIndex = 10;
            // 
            // dosageQuantityLabel
            // 
            this.dosageQuantityLabel.AutoSize = true;
            this.dosageQuantityLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dosageQuantityLabel.Location = new System.Drawing.Point(10, 43);
            this.dosageQuantityLabel.Name = "dosageQuantityLabel";
            this.dosageQuantityLabel.Size = new System.Drawing.Size(37, 15);
            this.dosageQuantityLabel.TabIndex = 10;
            this.dosageQuantityLabel.Text = "数量";
            // 
            // quantityUnitLabel
            // 
            this.quantityUnitLabel.AutoSize = true;
            this.quantityUnitLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.quantityUnitLabel.Location = new System.Drawing.Point(10, 70);
            this.quantityUnitLabel.Name = "quantityUnitLabel";
            this.quantityUnitLabel.Size = new System.Drawing.Size(67, 15);
            this.quantityUnitLabel.TabIndex = 9;
            this.quantityUnitLabel.Text = "数量単位";
            // 
            // medicationNameLabel
            // 
            this.medicationNameLabel.AutoSize = true;
            this.medicationNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.medicationNameLabel.Location = new System.Drawing.Point(9, 14);
            this.medicationNameLabel.Name = "medicationNameLabel";
            this.medicationNameLabel.Size = new System.Drawing.Size(67, 15);
            this.medicationNameLabel.TabIndex = 8;
            this.medicationNameLabel.Text = "用法名称";
            // 
            // quantityComboBox
            // 
            this.quantityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.quantityComboBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.quantityComboBox.FormattingEnabled = true;
            this.quantityComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.quantityComboBox.Location = new System.Drawing.Point(83, 39);
            this.quantityComboBox.Name = "quantityComboBox";
            this.quantityComboBox.Size = new System.Drawing.Size(99, 23);
            this.quantityComboBox.TabIndex = 20;
            // 
            // SelectButton
            // 
            this.SelectButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectButton.ActiveBackgroundImage")));
            this.SelectButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.SelectButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SelectButton.BackgroundImage")));
            this.SelectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SelectButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.SelectButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectButton.DefaultBackgroundImage")));
            this.SelectButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectButton.DisabledBackgroundImage")));
            this.SelectButton.FlatAppearance.BorderSize = 0;
            this.SelectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SelectButton.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SelectButton.ForeColor = System.Drawing.Color.White;
            this.SelectButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("SelectButton.HoverBackgtroundImage")));
            this.SelectButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectButton.ImagePerSize = 0.5F;
            this.SelectButton.Location = new System.Drawing.Point(286, 99);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new System.Drawing.Size(112, 40);
            this.SelectButton.TabIndex = 40;
            this.SelectButton.Text = "設定";
            this.SelectButton.UseVisualStyleBackColor = true;
            this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.ActiveBackgroundImage")));
            this.CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            this.CloseButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CloseButton.BackgroundImage")));
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CloseButton.DefaultBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.DefaultBackgroundImage")));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.DisabledBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.DisabledBackgroundImage")));
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CloseButton.ForeColor = System.Drawing.Color.Black;
            this.CloseButton.HoverBackgtroundImage = ((System.Drawing.Bitmap)(resources.GetObject("CloseButton.HoverBackgtroundImage")));
            this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CloseButton.ImagePerSize = 0.5F;
            this.CloseButton.Location = new System.Drawing.Point(168, 99);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(112, 40);
            this.CloseButton.TabIndex = 50;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // JahisLiteUsageManualInputDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(410, 151);
            this.ControlBox = false;
            this.Controls.Add(this.SelectButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.quantityComboBox);
            this.Controls.Add(this.quantityUnitComboBox);
            this.Controls.Add(this.usageTextBox);
            this.Controls.Add(this.dosageQuantityLabel);
            this.Controls.Add(this.quantityUnitLabel);
            this.Controls.Add(this.medicationNameLabel);
            this.MaximumSize = new System.Drawing.Size(426, 190);
            this.MinimumSize = new System.Drawing.Size(426, 190);
            this.Name = "JahisLiteUsageManualInputDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用法編集画面";
            this.Load += new System.EventHandler(this.JahisLiteUsageManualInputDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox quantityUnitComboBox;
        private System.Windows.Forms.TextBox usageTextBox;
        private System.Windows.Forms.Label dosageQuantityLabel;
        private System.Windows.Forms.Label quantityUnitLabel;
        private System.Windows.Forms.Label medicationNameLabel;
        private System.Windows.Forms.ComboBox quantityComboBox;
        private Common.ucCommandButton SelectButton;
        private Common.ucCommandButton CloseButton;
    }
}
