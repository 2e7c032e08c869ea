/*
 * Lets the user pick a JPEG file and reads all of it into memory. On cancel, or if the file is
 * gone, it returns false and leaves bytes as an empty array rather than null.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Common
{
    public static class DialogHelper
    {
        public static bool SelectJpegDialog(IWin32Window win32Window, out byte[] bytes)
        {
            bytes = Array.Empty<byte>();

            string path;

            using (var d = new OpenFileDialog())
            {
                d.Filter = "画像ファイル(*.jpg;*.jpeg;)|*.jpg;*.jpeg;";
                // Cancelling or closing the dialog returns false before any file is touched.
                if (d.ShowDialog(win32Window) != DialogResult.OK) return false;
                path = d.FileName;
            }

            if (path == null) return false;
            // Covers a file removed between selection and reading.
            if (!File.Exists(path)) return false;

            bytes = File.ReadAllBytes(path);
            return true;
        }
    }
}
