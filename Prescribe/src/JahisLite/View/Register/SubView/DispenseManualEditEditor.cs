/*
 * Shows a small modal dialog for editing a dispensing facility name and a dispensing date. The
 * caller passes both values to the constructor, which writes them into the controls through the
 * DispenseFacility and DispenseDate properties, and reads the same properties back once the dialog
 * closes. Save runs InputValidate and only then returns OK; the close button returns Cancel. If
 * Init throws during Load, the dialog logs the exception, shows an error and closes.
 */
using Common;
using System;
using System.Reflection;

namespace Prescribe.JahisLite.View.Register.SubView
{
    public class DispenseManualEditEditor : BaseClass
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label facilityLabel;
        private System.Windows.Forms.Label dispenseDateLabel;
        private System.Windows.Forms.TextBox facilityTextBox;
        private System.Windows.Forms.DateTimePicker dispenseDateDateTimePicker;
        private System.Windows.Forms.FlowLayoutPanel menuFlowLayout;
        private ucCommandButton saveButton;
        private ucCommandButton closeButton;

        protected override string ThisName => "基本情報編集";

        public DispenseManualEditEditor(string dispenseFacility, DateTime dispenseDate)
        {
            // This must run first because both property setters write straight into controls that
            // InitializeComponent creates.
            InitializeComponent();

            DispenseFacility = dispenseFacility;
            // The setter already catches ArgumentException; this outer catch covers anything else
            // and also falls back to today.
            try
            {
                DispenseDate = dispenseDate;
            }
            catch
            {
                DispenseDate = DateTime.Today;
            }
        }

        private void DispenseManualEditEditor_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                // The null-conditional means a missing log only skips logging; the error dialog
                // still shows and the form still closes.
                log?.WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        public string DispenseFacility
        {
            // Reads are trimmed, so input made only of spaces counts as empty and fails
            // validation.
            get { return facilityTextBox.Text.Trim(); }
            // Null is stored as an empty string so the text box never holds null.
            set { facilityTextBox.Text = value ?? string.Empty; }
        }

        public DateTime DispenseDate
        {
            // The picker keeps the time part of the value passed in, but the today fallback
            // carries midnight.
            get { return dispenseDateDateTimePicker.Value; }
            // DateTimePicker throws ArgumentException when the value lies outside its MinDate and
            // MaxDate range, so an out-of-range date falls back to today rather than failing
            // construction.
            set
            {
                try
                {
                    dispenseDateDateTimePicker.Value = value;
                }
                catch (ArgumentException)
                {
                    dispenseDateDateTimePicker.Value = DateTime.Today;
                }
            }
        }

        /// <summary>
        /// The facility is required and the date needs no check; on failure a warning is shown and
        /// the dialog stays open.
        /// </summary>
        private bool InputValidate()
        {
            if (string.IsNullOrEmpty(DispenseFacility))
            {
                ShowWarningDialog("調剤機関が未入力です。");
                return false;
            }
            return true;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (!InputValidate()) return;

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancel leaves the caller's values unconfirmed; only the save path returns OK.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released on an explicit dispose, and base disposal runs
            // in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The flow panel runs right to left and save is added first, so save sits at the right
        /// edge whatever Location says. Equal minimum and maximum sizes fix the window size, and
        /// with ControlBox off the two buttons are the only way to close it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DispenseManualEditEditor));
            this.facilityLabel = new System.Windows.Forms.Label();
            this.dispenseDateLabel = new System.Windows.Forms.Label();
            this.facilityTextBox = new System.Windows.Forms.TextBox();
            this.dispenseDateDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.menuFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.saveButton = new Common.ucCommandButton();
            this.closeButton = new Common.ucCommandButton();
            this.menuFlowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // facilityLabel
            // 
            this.facilityLabel.AutoSize = true;
            this.facilityLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.facilityLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.facilityLabel.Location = new System.Drawing.Point(13, 12);
            this.facilityLabel.Name = "facilityLabel";
            this.facilityLabel.Size = new System.Drawing.Size(67, 15);
            this.facilityLabel.TabIndex = 0;
            this.facilityLabel.Text = "調剤機関";
            // 
            // dispenseDateLabel
            // 
            this.dispenseDateLabel.AutoSize = true;
            this.dispenseDateLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dispenseDateLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dispenseDateLabel.Location = new System.Drawing.Point(28, 46);
            this.dispenseDateLabel.Name = "dispenseDateLabel";
            this.dispenseDateLabel.Size = new System.Drawing.Size(52, 15);
            this.dispenseDateLabel.TabIndex = 1;
            this.dispenseDateLabel.Text = "調剤日";
            // 
            // facilityTextBox
            // 
            this.facilityTextBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.facilityTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.facilityTextBox.Location = new System.Drawing.Point(86, 9);
            this.facilityTextBox.Name = "facilityTextBox";
            this.facilityTextBox.Size = new System.Drawing.Size(337, 22);
            this.facilityTextBox.TabIndex = 10;
            // 
            // dispenseDateDateTimePicker
            // 
            this.dispenseDateDateTimePicker.CalendarFont = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dispenseDateDateTimePicker.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dispenseDateDateTimePicker.Location = new System.Drawing.Point(85, 42);
            this.dispenseDateDateTimePicker.Name = "dispenseDateDateTimePicker";
            this.dispenseDateDateTimePicker.Size = new System.Drawing.Size(169, 22);
            this.dispenseDateDateTimePicker.TabIndex = 20;
            // 
            // menuFlowLayout
            // 
            this.menuFlowLayout.Controls.Add(this.saveButton);
            this.menuFlowLayout.Controls.Add(this.closeButton);
            this.menuFlowLayout.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.menuFlowLayout.Location = new System.Drawing.Point(97, 84);
            this.menuFlowLayout.Name = "menuFlowLayout";
            this.menuFlowLayout.Size = new System.Drawing.Size(330, 53);
            this.menuFlowLayout.TabIndex = 4;
            // 
            // saveButton
            // 
            this.saveButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("saveButton.ActiveBackgroundImage")));
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.saveButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Green;
            this.saveButton.BackgroundImage = (System.Drawing.Image)(resources.GetObject("saveButton.BackgroundImage"));
            this.saveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.saveButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.saveButton.DefaultBackgroundImage = (System.Drawing.Bitmap)(resources.GetObject("saveButton.DefaultBackgroundImage"));
            this.saveButton.DisabledBackgroundImage = (System.Drawing.Bitmap)(resources.GetObject("saveButton.DisabledBackgroundImage"));
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton.Font = Prescribe.Properties.Settings.Default.JahisRadioButtonFont;
            this.saveButton.ForeColor = System.Drawing.Color.White;
            this.saveButton.HoverBackgtroundImage = (System.Drawing.Bitmap)(resources.GetObject("saveButton.HoverBackgtroundImage"));
            this.saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveButton.ImagePerSize = 0.5F;
            this.saveButton.Location = new System.Drawing.Point(-22, 3);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = global::Prescribe.Properties.Settings.Default.ButtonSize;
            this.saveButton.TabIndex = 30;
            this.saveButton.Text = "設定";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.ActiveBackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("closeButton.ActiveBackgroundImage")));
            this.closeButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            this.closeButton.BackgroundImage = (System.Drawing.Image)(resources.GetObject("closeButton.BackgroundImage"));
            this.closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.closeButton.DefaultBackgroundImage = (System.Drawing.Bitmap)(resources.GetObject("closeButton.DefaultBackgroundImage"));
            this.closeButton.DisabledBackgroundImage = (System.Drawing.Bitmap)(resources.GetObject("closeButton.DisabledBackgroundImage"));
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Font = Prescribe.Properties.Settings.Default.JahisRadioButtonFont;
            this.closeButton.ForeColor = System.Drawing.Color.Black;
            this.closeButton.HoverBackgtroundImage = (System.Drawing.Bitmap)(resources.GetObject("closeButton.HoverBackgtroundImage"));
            this.closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeButton.ImagePerSize = 0.5F;
            this.closeButton.Location = new System.Drawing.Point(207, 9);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = global::Prescribe.Properties.Settings.Default.ButtonSize;
            this.closeButton.TabIndex = 1;
            this.closeButton.TabStop = false;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // DispenseManualEditEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(439, 146);
            this.ControlBox = false;
            this.Controls.Add(this.menuFlowLayout);
            this.Controls.Add(this.dispenseDateDateTimePicker);
            this.Controls.Add(this.facilityTextBox);
            this.Controls.Add(this.dispenseDateLabel);
            this.Controls.Add(this.facilityLabel);
            this.MaximumSize = new System.Drawing.Size(455, 185);
            this.MinimumSize = new System.Drawing.Size(455, 185);
            this.Name = "DispenseManualEditEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "調剤基本情報編集";
            this.Load += new System.EventHandler(this.DispenseManualEditEditor_Load);
            this.menuFlowLayout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
