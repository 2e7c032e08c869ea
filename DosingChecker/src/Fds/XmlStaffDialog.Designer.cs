namespace DosingChecker.Fds
{
    partial class XmlStaffDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            this.ReadButton = new System.Windows.Forms.Button();
            this.stafflTextBox = new System.Windows.Forms.TextBox();
            this.jobTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(652, 525);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(136, 57);
            this.ReadButton.TabIndex = 3;
            this.ReadButton.Text = "読込";
            this.ReadButton.UseVisualStyleBackColor = true;
            this.ReadButton.Click += new System.EventHandler(this.Button1_Click);
            // 
            // stafflTextBox
            // 
            this.stafflTextBox.Location = new System.Drawing.Point(12, 37);
            this.stafflTextBox.MaxLength = 99999999;
            this.stafflTextBox.Multiline = true;
            this.stafflTextBox.Name = "stafflTextBox";
            this.stafflTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.stafflTextBox.Size = new System.Drawing.Size(776, 321);
            this.stafflTextBox.TabIndex = 2;
            // 
            // jobTextBox
            // 
            this.jobTextBox.Location = new System.Drawing.Point(12, 364);
            this.jobTextBox.Multiline = true;
            this.jobTextBox.Name = "jobTextBox";
            this.jobTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.jobTextBox.Size = new System.Drawing.Size(776, 155);
            this.jobTextBox.TabIndex = 4;
            // 
            // XmlStaffDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 594);
            this.Controls.Add(this.jobTextBox);
            this.Controls.Add(this.ReadButton);
            this.Controls.Add(this.stafflTextBox);
            this.Name = "XmlStaffDialog";
            this.Text = "XmlStaffDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button ReadButton;
        private System.Windows.Forms.TextBox stafflTextBox;
        private System.Windows.Forms.TextBox jobTextBox;
    }
}
