/*
 * Lets the user edit one staff member's confirm right, approve right and confirm-approval password
 * without saving anything itself. The caller passes in the current values and the field
 * permissions, and reads IsConfirm, IsApproval and the trimmed ConfirmSecret after an OK close.
 * The constructor sets the checkboxes and text box from the passed values, then shows or locks
 * each field from the settings flags combined with canSave. The show toggle switches the password
 * mask on and off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using WebService.Rest.Dto;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 実績確認・承認設定画面。
    /// 職員の確認権限・承認権限と、職員アカウント以外から確認・承認する時に入力する確認承認パスワードを入力する。
    /// 保存は職員マスタ編集画面の登録・更新で行う
    /// </summary>
    public class StaffConfirmApprovalSettingsDialog : BaseClass
    {
        private System.ComponentModel.IContainer components;
        private Label titleLabel;
        private CheckBox isConfirmCheckBox;
        private CheckBox isApprovalCheckBox;
        private Label confirmSecretLabel;
        private TextBox confirmSecretTextBox;
        private CheckBox rawSecretCheckBox;
        private ucCommandButton OkButton;
        private ucCommandButton CancelButton;

        protected override string ThisName => "実績確認・承認設定";

        /// <summary>確認権限</summary>
        public bool IsConfirm => isConfirmCheckBox.Checked;

        /// <summary>承認権限</summary>
        public bool IsApproval => isApprovalCheckBox.Checked;

        /// <summary>確認承認パスワード</summary>
        public string ConfirmSecret => confirmSecretTextBox.Text.Trim();

        /// <param name="settings">職員マスタ編集の権限</param>
        /// <param name="canSave">職員を登録・更新できるか</param>
        /// <param name="isConfirm">確認権限</param>
        /// <param name="isApproval">承認権限</param>
        /// <param name="confirmSecret">確認承認パスワード</param>
        public StaffConfirmApprovalSettingsDialog(StaffMasterSettingsInitializeRestOutDto settings, bool canSave, bool isConfirm, bool isApproval, string confirmSecret)
        {
            InitializeComponent();

            isConfirmCheckBox.Checked = isConfirm;
            isApprovalCheckBox.Checked = isApproval;
            // A null password is shown as an empty box, and ConfirmSecret then returns an empty
            // string.
            confirmSecretTextBox.Text = confirmSecret ?? string.Empty;

            // 項目ごとに表示・修正の権限に従う
            isConfirmCheckBox.Visible = settings.CanIsConfirmFieldView;
            // Visibility and editing are set apart, so a field that may be viewed but not updated
            // stays visible but disabled; if canSave is false, every field is locked.
            isConfirmCheckBox.Enabled = canSave && settings.CanIsConfirmFieldUpdate;
            isApprovalCheckBox.Visible = settings.CanIsApprovalFieldView;
            isApprovalCheckBox.Enabled = canSave && settings.CanIsApprovalFieldUpdate;
            // The chained assignment shows or hides the label, the password box and its show
            // toggle together from one flag.
            confirmSecretLabel.Visible = confirmSecretTextBox.Visible = rawSecretCheckBox.Visible = settings.CanConfirmSecretFieldView;
            // ReadOnly is used here instead of Enabled, so the box stays shown when the user may
            // not change it.
            confirmSecretTextBox.ReadOnly = !(canSave && settings.CanConfirmSecretFieldUpdate);
            // When saving isn't allowed, OK is disabled and Cancel is the only way to close with a
            // result.
            OkButton.Enabled = canSave;
        }

        private void StaffConfirmApprovalSettingsDialog_Load(object sender, EventArgs e)
        {
            Init();
        }

        private void RawSecretCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The toggle's checked state is passed to ControlHelper.SetPasswordChar, which sets
            // the mask on the box.
            ControlHelper.SetPasswordChar(confirmSecretTextBox, rawSecretCheckBox.Checked);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Disposes the components container built in InitializeComponent before the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every button gets the same top of 186 and size of 120x42, so only the left edge differs:
        /// 134 for OK and 260 for Cancel.
        /// </summary>
        private static void SetupButton(ucCommandButton button, string name, string text, ucCommandButton.BackgroundColorType color, ucCommandButton.IconType icon, int left, EventHandler click)
        {
            ControlHelper.SetupCommandButton(button, name, text, color, icon, new Point(left, 186), new Size(120, 42), click);
        }

        /// <summary>
        /// The password box starts masked with '●' and takes at most 20 characters.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            titleLabel = new Label();
            isConfirmCheckBox = new CheckBox();
            isApprovalCheckBox = new CheckBox();
            confirmSecretLabel = new Label();
            confirmSecretTextBox = new TextBox();
            rawSecretCheckBox = new CheckBox();
            OkButton = new ucCommandButton();
            CancelButton = new ucCommandButton();
            SuspendLayout();
            // 
            // titleLabel
            // 
            titleLabel.BackColor = Color.FromArgb(128, 128, 255);
            titleLabel.Dock = DockStyle.Top;
            titleLabel.Font = new Font("ＭＳ ゴシック", 15.75F);
            titleLabel.ForeColor = Color.White;
            titleLabel.Name = "titleLabel";
            titleLabel.Padding = new Padding(10, 0, 0, 0);
            titleLabel.Size = new Size(400, 40);
            titleLabel.Text = "実績確認・承認設定";
            titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // isConfirmCheckBox / isApprovalCheckBox
            // 
            isConfirmCheckBox.AutoSize = true;
            isConfirmCheckBox.Font = new Font("MS UI Gothic", 11.25F);
            isConfirmCheckBox.Location = new Point(24, 60);
            isConfirmCheckBox.Name = "isConfirmCheckBox";
            isConfirmCheckBox.Text = "確認権限";
            isApprovalCheckBox.AutoSize = true;
            isApprovalCheckBox.Font = new Font("MS UI Gothic", 11.25F);
            isApprovalCheckBox.Location = new Point(24, 92);
            isApprovalCheckBox.Name = "isApprovalCheckBox";
            isApprovalCheckBox.Text = "承認権限";
            // 
            // confirmSecret
            // 
            confirmSecretLabel.AutoSize = true;
            confirmSecretLabel.Font = new Font("MS UI Gothic", 11.25F);
            confirmSecretLabel.Location = new Point(24, 134);
            confirmSecretLabel.Name = "confirmSecretLabel";
            confirmSecretLabel.Text = "確認承認パスワード";
            confirmSecretTextBox.Font = new Font("MS UI Gothic", 11.25F);
            confirmSecretTextBox.ImeMode = ImeMode.Disable;
            confirmSecretTextBox.Location = new Point(170, 130);
            confirmSecretTextBox.MaxLength = 20;
            confirmSecretTextBox.Name = "confirmSecretTextBox";
            confirmSecretTextBox.PasswordChar = '●';
            confirmSecretTextBox.Size = new Size(150, 22);
            rawSecretCheckBox.Appearance = Appearance.Button;
            rawSecretCheckBox.Font = new Font("MS UI Gothic", 11.25F);
            rawSecretCheckBox.Location = new Point(326, 128);
            rawSecretCheckBox.Name = "rawSecretCheckBox";
            rawSecretCheckBox.Size = new Size(54, 26);
            rawSecretCheckBox.Text = "表示";
            rawSecretCheckBox.TextAlign = ContentAlignment.MiddleCenter;
            rawSecretCheckBox.CheckedChanged += new EventHandler(RawSecretCheckBox_CheckedChanged);
            // 
            // buttons
            // 
            SetupButton(OkButton, "OkButton", "設定", ucCommandButton.BackgroundColorType.Blue, ucCommandButton.IconType.Check, 134, new EventHandler(OkButton_Click));
            SetupButton(CancelButton, "CancelButton", "キャンセル", ucCommandButton.BackgroundColorType.Gray, ucCommandButton.IconType.Close, 260, new EventHandler(CancelButton_Click));
            // 
            // StaffConfirmApprovalSettingsDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(239, 246, 253);
            ClientSize = new Size(400, 240);
            Controls.Add(titleLabel);
            Controls.Add(isConfirmCheckBox);
            Controls.Add(isApprovalCheckBox);
            Controls.Add(confirmSecretLabel);
            Controls.Add(confirmSecretTextBox);
            Controls.Add(rawSecretCheckBox);
            Controls.Add(OkButton);
            Controls.Add(CancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "StaffConfirmApprovalSettingsDialog";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "実績確認・承認設定画面";
            Load += new EventHandler(StaffConfirmApprovalSettingsDialog_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
