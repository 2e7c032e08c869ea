/*
 * Prints a picture of a form. PrintForm copies the form's client area into a bitmap with GDI
 * BitBlt, shows the print dialog and prints one landscape page. The bitmap is held in a static
 * field because the PrintPage handler, which scales and draws it, reads it from there. The bitmap
 * is disposed when PrintForm returns, so the handler works only during that call.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Velnelin.Common.Tools
{
    /// <summary>
    /// Form印刷クラス
    /// </summary>
    public class Print
    {
        ///<summary>
        /// 画像処理用api 指定した座標の画像をコピーする
        ///</summary>
        /// <param name="hdcDest">コピー先デバイスコンテキスト</param>
        /// <param name="nXDest">コピー先の開始位置x座標</param>
        /// <param name="nYDest">コピー先の開始位置y座標</param>
        /// <param name="nWidth">コピーする幅</param>
        /// <param name="nHeight">コピーする高さ</param>
        /// <param name="hdcSrc">コピー元デバイスコンテキスト</param>
        /// <param name="nXSrc">コピー元位置x座標</param>
        /// <param name="nYSrc">コピー元位置y座標</param>
        /// <param name="dwRop">コピー合成方法</param>
        /// <returns></returns>
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        //定数
        private const int SRCCOPY = 0x00CC0020;
        /// <summary>
        /// PrintForm sets and disposes this bitmap; PrintDocument1_PrintPage reads it.
        /// </summary>
        private static Bitmap formImage;

        /// <summary>
        /// フォーム印刷
        /// </summary>
        /// <param name="frm">対象のフォーム</param>
        public static void PrintForm(Form frm)
        {
            using (formImage = CaptureControl(frm)) //コントロールを画像ファイルにキャプチャ
            {
                PrintDocument printDoc1 = new PrintDocument(); //印刷処理用
                //オブジェクト生成
                printDoc1.PrintPage += new PrintPageEventHandler(PrintDocument1_PrintPage);
                printDoc1.DefaultPageSettings.Landscape = true;    //横向きで使用

                using (System.Windows.Forms.PrintDialog dig = new PrintDialog())
                {
                    dig.Document = printDoc1;
                    if (dig.ShowDialog() == DialogResult.OK)
                    {
                        // Print raises PrintPage on this thread before it returns, so formImage is
                        // still alive when the handler draws it.
                        printDoc1.Print();
                    }
                }
            }
        }

        /// <summary>
        /// コントロールのキャプチャ
        /// </summary>
        /// <param name="ctrl">コントロール</param>
        /// <returns>コントロールの画像</returns>
        private static Bitmap CaptureControl(Control ctrl)
        {
            using (Graphics g1 = ctrl.CreateGraphics())
            {
                //画面の大きさで画像Bitmapを生成
                Bitmap canvas = new Bitmap(ctrl.ClientRectangle.Width, ctrl.ClientRectangle.Height, g1);
                using (Graphics g2 = Graphics.FromImage(canvas))
                {
                    // BitBlt copies the pixels currently shown in the control's device context
                    // into the bitmap's context; SRCCOPY copies them unchanged. Both HDCs are
                    // released before the bitmap is returned, because a Graphics cannot be used
                    // while its HDC is held.
                    IntPtr hdc1 = g1.GetHdc();
                    IntPtr hdc2 = g2.GetHdc();
                    Print.BitBlt(hdc2, 0, 0, canvas.Width, canvas.Height, hdc1, 0, 0, SRCCOPY);

                    g1.ReleaseHdc(hdc1);
                    g2.ReleaseHdc(hdc2);
                    return canvas;
                }
            }
        }

        /// <summary>
        /// 印刷ページ描画処理
        /// </summary>
        private static void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            //Form印刷部分
            float scale = 1.0f;
            float margin = 20;  //余白

            //大きすぎる場合は小さくする
            if (formImage.Width > e.Graphics.VisibleClipBounds.Width)
            {
                // Example: a visible width of 1000 and an image width of 1200 give a scale of
                // (1000 − 40) / 1200 = 0.8.
                scale = (e.Graphics.VisibleClipBounds.Width - (margin * 2)) / formImage.Width;
            }
            if ((formImage.Height + (margin * 2)) * scale > e.Graphics.VisibleClipBounds.Height)
            {
                // Continuing the example with image height 900 and visible height 700: (900 + 40)
                // × 0.8 = 752 > 700, so the scale becomes (700 − 40) / (900 + 20) ≈ 0.717,
                // replacing the width-based scale.
                scale = (e.Graphics.VisibleClipBounds.Height - (margin * 2)) / (formImage.Height + margin);
            }
            // HasMorePages is left false, so the whole image goes on a single page.
            e.Graphics.DrawImage(formImage, margin, margin, formImage.Width * scale, formImage.Height * scale);
        }
    }
}
