/*
 * Shows a heading, a remedy text and a read-only, scrollable detail text. These are set once in
 * the constructor, with null turned into empty strings. The dialog closes on its button or on
 * Escape through CancelButton. Because the controls are built in InitializeComponent within this
 * class, that call must come before the labels are filled.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Common;

namespace DosingChecker.SubView
{
    /// <summary>
    /// 共通メッセージ画面。見出し・対処方法・詳細情報（読取情報など）を表示する。
    /// </summary>
    public class CommonMessageDialog : BaseClass
    {
        /// <summary>コンストラクタ</summary>
        /// <param name="title">見出し</param>
        /// <param name="fix">対処方法</param>
        /// <param name="message">詳細情報</param>
        public CommonMessageDialog(string title, string fix, string message)
        {
            InitializeComponent();

            titleLabel.Text = title ?? string.Empty;
            fixLabel.Text = fix ?? string.Empty;
            messageTextBox.Text = message ?? string.Empty;
        }

        /// <summary>Loadイベント</summary>
        private void CommonMessageDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
                // 詳細情報は選択状態にしない
                messageTextBox.SelectionStart = 0;
                messageTextBox.SelectionLength = 0;
                // Without this, the detail box, the first control that can take focus in tab
                // order, would start out focused.
                CloseButton.Focus();
            }
            catch (Exception ex)
            {
                // A setup failure is only logged, and the dialog stays open.
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>閉じるボタンクリック</summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Designer

        private Label titleLabel;
        private Label fixTitleLabel;
        private Label fixLabel;
        private Label messageTitleLabel;
        private TextBox messageTextBox;
        private ucCommandButton CloseButton;

        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.fixTitleLabel = new Label();
            this.fixLabel = new Label();
            this.messageTitleLabel = new Label();
            this.messageTextBox = new TextBox();
            this.CloseButton = new ucCommandButton();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.titleLabel.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Bold);
            this.titleLabel.ForeColor = Color.Firebrick;
            this.titleLabel.Location = new Point(12, 12);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(560, 48);
            this.titleLabel.TabIndex = 0;
            // 
            // fixTitleLabel
            // 
            this.fixTitleLabel.AutoSize = true;
            this.fixTitleLabel.Font = new Font("MS UI Gothic", 12F);
            this.fixTitleLabel.Location = new Point(12, 68);
            this.fixTitleLabel.Name = "fixTitleLabel";
            this.fixTitleLabel.TabIndex = 1;
            this.fixTitleLabel.Text = "【対処方法】";
            // 
            // fixLabel
            // 
            this.fixLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.fixLabel.Font = new Font("MS UI Gothic", 12F);
            this.fixLabel.Location = new Point(24, 92);
            this.fixLabel.Name = "fixLabel";
            this.fixLabel.Size = new Size(548, 48);
            this.fixLabel.TabIndex = 2;
            // 
            // messageTitleLabel
            // 
            this.messageTitleLabel.AutoSize = true;
            this.messageTitleLabel.Font = new Font("MS UI Gothic", 12F);
            this.messageTitleLabel.Location = new Point(12, 148);
            this.messageTitleLabel.Name = "messageTitleLabel";
            this.messageTitleLabel.TabIndex = 3;
            this.messageTitleLabel.Text = "【詳細情報】";
            // 
            // messageTextBox
            // 
            this.messageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.messageTextBox.BackColor = Color.White;
            this.messageTextBox.Font = new Font("ＭＳ ゴシック", 11.25F);
            this.messageTextBox.Location = new Point(12, 172);
            this.messageTextBox.Multiline = true;
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.ReadOnly = true;
            this.messageTextBox.ScrollBars = ScrollBars.Both;
            this.messageTextBox.Size = new Size(560, 150);
            this.messageTextBox.TabIndex = 4;
            this.messageTextBox.WordWrap = false;
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.CustomIcon = ucCommandButton.IconType.None;
            this.CloseButton.Location = new Point(452, 332);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(120, 42);
            this.CloseButton.TabIndex = 5;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // CommonMessageDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.CancelButton = this.CloseButton;
            this.ClientSize = new Size(584, 386);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.messageTextBox);
            this.Controls.Add(this.messageTitleLabel);
            this.Controls.Add(this.fixLabel);
            this.Controls.Add(this.fixTitleLabel);
            this.Controls.Add(this.titleLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(600, 425);
            this.Name = "CommonMessageDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "確認";
            this.Load += new EventHandler(this.CommonMessageDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
