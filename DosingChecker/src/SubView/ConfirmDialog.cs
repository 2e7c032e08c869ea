/*
 * Asks for the secret number of the staff member doing a confirm, approval or confirm-cancel step.
 * The constructor stores the mode, Load titles the form from it, and the buttons set DialogResult
 * so a modal caller can then read InputSecret.
 */
using System;
using System.Windows.Forms;
using Common;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 実績の確認・承認・確認取消の実行者の暗証番号入力ダイアログ
    /// </summary>
    public partial class ConfirmDialog : BaseClass
    {
        /// <summary>
        /// 処理の種類
        /// </summary>
        public enum Mode
        {
            /// <summary>確認</summary>
            Confirm,

            /// <summary>承認</summary>
            Approval,

            /// <summary>確認取消</summary>
            ConfirmCancel,
        }

        private readonly Mode _mode;

        /// <summary>
        /// 入力された暗証番号
        /// </summary>
        public string InputSecret => secretTextBox.Text;

        public ConfirmDialog(Mode mode)
        {
            _mode = mode;

            InitializeComponent();
        }

        private void ConfirmDialog_Load(object sender, EventArgs e)
        {
            Init();

            // A mode outside the three cases leaves the designer's title in place, and the message
            // below is still built from that title.
            switch (_mode)
            {
                case Mode.Confirm:
                    this.Text = "確認処理";
                    break;
                case Mode.Approval:
                    this.Text = "承認処理";
                    break;
                case Mode.ConfirmCancel:
                    this.Text = "確認取消処理";
                    break;
            }
            messageLabel.Text = $"{this.Text}を行う職員の暗証番号を入力してください。";
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Assigning DialogResult closes a dialog shown with ShowDialog, so no explicit Close
            // is needed.
            this.DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
