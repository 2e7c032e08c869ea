/*
 * Shows a modal dialog that closes with OK only when the user types back a one-time code shown on
 * the screen. On Load it runs the base Init, asks the PassCodeConfirm instance for a fresh code,
 * shows it, and clears and focuses the input box; if any of that throws, it logs the error, shows
 * an error message and closes. The OK click rejects empty input, then checks the trimmed input
 * against that same instance. The four text properties write straight into controls and turn null
 * into an empty string.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Common;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 確認コード入力による実行確認画面。
    /// 画面に表示した使い捨ての確認コードが入力された場合のみ OK で閉じる。
    /// </summary>
    public class SecretConfirmDialog : BaseClass
    {
        /// <summary>確認コード</summary>
        private readonly PassCodeConfirm _passCode = new PassCodeConfirm();

        /// <summary>画面タイトル</summary>
        public string Title
        {
            get => titleLabel.Text;
            set
            {
                // Title sets both the heading label and the window caption, but the getter reads
                // only the label.
                titleLabel.Text = value ?? string.Empty;
                Text = value ?? string.Empty;
            }
        }

        /// <summary>案内メッセージ</summary>
        public string Message
        {
            get => messageLabel.Text;
            set => messageLabel.Text = value ?? string.Empty;
        }

        /// <summary>確認対象の見出し</summary>
        public string ModelTitle
        {
            get => modelTitleLabel.Text;
            set => modelTitleLabel.Text = value ?? string.Empty;
        }

        /// <summary>確認対象の内容</summary>
        public string ModelValue
        {
            get => modelValueTextBox.Text;
            set => modelValueTextBox.Text = value ?? string.Empty;
        }

        /// <summary>コンストラクタ</summary>
        public SecretConfirmDialog()
        {
            InitializeComponent();
        }

        /// <summary>Loadイベント</summary>
        private void SecretConfirmDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();

                // 表示する度に新しい確認コードを発行する
                passCodeLabel.Text = _passCode.Generate();
                // A new code is issued on every show, so any text left from an earlier showing is
                // cleared.
                inputTextBox.Clear();
                inputTextBox.Focus();
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        /// <summary>実行ボタンクリック</summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Only an empty box is caught here, so input made only of spaces goes on to Validate
            // as an empty string.
            if (string.IsNullOrEmpty(inputTextBox.Text))
            {
                ShowWarningDialog("確認コードが入力されていません。");
                return;
            }

            if (!_passCode.Validate(inputTextBox.Text.Trim()))
            {
                ShowWarningDialog("確認コードが一致しません。");
                // Selecting the wrong input lets the next keystrokes replace it in one go.
                inputTextBox.SelectAll();
                return;
            }

            // Setting DialogResult on a modal form closes it, so a wrong or empty code keeps the
            // dialog open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>キャンセルボタンクリック</summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Designer

        private Label titleLabel;
        private Label messageLabel;
        private Label modelTitleLabel;
        private TextBox modelValueTextBox;
        private Label passCodeTitleLabel;
        private Label passCodeLabel;
        private Label inputTitleLabel;
        /// <summary>
        /// The input box's MaxLength is tied to PassCodeConfirm.DefaultLength, so it cannot take
        /// more characters than that.
        /// </summary>
        private TextBox inputTextBox;
        private ucCommandButton OkButton;
        private ucCommandButton CloseButton;

        /// <summary>
        /// AcceptButton runs the same checks as clicking OK, and CancelButton maps Esc to cancel;
        /// inputTextBox has TabIndex 0 among the form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.messageLabel = new Label();
            this.modelTitleLabel = new Label();
            this.modelValueTextBox = new TextBox();
            this.passCodeTitleLabel = new Label();
            this.passCodeLabel = new Label();
            this.inputTitleLabel = new Label();
            this.inputTextBox = new TextBox();
            this.OkButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Bold);
            this.titleLabel.Location = new Point(12, 12);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(520, 24);
            this.titleLabel.TabIndex = 0;
            // 
            // messageLabel
            // 
            this.messageLabel.Font = new Font("MS UI Gothic", 12F);
            this.messageLabel.Location = new Point(12, 44);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new Size(520, 48);
            this.messageLabel.TabIndex = 1;
            // 
            // modelTitleLabel
            // 
            this.modelTitleLabel.AutoSize = true;
            this.modelTitleLabel.Font = new Font("MS UI Gothic", 12F);
            this.modelTitleLabel.Location = new Point(12, 100);
            this.modelTitleLabel.Name = "modelTitleLabel";
            this.modelTitleLabel.TabIndex = 2;
            // 
            // modelValueTextBox
            // 
            this.modelValueTextBox.BackColor = Color.White;
            this.modelValueTextBox.Font = new Font("MS UI Gothic", 12F);
            this.modelValueTextBox.Location = new Point(12, 122);
            this.modelValueTextBox.Multiline = true;
            this.modelValueTextBox.Name = "modelValueTextBox";
            this.modelValueTextBox.ReadOnly = true;
            this.modelValueTextBox.ScrollBars = ScrollBars.Vertical;
            this.modelValueTextBox.Size = new Size(520, 160);
            this.modelValueTextBox.TabIndex = 3;
            this.modelValueTextBox.TabStop = false;
            // 
            // passCodeTitleLabel
            // 
            this.passCodeTitleLabel.AutoSize = true;
            this.passCodeTitleLabel.Font = new Font("MS UI Gothic", 12F);
            this.passCodeTitleLabel.Location = new Point(12, 300);
            this.passCodeTitleLabel.Name = "passCodeTitleLabel";
            this.passCodeTitleLabel.TabIndex = 4;
            this.passCodeTitleLabel.Text = "確認コード";
            // 
            // passCodeLabel
            // 
            this.passCodeLabel.AutoSize = true;
            this.passCodeLabel.Font = new Font("ＭＳ ゴシック", 18F, FontStyle.Bold);
            this.passCodeLabel.ForeColor = Color.Firebrick;
            this.passCodeLabel.Location = new Point(120, 295);
            this.passCodeLabel.Name = "passCodeLabel";
            this.passCodeLabel.TabIndex = 5;
            // 
            // inputTitleLabel
            // 
            this.inputTitleLabel.AutoSize = true;
            this.inputTitleLabel.Font = new Font("MS UI Gothic", 12F);
            this.inputTitleLabel.Location = new Point(12, 336);
            this.inputTitleLabel.Name = "inputTitleLabel";
            this.inputTitleLabel.TabIndex = 6;
            this.inputTitleLabel.Text = "確認コード入力";
            // 
            // inputTextBox
            // 
            this.inputTextBox.Font = new Font("ＭＳ ゴシック", 14.25F);
            this.inputTextBox.ImeMode = ImeMode.Disable;
            this.inputTextBox.Location = new Point(124, 331);
            this.inputTextBox.MaxLength = PassCodeConfirm.DefaultLength;
            this.inputTextBox.Name = "inputTextBox";
            this.inputTextBox.Size = new Size(120, 27);
            this.inputTextBox.TabIndex = 0;
            // 
            // OkButton
            // 
            this.OkButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Red;
            this.OkButton.CustomIcon = ucCommandButton.IconType.None;
            this.OkButton.Location = new Point(286, 374);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new Size(120, 42);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "削除";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.CustomIcon = ucCommandButton.IconType.None;
            this.CloseButton.Location = new Point(412, 374);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(120, 42);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.Text = "キャンセル";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // SecretConfirmDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.CancelButton = this.CloseButton;
            this.ClientSize = new Size(544, 428);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.inputTextBox);
            this.Controls.Add(this.inputTitleLabel);
            this.Controls.Add(this.passCodeLabel);
            this.Controls.Add(this.passCodeTitleLabel);
            this.Controls.Add(this.modelValueTextBox);
            this.Controls.Add(this.modelTitleLabel);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SecretConfirmDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "確認";
            this.Load += new EventHandler(this.SecretConfirmDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
