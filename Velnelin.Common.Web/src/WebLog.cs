/*
 * Writes timestamped text lines to a log file per day, under either a fixed default directory or
 * one the caller gives. Callers share the single instance from GetInstance. Each Write call
 * prefixes the current time. The private writer then calls DirectoryManager.CreateDirectory for
 * the directory and appends the line to a file named for today's date in Shift-JIS, reporting any
 * failure only to the console.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using Velnelin.Common.Tools;

namespace Velnelin.Common.Web
{
    public class WebLog
    {
        /// <summary>共通ログ格納ディレクトリ</summary>
        private const string DEFAULT_PATH = @"C:\Velnelin\Log";
        private static readonly WebLog _Instance = new WebLog();

        private WebLog()
        {
        }

        /// <summary>
        /// 例外ログ出力
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="ex">Exception</param>
        /// <param name="mb">MethodBase</param>
        public void WriteExceptionLog(string path, Exception ex, MethodBase mb)
        {
            // There is no separator between the bracketed method name and the stack trace, so the
            // trace follows directly after "[Name]".
            var exceptionMsg = ex.Message + " [" + mb.Name + "]" + ex.StackTrace;
            Write(path, exceptionMsg);
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="logMsg">ログメッセージ</param>
        public void Write(string logMsg)
        {
            Write(DEFAULT_PATH, logMsg);
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="logMsg">ログメッセージ</param>
        public void Write(string path, string logMsg)
        {
            // yyyymmdd hhmmss.fff + Tab + ログ化させたい文字列
            logMsg = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + "\t" + logMsg;
            WriteLog(path, logMsg);
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="path">パス</param>
        /// <param name="msg">出力メッセージ</param>
        private void WriteLog(string path, string msg)
        {
            try
            {
                DirectoryManager.CreateDirectory(path);
                // The name is taken at each write, so lines written on different days land in
                // different files.
                var filePath = DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                // Opens in append mode and disposes after one line, so each call reopens the file.
                using (var sw = new StreamWriter(CommonLogic.AddYen(path) + filePath, true, Encoding.GetEncoding("Shift-JIS")))
                {
                    sw.WriteLine(msg);
                }
            }
            catch (Exception ex)
            {
                // Exceptions inside the try block are not rethrown, so a failed log write does not
                // stop the caller.
                Console.WriteLine("ログ書き込み時に予期しない異常が発生しました。 Ex[" + ex.Message + "]");
            }
        }

        /// <summary>
        /// Returns the instance built at type initialization; the private constructor keeps others
        /// from being created.
        /// </summary>
        public static WebLog GetInstance()
        {
            return _Instance;
        }
    }
}
