/*
 * Captures the parent form as an image and lets the user save it as a PNG file, hiding the
 * progress display first so it stays out of the capture.
 */
using System;
using System.Threading.Tasks;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DosingChecker.Share;

namespace DosingChecker
{
    /// <summary>
    /// スクリーンプリント
    /// </summary>
    public class ScreenPrintExecutor : IScreenPrintExecutor
    {
        readonly Form _parentForm;
        readonly IContentProgress _contentProgress;

        public ScreenPrintExecutor(Form parentForm, IContentProgress contentProgress)
        {
            this._parentForm = parentForm;
            this._contentProgress = contentProgress;
        }

        public async Task<bool> ScreenPrintToSavePngAsync()
        {
            try
            {
                // フレームをかくして、保存の邪魔にならないようにする
                _contentProgress.HiddenProgress();

                // The bitmap matches the form's outer size, so drawing from the origin fills it
                // exactly; disposal follows a save or a cancel.
                using (var bmp = new Bitmap(_parentForm.Width, _parentForm.Height))
                {
                    _parentForm.DrawToBitmap(bmp, new Rectangle(0, 0, _parentForm.Width, _parentForm.Height));

                    // 出力先ファイルの指定用ダイアログを開く
                    var dlg = new SaveFileDialog()
                    {
                        AddExtension = true,
                        ValidateNames = true,
                        Filter = "png画像|*.png",
                    };

                    // Only OK writes the file; a cancel returns at once without saving.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        bmp.Save(dlg.FileName, ImageFormat.Png);
                    }
                    else
                    {
                        return await Task.FromResult(true);
                    }
                }
            }
            catch { }
            // Reached after a save or after any exception, so every path yields true.
            return await Task.FromResult(true);
        }
    }
}
