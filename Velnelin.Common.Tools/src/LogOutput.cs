/*
 * Provides a process-wide file logger: callers on any thread queue timestamped entries, and a
 * background thread appends them one at a time to a daily text file named after each entry's date.
 * Init must run before any Write, because it creates the list, the semaphore and the event that
 * the other methods use, and it starts both background threads. The semaphore guards the shared
 * list, and the manual-reset event tells the writer thread that entries are waiting. A second
 * background thread deletes daily files older than the retention period. The optional
 * LogWriteEvent lets callers see each entry as it is queued.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Threading;
using System.IO;

namespace Velnelin.Common.Tools
{
    /// <summary>
    /// ファイルログ出力クラス
    /// </summary>
    public class LogOutput
    {
        /// <summary>
        /// Default output directory and default retention in days (30), used by the Init overloads
        /// that leave them out.
        /// </summary>
        private const string LOG_DIR = @"C:\Velnelin\Log\";
        private const int LOG_DELETE = 30;

        /// <summary>
        /// The member name, not its number, is written into each log line, so renaming a member
        /// changes the text in the files.
        /// </summary>
        public enum LogKind
        {
            Log = 0,
            Guidance,
            Warning,
            Error,
        }

        #region Private Field

        /// <summary>ログ格納受け渡し用スレッド</summary>
        private Thread loggingThread;
        /// <summary>ログ削除用スレッド(保存期間切れの削除)</summary>
        private Thread logDeleteThread;
        /// <summary>ログデータ情報</summary>
        private List<LogData> logData;
        /// <summary>スレッド制御用オブジェクト</summary>
        private ManualResetEvent mreDataWait;
        /// <summary>ログデータ排他制御用セマフォ</summary>
        private Semaphore semLogIO;
        /// <summary>ログ保存期間(単位：日)</summary>
        private int saveDay;

        #endregion

        #region Event

        /// <summary>ログデータ入力時に発生</summary>
        /// <param name="dt">ログデータが発生した日時</param>
        /// <param name="kind">ログデータの種別</param>
        /// <param name="msg">ログデータのメッセージ</param>
        public delegate void LogWriteEventDelegate(DateTime dt, LogKind kind, string msg);

        /// <summary>ログデータ入力時に発生</summary>
        public event LogWriteEventDelegate LogWriteEvent;

        /// <summary>ログデータ入力時に発生処理を行う</summary>
        /// <param name="dt">ログデータが発生した日時</param>
        /// <param name="kind">ログデータの種別</param>
        /// <param name="msg">ログデータのメッセージ</param>
        private void OnLogWriteEvent(DateTime dt, LogKind kind, string msg)
        {
            // Handlers run synchronously on the thread that called Write. SetLogData swallows any
            // exception they throw.
            if (LogWriteEvent != null)
            {
                LogWriteEvent(dt, kind, msg);
            }
        }
        #endregion

        /// <summary>ログデータ出力ファイルパス</summary>
        private string outputDir = string.Empty;

        /// <summary>ログデータ格納用クラス</summary>
        private class LogData
        {
            public DateTime dt;
            public LogKind kind;
            public string msg;
        }

        private LogOutput()
        {
        }

        /// <summary>
        /// Created when the type is initialised. Because the constructor is private, GetInstance is
        /// the only way to reach it, so all callers share one queue and one pair of threads.
        /// </summary>
        private readonly static LogOutput _Instance = new LogOutput();

        ~LogOutput()
        {
        }

        /// <summary>初期化</summary>
        public void Init()
        {

            Init(LOG_DIR, LOG_DELETE);
        }

        /// <summary>初期化</summary>
        /// <param name="dir">出力ファイルパス</param>
        public void Init(string dir)
        {
            Init(dir, LOG_DELETE);
        }

        /// <summary>初期化</summary>
        /// <param name="day">ファイルの保存期間(単位：日)</param>
        public void Init(int day)
        {
            Init(LOG_DIR, day);
        }

        /// <summary>初期化</summary>
        /// <param name="dir">出力ファイルへのパス</param>
        /// <param name="day">ファイルの保存期間(単位：日)</param>
        public void Init(string dir, int day)
        {
            //初期化
            logData = new List<LogData>();
            // A count of 1 makes the semaphore act as a lock around logData. mreDataWait starts
            // unsignalled, so the writer thread waits until the first entry arrives.
            semLogIO = new Semaphore(1, 1);
            mreDataWait = new ManualResetEvent(false);
            outputDir = dir;
            saveDay = day;
            //ログ出力スレッド起動
            loggingThread = new Thread(LoggintThread);
            // Background threads do not keep the process alive, so entries still queued when the
            // process exits are not written.
            loggingThread.IsBackground = true;
            loggingThread.Start();
            //ログ削除出力スレッド起動
            logDeleteThread = new Thread(LogDeleteThread);
            logDeleteThread.IsBackground = true;
            logDeleteThread.Start();
        }

        /// <summary>ログ出力</summary>
        /// <param name="msg">出力するメッセージ</param>
        public void Write(string msg)
        {
            Write(LogKind.Log, msg, true);
        }

        /// <summary>ログ出力</summary>
        /// <param name="kind">ログ種別</param>
        /// <param name="msg">出力するメッセージ</param>
        /// <param name="isLogWriteEvent">処理結果イベントハンドラ呼出するかどうか</param>
        public void Write(LogKind kind, string msg, bool isLogWriteEvent = true)
        {
            LogData ldata = new LogData();
            // The time is taken here, at queue time, so the line's timestamp and the file's date
            // reflect when Write was called, not when the writer thread gets to the entry.
            ldata.dt = DateTime.Now;
            ldata.kind = kind;
            ldata.msg = msg;

            SetLogData(ldata, isLogWriteEvent);
        }

        /// <summary>ログ出力</summary>
        /// <param name="ex">出力する例外</param>
        /// <param name="mb">呼出し元メソッド情報</param>
        /// <param name="isLogWriteEvent">処理結果イベントハンドラ呼出するかどうか</param>
        public void WriteException(Exception ex, MethodBase mb, bool isLogWriteEvent = true)
        {
            LogData ldata = new LogData();
            ldata.dt = DateTime.Now;
            ldata.kind = LogKind.Error;
            // The message is the exception text, then the caller's method name in brackets, then
            // the stack trace; for example "Timeout [Send]" followed by the trace.
            ldata.msg = ex.Message + " [" + mb.Name + "]" + ex.StackTrace;

            SetLogData(ldata, isLogWriteEvent);
        }

        /// <summary>ログデータ情報の設定</summary>
        /// <param name="data">設定するログデータ情報</param>
        /// <param name="isLogWriteEvent">処理結果イベントハンドラ呼出するかどうか</param>
        private void SetLogData(LogData data, bool isLogWriteEvent = true)
        {
            //ログデータ情報格納
            semLogIO.WaitOne();
            try
            {
                logData.Add(data);
                // The event is set inside the lock, so the writer thread finds the new entry in
                // the list when it wakes.
                mreDataWait.Set();
            }
            finally
            {
                semLogIO.Release();
            }

            if (!isLogWriteEvent)
            {
                return;
            }

            //イベント発火
            try
            {
                // The event is raised after the lock is released, so a slow handler does not block
                // other writers or the writer thread. Handler exceptions are discarded, so queuing
                // a log entry never throws to the caller.
                OnLogWriteEvent(data.dt, data.kind, data.msg);
            }
            catch { }
        }

        /// <summary>ログデータ取得</summary>
        /// <returns>ログデータ情報</returns>
        private LogOutput.LogData GetLogData()
        {
            semLogIO.WaitOne();
            try
            {
                // Takes the oldest entry first, so lines reach the file in queue order. It assumes
                // the list holds at least one entry; LoggintThread calls it only after the event
                // has reported one.
                LogOutput.LogData ret = this.logData[0];
                this.logData.RemoveAt(0);
                return ret;
            }
            finally
            {
                semLogIO.Release();
            }
        }

        /// <summary>ログ出力情報を調査</summary>
        /// <returns>情報有無</returns>
        private Boolean CheckLogData()
        {
            semLogIO.WaitOne();
            try
            {
                // Brings the event back in line with the list. The writer resets the event after
                // each signal, so this check sets it again while entries remain, and a backlog
                // drains without waiting for new writes.
                if (logData == null || logData.Count == 0)
                {
                    // ログ出力対象がない為、イベントリセット
                    mreDataWait.Reset();
                    return false;
                }
                else
                {
                    // ログ出力対象があるため、イベントセット
                    mreDataWait.Set();
                    return true;
                }
            }
            finally
            {
                semLogIO.Release();
            }
        }

        /// <summary>ログ出力スレッドメソッド</summary>
        private void LoggintThread()
        {
            // Stays true while no error has been printed since the last successful write, so only
            // the first failure in a run of failures reaches the console.
            Boolean breportErr = true;

            while (true)
            {
                try
                {
                    //ログ情報チェック
                    CheckLogData();

                    // ログ情報出力・情報が存在しない場合は待機
                    if (!mreDataWait.WaitOne(1000))
                    {
                        continue;
                    }

                    // ログ情報出力・イベントリセット
                    mreDataWait.Reset();
                    LogOutput.LogData data = GetLogData();

                    //出力先フォルダがなかったら作成する。
                    DirectoryManager.CreateDirectory(outputDir);

                    // 出力ファイル名
                    string fileName = data.dt.ToString("yyyy-MM-dd") + ".txt";

                    //ファイル出力
                    using (StreamWriter sw = new StreamWriter(outputDir + @"\" + fileName, true, Encoding.GetEncoding("Shift-JIS")))
                    {
                        // Each line holds the timestamp to the millisecond, the kind name and the
                        // message, separated by tabs. A message that contains line breaks spans
                        // several lines.
                        sw.WriteLine(data.dt.ToString("yyyy/MM/dd HH:mm:ss.fff") + "\t" + data.kind.ToString() + "\t" + data.msg);
                    }
                    breportErr = true;
                }
                catch (ThreadAbortException)
                {
                    //強制終了して終わる為、エラー出力しない
                }
                catch (Exception ext)
                {
                    //エラーが出続ける場合は初回以降出力しない
                    if (breportErr)
                    {
                        Console.WriteLine("ログ出力エラー " + ext.Message);
                        breportErr = false;
                    }
                }
            }
        }

        /// <summary>ログ削除スレッドメソッド</summary>
        private void LogDeleteThread()
        {
            // -1 never equals a real day of the month (1–31), so the first pass always runs a
            // cleanup.
            int preDay = -1;
            Boolean breportErr = true;

            while (true)
            {
                try
                {
                    DateTime dt = DateTime.Now;
                    // 日にち変更毎に古いファイルを削除する
                    if (dt.Day == preDay)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    // 日にち更新
                    preDay = dt.Day;

                    //出力先フォルダがない為、終了する
                    if (System.IO.Directory.Exists(outputDir) == false)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }

                    //ログ出力対象を取得
                    string[] files = System.IO.Directory.GetFiles(outputDir);

                    for (int i = 0; i < files.Length; i++)
                    {
                        //ファイル名から日時を作成して比較を行う
                        DateTime targetDt;
                        // The full path, with ".txt" and CommonLogic.AddYen(outputDir) removed, is
                        // parsed as a date. Files whose remaining name does not parse are never
                        // deleted.
                        if (DateTime.TryParse(files[i].Replace(".txt", "").Replace(CommonLogic.AddYen(outputDir), ""), out targetDt))
                        {
                            // ファイル名が日付に変換できるものだけを削除対象とする
                            if (dt.AddDays(-saveDay) > targetDt)
                            {
                                System.IO.File.Delete(files[i]);
                            }
                        }
                    }
                    breportErr = true;
                }
                catch (ThreadAbortException)
                {
                    //強制終了して終わる為、エラー出力しない
                }
                catch (Exception ext)
                {
                    //エラーが出続ける場合は初回以降出力しない
                    if (breportErr)
                    {
                        Console.WriteLine("ログ削除エラー " + ext.Message);
                        breportErr = false;
                    }
                }
            }
        }
        /// <summary>ログ出力インスタンスの取得</summary>
        /// <returns></returns>
        public static LogOutput GetInstance()
        {
            return _Instance;
        }
    }
}
