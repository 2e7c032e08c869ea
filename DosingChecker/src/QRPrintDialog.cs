/*
 * Lays out QR labels on A4 sheets of 3 columns by 8 rows, shows them in a preview and prints them
 * on request. The preview control and the print button both run the same PrintDocument. Its
 * BeginPrint handler rewinds the shared _printIndex, and each PrintPage call fills one sheet and
 * moves the index forward. DrawLabel draws each cell with a QR image on the left and text lines on
 * the right, and the text and the colour bar depend on the PrintType.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using Common;

namespace DosingChecker
{
    /// <summary>
    /// QRコード印刷画面(A4の24面ラベル用紙に印刷する)
    /// </summary>
    public class QRPrintDialog : BaseClass
    {
        /// <summary>
        /// 印刷するラベルの種類
        /// </summary>
        public enum PrintType
        {
            /// <summary>服薬予定(薬)ラベル</summary>
            Medicine,
            /// <summary>入居者・職員ラベル</summary>
            People,
        }

        /// <summary>用紙1枚の列数</summary>
        private const int ColumnCount = 3;

        /// <summary>用紙1枚の行数</summary>
        private const int RowCount = 8;

        /// <summary>QR画像の一辺(ピクセル)</summary>
        private const int QrBitmapSize = 200;

        private readonly PrintType _printType;

        private readonly List<QrPrintDataClass> _list;

        /// <summary>次に印刷するラベルの位置</summary>
        private int _printIndex;

        private System.ComponentModel.IContainer components;
        private Label titleLabel;
        private PrintPreviewControl previewControl;
        private PrintDocument printDocument;
        private Panel buttonPanel;
        private ucCommandButton PrintButton;
        private ucCommandButton CancelButton;

        protected override string ThisName => "QRコード印刷";

        /// <summary>
        /// QRコード印刷画面
        /// </summary>
        /// <param name="printType">ラベルの種類</param>
        /// <param name="list">印刷するラベル(1件1枚)</param>
        public QRPrintDialog(PrintType printType, List<QrPrintDataClass> list)
        {
            this.InitializeComponent();

            this._printType = printType;
            // A null list becomes empty, so later Count and indexing need no null checks; an empty
            // list gives the title [0枚] and one blank page.
            this._list = list ?? new List<QrPrintDataClass>();
        }

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        private void QRPrintDialog_Load(object sender, EventArgs e)
        {
            try
            {
                base.Init();

                // The bracketed count is the number of labels, not the number of sheets: 30
                // entries show [30枚] and fill two sheets.
                this.titleLabel.Text = $"{(this._printType == PrintType.Medicine ? "服薬予定" : "入居者・職員")}QRコード印刷 [{this._list.Count}枚]";
                // Assigning the document makes the preview control render it, which runs
                // BeginPrint and then PrintPage for each previewed page.
                this.previewControl.Document = this.printDocument;
            }
            catch (Exception ex)
            {
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());
                base.ShowErrorDialog(ErrorMessageResource.FormInitializeError);
                base.Close();
            }
        }

        /// <summary>
        /// 印刷ボタンクリックイベント
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is bound to printDocument, so the printer and settings chosen here
                // apply to the Print call below; cancelling leaves the form open.
                using (var printDialog = new PrintDialog { Document = this.printDocument, UseEXDialog = true })
                {
                    if (printDialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                this.printDocument.Print();

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                base.LogError(ex, MethodBase.GetCurrentMethod(), "QRコードの印刷でエラーが発生しました。");
                base.ShowErrorDialog("QRコードの印刷でエラーが発生しました。");
            }
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 印刷(プレビュー)開始
        /// </summary>
        private void PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // The preview and the real print each start here, so without this reset a print after
            // the preview would begin past the last label and produce only a blank page.
            this._printIndex = 0;
        }

        /// <summary>
        /// 1ページ分のラベルを描画する
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            var bounds = e.PageBounds;
            var cellWidth = bounds.Width / ColumnCount;
            // Cells are cut from the full page bounds, ignoring margins, by integer division; an
            // A4 page of 827×1169 hundredths of an inch gives 275×146 cells.
            var cellHeight = bounds.Height / RowCount;

            using (var font = new Font("MS UI Gothic", 10F))
            using (var smallFont = new Font("MS UI Gothic", 8F))
            {
                // i numbers the cells of this page and _printIndex runs across pages; the loop
                // stops after 24 cells or at the end of the list. Cells fill row by row, so i = 4
                // is column 1, row 1.
                for (var i = 0; i < ColumnCount * RowCount && this._printIndex < this._list.Count; i++, this._printIndex++)
                {
                    var cell = new Rectangle(
                        bounds.Left + (i % ColumnCount) * cellWidth,
                        bounds.Top + (i / ColumnCount) * cellHeight,
                        cellWidth,
                        cellHeight);
                    this.DrawLabel(e.Graphics, cell, this._list[this._printIndex], font, smallFont);
                }
            }

            // Asks for another PrintPage call while labels remain; 30 labels give 24 on the first
            // page and 6 on the second.
            e.HasMorePages = this._printIndex < this._list.Count;
        }

        /// <summary>
        /// ラベル1枚を描画する(左にQR、右に文字)
        /// </summary>
        private void DrawLabel(Graphics g, Rectangle cell, QrPrintDataClass data, Font font, Font smallFont)
        {
            var padding = 8;
            // The QR area is a square as tall as the cell minus padding on both sides, e.g. 146 −
            // 16 = 130 for an A4 cell.
            var qrSize = cell.Height - padding * 2;
            var qrRect = new Rectangle(cell.Left + padding, cell.Top + padding, qrSize, qrSize);

            using (var bmp = new Bitmap(QrBitmapSize, QrBitmapSize))
            {
                // A using variable cannot be passed by ref, so the call receives the separate
                // local qrBmp; whatever qrBmp holds afterwards is drawn, scaled from 200 pixels to
                // qrRect.
                var qrBmp = bmp;
                QR.CreateQR(ref qrBmp, data.qrData ?? string.Empty);
                g.DrawImage(qrBmp, qrRect);
            }

            // The text fills the width right of the QR area, less padding on both sides: for an A4
            // cell, 275 − 138 − 16 = 121.
            var textRect = new RectangleF(qrRect.Right + padding, cell.Top + padding, cell.Right - qrRect.Right - padding * 2, qrSize);
            var lines = new List<string> { data.name ?? string.Empty };
            if (this._printType == PrintType.Medicine)
            {
                // 服用時点の色をバーで示す
                using (var brush = new SolidBrush(Color.FromArgb(255, Color.FromArgb(data.barColor))))
                {
                    // barColor is read as an ARGB int with its alpha forced to 255, so a value
                    // holding only RGB, such as 0x00FF0000, still paints an opaque bar 6 units
                    // high.
                    g.FillRectangle(brush, textRect.Left, textRect.Bottom - 6, textRect.Width, 6);
                }
                // 頓服と日付を問わないQRは日付を印字しない
                lines.Add(!data.isTonpuku && data.date != DateTime.MaxValue ? data.date.ToString("yyyy年MM月dd日") : "----年--月--日");
                lines.Add(data.dosingKindName ?? string.Empty);
            }
            else
            {
                lines.Add(data.roomNo ?? string.Empty);
            }

            var y = textRect.Top;
            foreach (var line in lines)
            {
                // Only the first line starts at the top, so the name uses the 10-point font and
                // later lines the 8-point one. Each layout box ends at the text area's bottom,
                // which clips overflowing text.
                var f = y == textRect.Top ? font : smallFont;
                g.DrawString(line, f, Brushes.Black, new RectangleF(textRect.Left, y, textRect.Width, textRect.Bottom - y));
                y += f.GetHeight(g) + 4;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new Label();
            this.previewControl = new PrintPreviewControl();
            this.printDocument = new PrintDocument();
            this.buttonPanel = new Panel();
            this.PrintButton = new ucCommandButton();
            this.CancelButton = new ucCommandButton();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = Color.FromArgb(128, 128, 255);
            this.titleLabel.Dock = DockStyle.Top;
            this.titleLabel.Font = new Font("ＭＳ ゴシック", 15.75F);
            this.titleLabel.ForeColor = Color.White;
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new Padding(10, 0, 0, 0);
            this.titleLabel.Size = new Size(584, 40);
            this.titleLabel.Text = "QRコード印刷";
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // previewControl
            // 
            this.previewControl.AutoZoom = true;
            this.previewControl.Dock = DockStyle.Fill;
            this.previewControl.Name = "previewControl";
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "QRコード";
            this.printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            this.printDocument.BeginPrint += new PrintEventHandler(this.PrintDocument_BeginPrint);
            this.printDocument.PrintPage += new PrintPageEventHandler(this.PrintDocument_PrintPage);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.PrintButton);
            this.buttonPanel.Controls.Add(this.CancelButton);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new Size(584, 54);
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.PrintButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Blue;
            this.PrintButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.PrintButton.CustomIcon = ucCommandButton.IconType.Output;
            this.PrintButton.FlatAppearance.BorderSize = 0;
            this.PrintButton.FlatStyle = FlatStyle.Flat;
            this.PrintButton.Font = new Font("メイリオ", 12F);
            this.PrintButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.PrintButton.Location = new Point(326, 6);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new Size(120, 42);
            this.PrintButton.TabIndex = 0;
            this.PrintButton.Text = "印刷";
            this.PrintButton.Click += new EventHandler(this.PrintButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CancelButton.BackgroundCustomImage = ucCommandButton.BackgroundColorType.Gray;
            this.CancelButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.CancelButton.CustomIcon = ucCommandButton.IconType.Close;
            this.CancelButton.FlatAppearance.BorderSize = 0;
            this.CancelButton.FlatStyle = FlatStyle.Flat;
            this.CancelButton.Font = new Font("メイリオ", 12F);
            this.CancelButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.CancelButton.Location = new Point(452, 6);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new Size(120, 42);
            this.CancelButton.TabIndex = 1;
            this.CancelButton.Text = "キャンセル";
            this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // QRPrintDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(239, 246, 253);
            this.ClientSize = new Size(584, 761);
            this.Controls.Add(this.previewControl);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.titleLabel);
            this.MinimizeBox = false;
            this.Name = "QRPrintDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "QRコード印刷画面";
            this.Load += new EventHandler(this.QRPrintDialog_Load);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
