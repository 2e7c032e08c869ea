namespace DosingChecker.SubView
{
    partial class DosingResultDiagnosticsNewDialog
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
            this.dosingRowNoLabel = new System.Windows.Forms.Label();
            this.dosingRowNoTextBox = new System.Windows.Forms.TextBox();
            this.dosingIdLabel = new System.Windows.Forms.Label();
            this.dosingIdTextBox = new System.Windows.Forms.TextBox();
            this.planResidentLabel = new System.Windows.Forms.Label();
            this.planResidentTextBox = new System.Windows.Forms.TextBox();
            this.medicationResidentLabel = new System.Windows.Forms.Label();
            this.medicationResidentTextBox = new System.Windows.Forms.TextBox();
            this.modeLabel = new System.Windows.Forms.Label();
            this.modeTextBox = new System.Windows.Forms.TextBox();
            this.residentQrLabel = new System.Windows.Forms.Label();
            this.residentQrTextBox = new System.Windows.Forms.TextBox();
            this.staffQrLabel = new System.Windows.Forms.Label();
            this.staffQrTextBox = new System.Windows.Forms.TextBox();
            this.medicationQrLabel = new System.Windows.Forms.Label();
            this.medicationQrTextBox = new System.Windows.Forms.TextBox();
            this.CloseButton = new Common.ucCommandButton();
            this.SuspendLayout();
            // 
            // dosingRowNoLabel
            // 
            this.dosingRowNoLabel.AutoSize = true;
            this.dosingRowNoLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.dosingRowNoLabel.Location = new System.Drawing.Point(20, 24);
            this.dosingRowNoLabel.Name = "dosingRowNoLabel";
            this.dosingRowNoLabel.TabIndex = 0;
            this.dosingRowNoLabel.Text = "管理番号";
            // 
            // dosingRowNoTextBox
            // 
            this.dosingRowNoTextBox.ReadOnly = true;
            this.dosingRowNoTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.dosingRowNoTextBox.Location = new System.Drawing.Point(150, 20);
            this.dosingRowNoTextBox.Name = "dosingRowNoTextBox";
            this.dosingRowNoTextBox.Size = new System.Drawing.Size(530, 23);
            this.dosingRowNoTextBox.TabIndex = 1;
            // 
            // dosingIdLabel
            // 
            this.dosingIdLabel.AutoSize = true;
            this.dosingIdLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.dosingIdLabel.Location = new System.Drawing.Point(20, 62);
            this.dosingIdLabel.Name = "dosingIdLabel";
            this.dosingIdLabel.TabIndex = 2;
            this.dosingIdLabel.Text = "服薬ID";
            // 
            // dosingIdTextBox
            // 
            this.dosingIdTextBox.ReadOnly = true;
            this.dosingIdTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.dosingIdTextBox.Location = new System.Drawing.Point(150, 58);
            this.dosingIdTextBox.Name = "dosingIdTextBox";
            this.dosingIdTextBox.Size = new System.Drawing.Size(530, 23);
            this.dosingIdTextBox.TabIndex = 3;
            // 
            // planResidentLabel
            // 
            this.planResidentLabel.AutoSize = true;
            this.planResidentLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.planResidentLabel.Location = new System.Drawing.Point(20, 100);
            this.planResidentLabel.Name = "planResidentLabel";
            this.planResidentLabel.TabIndex = 4;
            this.planResidentLabel.Text = "予定入居者";
            // 
            // planResidentTextBox
            // 
            this.planResidentTextBox.ReadOnly = true;
            this.planResidentTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.planResidentTextBox.Location = new System.Drawing.Point(150, 96);
            this.planResidentTextBox.Name = "planResidentTextBox";
            this.planResidentTextBox.Size = new System.Drawing.Size(530, 23);
            this.planResidentTextBox.TabIndex = 5;
            // 
            // medicationResidentLabel
            // 
            this.medicationResidentLabel.AutoSize = true;
            this.medicationResidentLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.medicationResidentLabel.Location = new System.Drawing.Point(20, 138);
            this.medicationResidentLabel.Name = "medicationResidentLabel";
            this.medicationResidentLabel.TabIndex = 6;
            this.medicationResidentLabel.Text = "薬袋入居者";
            // 
            // medicationResidentTextBox
            // 
            this.medicationResidentTextBox.ReadOnly = true;
            this.medicationResidentTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.medicationResidentTextBox.Location = new System.Drawing.Point(150, 134);
            this.medicationResidentTextBox.Name = "medicationResidentTextBox";
            this.medicationResidentTextBox.Size = new System.Drawing.Size(530, 23);
            this.medicationResidentTextBox.TabIndex = 7;
            // 
            // modeLabel
            // 
            this.modeLabel.AutoSize = true;
            this.modeLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.modeLabel.Location = new System.Drawing.Point(20, 176);
            this.modeLabel.Name = "modeLabel";
            this.modeLabel.TabIndex = 8;
            this.modeLabel.Text = "読取モード";
            // 
            // modeTextBox
            // 
            this.modeTextBox.ReadOnly = true;
            this.modeTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.modeTextBox.Location = new System.Drawing.Point(150, 172);
            this.modeTextBox.Name = "modeTextBox";
            this.modeTextBox.Size = new System.Drawing.Size(530, 23);
            this.modeTextBox.TabIndex = 9;
            // 
            // residentQrLabel
            // 
            this.residentQrLabel.AutoSize = true;
            this.residentQrLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.residentQrLabel.Location = new System.Drawing.Point(20, 214);
            this.residentQrLabel.Name = "residentQrLabel";
            this.residentQrLabel.TabIndex = 10;
            this.residentQrLabel.Text = "入居者QR";
            // 
            // residentQrTextBox
            // 
            this.residentQrTextBox.ReadOnly = true;
            this.residentQrTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.residentQrTextBox.Location = new System.Drawing.Point(150, 210);
            this.residentQrTextBox.Name = "residentQrTextBox";
            this.residentQrTextBox.Size = new System.Drawing.Size(530, 23);
            this.residentQrTextBox.TabIndex = 11;
            // 
            // staffQrLabel
            // 
            this.staffQrLabel.AutoSize = true;
            this.staffQrLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.staffQrLabel.Location = new System.Drawing.Point(20, 252);
            this.staffQrLabel.Name = "staffQrLabel";
            this.staffQrLabel.TabIndex = 12;
            this.staffQrLabel.Text = "職員QR";
            // 
            // staffQrTextBox
            // 
            this.staffQrTextBox.ReadOnly = true;
            this.staffQrTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.staffQrTextBox.Location = new System.Drawing.Point(150, 248);
            this.staffQrTextBox.Name = "staffQrTextBox";
            this.staffQrTextBox.Size = new System.Drawing.Size(530, 23);
            this.staffQrTextBox.TabIndex = 13;
            // 
            // medicationQrLabel
            // 
            this.medicationQrLabel.AutoSize = true;
            this.medicationQrLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.medicationQrLabel.Location = new System.Drawing.Point(20, 290);
            this.medicationQrLabel.Name = "medicationQrLabel";
            this.medicationQrLabel.TabIndex = 14;
            this.medicationQrLabel.Text = "薬袋QR";
            // 
            // medicationQrTextBox
            // 
            this.medicationQrTextBox.ReadOnly = true;
            this.medicationQrTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.medicationQrTextBox.Location = new System.Drawing.Point(150, 286);
            this.medicationQrTextBox.Name = "medicationQrTextBox";
            this.medicationQrTextBox.Size = new System.Drawing.Size(530, 23);
            this.medicationQrTextBox.TabIndex = 15;
            // 
            // CloseButton
            // 
            this.CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Font = new System.Drawing.Font("メイリオ", 12F);
            this.CloseButton.ForeColor = System.Drawing.Color.Black;
            this.CloseButton.Location = new System.Drawing.Point(560, 340);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(120, 42);
            this.CloseButton.TabIndex = 16;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // DosingResultDiagnosticsNewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(700, 394);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.medicationQrTextBox);
            this.Controls.Add(this.medicationQrLabel);
            this.Controls.Add(this.staffQrTextBox);
            this.Controls.Add(this.staffQrLabel);
            this.Controls.Add(this.residentQrTextBox);
            this.Controls.Add(this.residentQrLabel);
            this.Controls.Add(this.modeTextBox);
            this.Controls.Add(this.modeLabel);
            this.Controls.Add(this.medicationResidentTextBox);
            this.Controls.Add(this.medicationResidentLabel);
            this.Controls.Add(this.planResidentTextBox);
            this.Controls.Add(this.planResidentLabel);
            this.Controls.Add(this.dosingIdTextBox);
            this.Controls.Add(this.dosingIdLabel);
            this.Controls.Add(this.dosingRowNoTextBox);
            this.Controls.Add(this.dosingRowNoLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DosingResultDiagnosticsNewDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "診断情報";
            this.Load += new System.EventHandler(this.DosingResultDiagnosticsNewDialog_Load);
            this.Shown += new System.EventHandler(this.DosingResultDiagnosticsNewDialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label dosingRowNoLabel;
        private System.Windows.Forms.TextBox dosingRowNoTextBox;
        private System.Windows.Forms.Label dosingIdLabel;
        private System.Windows.Forms.TextBox dosingIdTextBox;
        private System.Windows.Forms.Label planResidentLabel;
        private System.Windows.Forms.TextBox planResidentTextBox;
        private System.Windows.Forms.Label medicationResidentLabel;
        private System.Windows.Forms.TextBox medicationResidentTextBox;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.TextBox modeTextBox;
        private System.Windows.Forms.Label residentQrLabel;
        private System.Windows.Forms.TextBox residentQrTextBox;
        private System.Windows.Forms.Label staffQrLabel;
        private System.Windows.Forms.TextBox staffQrTextBox;
        private System.Windows.Forms.Label medicationQrLabel;
        private System.Windows.Forms.TextBox medicationQrTextBox;
        private Common.ucCommandButton CloseButton;
    }
}
