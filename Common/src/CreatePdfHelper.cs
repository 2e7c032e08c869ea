/*
 * Writes PDF bytes to a uniquely named file in the current directory, opens it in a viewer and
 * blocks until that viewer process exits. It tries the first existing executable from
 * AcrobatExePathList and falls back to the shell's default application when none exists or
 * launching throws. Cleanup sits in finally, so deletion is attempted even if writing or opening
 * fails.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Common
{
    public static class CreatePdfHelper
    {
        public static void Create(string pdfBase64)
        {
            // Invalid base64 throws FormatException here, before any file is created.
            var pdfBytes = Convert.FromBase64String(pdfBase64);

            Create(pdfBytes);
        }

        public static void Create(byte[] pdfBytes)
        {
            // The GUID gives each call its own name; the relative name resolves against the
            // current directory, which matches the full path built below.
            var fileName = $"createqrpdf_{Guid.NewGuid()}.pdf";

            try
            {
                using (var stream = new FileStream(fileName, FileMode.Create))
                {
                    stream.Write(pdfBytes, 0, pdfBytes.Length);
                }

                ProcessStartEndWait(Path.Combine(Environment.CurrentDirectory, fileName));

            }
            finally
            {

                // QRコードPDFファイルの削除
                try
                {
                    // The wildcard deletes every createqrpdf_*.pdf file in the current directory,
                    // including those left by earlier calls; a file that cannot be deleted is
                    // skipped silently.
                    var textFiles =
                        Directory.GetFiles(Environment.CurrentDirectory, "createqrpdf_*.pdf");
                    foreach (var tf in textFiles)
                    {
                        try
                        {
                            File.Delete(tf);
                        }
                        catch
                        {
                        }
                    }
                }
                catch (IOException)
                {
                    // NOOP
                }
            }
        }

        public static void ProcessStartEndWait(string pdfFilePath)
        {
            // Adobe で開く
            if (FindAcrobatExePath(out string acrobatExePath))
            {
                try
                {
                    // Any exception from starting or waiting on the executable falls through to
                    // the default application.
                    KickToAcrobatExe(acrobatExePath: acrobatExePath, pdfFilePath: pdfFilePath);
                }
                catch
                {
                    // 失敗した場合は既定のアプリで開いて閉じるまで待つ。
                    KickToDefaultApp(pdfFilePath: pdfFilePath);
                }
            }
            else
            {
                // 既定で指定された pdf の view アプリで開いて閉じるまで待つ。
                KickToDefaultApp(pdfFilePath: pdfFilePath);
            }
        }

        private static void KickToAcrobatExe(string acrobatExePath, string pdfFilePath)
        {
            Process? proc = null;
            try
            {
                // 新しいインスタンスで開き、閉じるまで待つ
                proc = Process.Start(new ProcessStartInfo(acrobatExePath, "/n " + pdfFilePath));
                // Process.Start can return null when no new process is started, and the method
                // then returns at once.
                proc?.WaitForExit();
            }
            finally
            {
                proc?.Dispose();
            }
        }

        private static void KickToDefaultApp(string pdfFilePath)
        {
            Process? proc = null;
            try
            {
                proc = ViewBrowserHelper.ShellOpen(pdfFilePath);
                // WaitForExit blocks the calling thread, so on the UI thread the form stays
                // unresponsive until the viewer closes.
                proc?.WaitForExit();
            }
            finally
            {
                proc?.Dispose();
            }
        }

        private static bool FindAcrobatExePath(out string? acrobatExePath)
        {
            // Paths are checked in list order, and the first one that exists is used.
            foreach (var path in AcrobatExePathList())
            {
                if (File.Exists(path))
                {
                    acrobatExePath = path;
                    return true;
                }
            }

            acrobatExePath = null;
            return false;
        }

        private static string[] AcrobatExePathList()
        {
            // The Program Files entry is listed before the x86 one, so it is found first.
            return new[] {
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    @"Adobe\Acrobat DC\Acrobat\Acrobat.exe"),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                    @"Adobe\Acrobat Reader DC\Reader\AcroRd32.exe"),
            };
        }

    }
}
