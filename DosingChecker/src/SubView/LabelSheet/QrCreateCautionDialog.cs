/*
 * Shows a fixed list of precautions for printing QR label sheets in a bordered label, and closes
 * on its button or the Esc key.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Common;

namespace DosingChecker.SubView.LabelSheet
{
    /// <summary>
    /// QRラベルシート作成時の注意事項画面
    /// </summary>
    public class QrCreateCautionDialog : BaseClass
    {
        /// <summary>注意事項</summary>
        private const string CautionText =
            "QRラベルシートを印刷する際は、以下の点にご注意ください。" + "\r\n\r\n" +
            "・印刷時は拡大・縮小をせず、「実際のサイズ(100%)」で印刷してください。" + "\r\n" +
            "　(「用紙に合わせる」等の設定では、ラベルの位置がずれます)" + "\r\n\r\n" +
            "・ラベル用紙は、画面に表示されている型式の用紙をご使用ください。" + "\r\n\r\n" +
            "・初めて印刷する場合は、普通紙に試し印刷してラベル用紙と重ね、" + "\r\n" +
            "　位置がずれていないことを確認してください。" + "\r\n" +
            "　ずれている場合は、余白(左・上)を調整してください。" + "\r\n\r\n" +
            "・印刷したQRコードが読取れることを確認してからご使用ください。";

        /// <summary>コンストラクタ</summary>
        public QrCreateCautionDialog()
        {
            InitializeComponent();
            // The text is set after InitializeComponent, because that call is what creates
            // cautionLabel.
            cautionLabel.Text = CautionText;
        }

        /// <summary>Loadイベント</summary>
        private void QrCreateCautionDialog_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                // A failure during initialisation is only logged; the dialog is not closed, so the
                // precautions can still be read.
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
        private Label cautionLabel;
        private ucCommandButton CloseButton;

        /// <summary>
        /// CancelButton is set to CloseButton, so pressing Esc clicks that button and closes the
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.cautionLabel = new Label();
            this.CloseButton = new ucCommandButton();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Bold);
            this.titleLabel.ForeColor = Color.Firebrick;
            this.titleLabel.Location = new Point(12, 12);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "QRラベル印刷時の注意事項";
            // 
            // cautionLabel
            // 
            this.cautionLabel.BackColor = Color.FloralWhite;
            this.cautionLabel.BorderStyle = BorderStyle.FixedSingle;
            this.cautionLabel.Font = new Font("MS UI Gothic", 12F);
            this.cautionLabel.Location = new Point(12, 44);
            this.cautionLabel.Name = "cautionLabel";
            this.cautionLabel.Padding = new Padding(10);
            this.cautionLabel.Size = new Size(560, 250);
            this.cautionLabel.TabIndex = 1;
            // 
            // CloseButton
            // 
            this.CloseButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Orange;
            this.CloseButton.CustomIcon = ucCommandButton.IconType.None;
            this.CloseButton.Location = new Point(452, 304);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(120, 42);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // QrCreateCautionDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.CancelButton = this.CloseButton;
            this.ClientSize = new Size(584, 358);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.cautionLabel);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QrCreateCautionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "注意事項";
            this.Load += new EventHandler(this.QrCreateCautionDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
