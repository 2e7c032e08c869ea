/*
 * Shows a modal dialog around an ExpireAllocationEditor, using a view model that the caller
 * supplies. The constructor stores the model and passes the caller's visibility and new-entry
 * flags to the editor. Load runs Init and then hands the model to the editor through SetData. Save
 * closes with OK only after the editor's ValidateInput passes, and Close returns Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Prescribe.JahisLite.View.Register.SubView
{
    internal class ExpireAllocationSettingsForm : BaseClass
    {
        /// <summary>
        /// Held as passed in; this form never replaces it.
        /// </summary>
        private readonly ExpireAllocationEditor.ExpireAllocationEditorViewModel _model;

        protected override string ThisName => "割当編集";

        public ExpireAllocationSettingsForm(ExpireAllocationEditor.ExpireAllocationEditorViewModel m, bool visibleOldDeallocation, bool visibleQuantity, bool isNew)
        {
            _model = m;
            InitializeComponent();

            // Must follow InitializeComponent, which sets both visibility flags to true; set
            // earlier, the caller's values would be overwritten.
            expireAllocationEditor1.VisibleOldDeallocation = visibleOldDeallocation;
            expireAllocationEditor1.VisibleQuantity = visibleQuantity;
            expireAllocationEditor1.IsNew = isNew;
        }

        private void ExpireAllocationSettingsFormEx_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                // This call sits in Load rather than in the constructor, so a SetData failure
                // reaches the catch below instead of escaping from the caller's constructor call.
                expireAllocationEditor1.SetData(_model);
            }
            catch (Exception ex)
            {
                // A failure in Init or SetData is logged and reported, then the form closes, so
                // the caller never gets an OK result.
                log?.WriteException(ex, System.Reflection.MethodBase.GetCurrentMethod(), true);
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Invalid input returns without setting DialogResult, so the dialog stays open for
            // correction.
            if (!expireAllocationEditor1.ValidateInput())
                return;
            // The caller reads DialogResult to tell a validated save from a cancel, because
            // neither button returns anything else.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ExpireAllocationSettingsForm));
            this.SaveButton = new Common.ucCommandButton();
            this.CloseButton = new Common.ucCommandButton();
            this.expireAllocationEditor1 = new Prescribe.JahisLite.View.Register.SubView.ExpireAllocationEditor();
            this.SuspendLayout();
            // 
            // SaveButton
            // 
            this.SaveButton.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("SaveButton.ActiveBackgroundImage")));
            this.SaveButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.SaveButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Blue;
            this.SaveButton.BackgroundImage = ((Image)(resources.GetObject("SaveButton.BackgroundImage")));
            this.SaveButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.SaveButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.SaveButton.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("SaveButton.DefaultBackgroundImage")));
            this.SaveButton.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("SaveButton.DisabledBackgroundImage")));
            this.SaveButton.FlatAppearance.BorderSize = 0;
            this.SaveButton.FlatStyle = FlatStyle.Flat;
            this.SaveButton.Font = Prescribe.Properties.Settings.Default.JahisButtonFont;
            this.SaveButton.ForeColor = System.Drawing.Color.White;
            this.SaveButton.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("SaveButton.HoverBackgtroundImage")));
            this.SaveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SaveButton.ImagePerSize = 0.5F;
            this.SaveButton.Location = new System.Drawing.Point(662, 286);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(123, 47);
            this.SaveButton.TabIndex = 0;
            this.SaveButton.Text = "保存";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.ActiveBackgroundImage = ((Bitmap)(resources.GetObject("CloseButton.ActiveBackgroundImage")));
            this.CloseButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.CloseButton.BackgroundCustomImage = Common.ucCommandButton.BackgroundColorType.Gray;
            this.CloseButton.BackgroundImage = ((Image)(resources.GetObject("CloseButton.BackgroundImage")));
            this.CloseButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.CloseButton.CustomIcon = Common.ucCommandButton.IconType.None;
            this.CloseButton.DefaultBackgroundImage = ((Bitmap)(resources.GetObject("CloseButton.DefaultBackgroundImage")));
            this.CloseButton.DisabledBackgroundImage = ((Bitmap)(resources.GetObject("CloseButton.DisabledBackgroundImage")));
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = FlatStyle.Flat;
            this.CloseButton.Font = Prescribe.Properties.Settings.Default.JahisButtonFont;
            this.CloseButton.ForeColor = System.Drawing.Color.Black;
            this.CloseButton.HoverBackgtroundImage = ((Bitmap)(resources.GetObject("CloseButton.HoverBackgtroundImage")));
            this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CloseButton.ImagePerSize = 0.5F;
            this.CloseButton.Location = new System.Drawing.Point(533, 286);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(123, 47);
            this.CloseButton.TabIndex = 1;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // expireAllocationEditor1
            // 
            this.expireAllocationEditor1.BackColor = System.Drawing.Color.White;
            this.expireAllocationEditor1.Location = new System.Drawing.Point(5, 7);
            this.expireAllocationEditor1.Name = "expireAllocationEditor1";
            this.expireAllocationEditor1.Size = new System.Drawing.Size(786, 233);
            this.expireAllocationEditor1.TabIndex = 2;
            this.expireAllocationEditor1.VisibleOldDeallocation = true;
            this.expireAllocationEditor1.VisibleQuantity = true;
            // 
            // ExpireAllocationSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(795, 345);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.expireAllocationEditor1);
            this.Controls.Add(this.CloseButton);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(811, 384);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(811, 384);
            this.Name = "ExpireAllocationSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "割当条件設定";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ExpireAllocationSettingsFormEx_Load);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private Common.ucCommandButton SaveButton;
        private Common.ucCommandButton CloseButton;
        /// <summary>
        /// The editor is the only control that holds the edited values; the two buttons only set
        /// DialogResult and close.
        /// </summary>
        private ExpireAllocationEditor expireAllocationEditor1;
    }
}
