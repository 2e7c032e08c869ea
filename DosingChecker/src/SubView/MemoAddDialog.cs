/*
 * Shows a memo in a fixed-size modal box and returns the trimmed text through Memo when confirmed;
 * an empty result means the memo is deleted. In read-only mode the text box cannot be edited and
 * the confirm button is hidden.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Common;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 服薬予定のメモ入力画面。入力したメモを <see cref="Memo"/> で返す（空はメモ削除）。
    /// </summary>
    public class MemoAddDialog : BaseClass
    {
        /// <summary>メモの最大長（予定セルに保持できる長さ）</summary>
        public const int MemoLenMax = 40;

        /// <summary>入力されたメモ（OKで閉じた場合のみ有効）</summary>
        public string Memo { get; private set; }

        /// <summary>コンストラクタ</summary>
        /// <param name="memo">現在のメモ</param>
        /// <param name="canEdit">編集可能か。不可の場合は表示のみ</param>
        public MemoAddDialog(string memo, bool canEdit)
        {
            InitializeComponent();

            // Null becomes empty, so the box and Memo never hold null; if the dialog is cancelled,
            // Memo keeps this starting value.
            Memo = memo ?? string.Empty;
            memoTextBox.Text = Memo;
            // MaxLength limits only typing, so an existing memo longer than MemoLenMax is still
            // shown in full.
            memoTextBox.ReadOnly = !canEdit;
            OkButton.Visible = canEdit;
        }

        /// <summary>Loadイベント</summary>
        private void MemoAddDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                memoTextBox.SelectAll();
                memoTextBox.Focus();
            }
            catch (Exception ex)
            {
                // On any failure the error is logged and shown, then the form closes.
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
                ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                Close();
            }
        }

        /// <summary>設定ボタンクリック</summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Trimming turns a whitespace-only entry into empty, which means deletion; for example
            // "  note " is returned as "note". Setting DialogResult closes the modal form.
            Memo = memoTextBox.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        /// <summary>閉じるボタンクリック</summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Designer

        private Label memoLabel;
        private TextBox memoTextBox;
        private ucCommandButton OkButton;
        private ucCommandButton CloseButton;

        private void InitializeComponent()
        {
            this.memoLabel = new Label();
            this.memoTextBox = new TextBox();
            this.OkButton = new ucCommandButton();
            this.CloseButton = new ucCommandButton();
            this.SuspendLayout();
            // 
            // memoLabel
            // 
            this.memoLabel.AutoSize = true;
            this.memoLabel.Font = new Font("MS UI Gothic", 12F);
            this.memoLabel.Location = new Point(12, 12);
            this.memoLabel.Name = "memoLabel";
            this.memoLabel.TabIndex = 0;
            this.memoLabel.Text = "メモ（" + MemoLenMax + "文字以内、空欄で削除）";
            // 
            // memoTextBox
            // 
            this.memoTextBox.Font = new Font("MS UI Gothic", 14.25F);
            this.memoTextBox.Location = new Point(12, 36);
            this.memoTextBox.MaxLength = MemoLenMax;
            this.memoTextBox.Name = "memoTextBox";
            this.memoTextBox.Size = new Size(440, 27);
            this.memoTextBox.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.OkButton.CustomIcon = ucCommandButton.IconType.None;
            this.OkButton.Location = new Point(206, 76);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new Size(120, 42);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "設定";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.CustomIcon = ucCommandButton.IconType.None;
            this.CloseButton.Location = new Point(332, 76);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(120, 42);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // MemoAddDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.CancelButton = this.CloseButton;
            this.ClientSize = new Size(464, 130);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.memoTextBox);
            this.Controls.Add(this.memoLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MemoAddDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "服薬メモ";
            this.Load += new EventHandler(this.MemoAddDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
