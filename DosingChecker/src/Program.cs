/*
 * Starts the application as a single running instance, guarded by a named mutex, then runs the
 * startup steps in a fixed order. The order is: copy the icon, load and migrate settings, start
 * logging, show the optional server dialog, initialise the web service, register the client, log
 * in, and finally run the main form. Each gate that returns false ends Main before
 * Application.Run, and the finally block always gives up the mutex. RestartApplication only sets a
 * flag and exits the message loop. Main relaunches the executable after the mutex is closed, so
 * the new process can acquire it.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Common;
using Velnelin.Common.Tools;

namespace DosingChecker
{
    static class Program
    {
        /// <summary>
        /// Set only by RestartApplication and read only after the message loop has ended and the
        /// mutex is closed.
        /// </summary>
        private static bool _restarting;

        public static bool IsJwtInvalidNotifyCompleted { get; set; }

        /// <summary>
        /// アプリケーション バージョン
        /// </summary>
        public static string Version => Utils.AppVersion.GetVersion();

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Every process creates the mutex under the same name, which lets a second launch
            // detect the first.
            Mutex mutex = new Mutex(false, "Dosing-CHECKER");

            //TLS1.1以上を有効化
            ServicePointManager.SecurityProtocol
                = SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;

            bool isLocked = false;

            try
            {
                try
                {
                    // A zero timeout returns at once: true if this process now owns the mutex,
                    // false if another instance holds it.
                    isLocked = mutex.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    // The previous owner exited without releasing the mutex, so ownership passes
                    // to this thread and it counts as acquired.
                    isLocked = true;
                }


                if (!isLocked)
                {
                    MessageBox.Show("多重起動された為、アプリケーションを終了します。", "服薬支援システム 起動エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // アイコンをCopyしておく。
                CopyIcon();

                // Settings must be loaded first, because the server-dialog switch and the client
                // id both come from them.
                var parameter = InitializeParameter();

                if (!InitializeConnectServer(parameter.param.webServiceDebug))
                {
                    return;
                }

                // Runs only after the connection gate has passed and before the client and login
                // dialogs.
                WebService.Initial.GetInstance().Init();

                if (!InitializeClientAuth(parameter.param.clientID))
                {
                    return;
                }

                if (!InitializeLoginAuth())
                {
                    return;
                }

                Application.Run(new DosingCheckerMain());
            }
            finally
            {
                // Only the owning thread may release the mutex, and ReleaseMutex on an unowned
                // mutex throws, hence the check.
                if (isLocked)
                {
                    mutex.ReleaseMutex();
                }
                mutex.Close();
            }

            // Starting the new process only after Close means its own WaitOne(0) finds the mutex
            // free.
            if (_restarting)
            {
                System.Diagnostics.Process.Start(Application.ExecutablePath);
            }
        }

        public static void RestartApplication()
        {
            _restarting = true;
            // Exit ends Application.Run in Main, so the finally block and the restart check then
            // run.
            Application.Exit();
        }

        /// <summary>
        /// Writes the embedded icon to a fixed path only when no file exists there yet. Any error,
        /// such as a missing folder, is swallowed so that startup continues.
        /// </summary>
        private static void CopyIcon()
        {
            try
            {
                // アイコンをCopyしておく。
                string saveFile = @"C:\Velnelin\favicon.ico";
                if (System.IO.File.Exists(saveFile) == false)
                {
                    System.Drawing.Icon icon = Properties.Resources.favicon;
                    using (var fileStream = System.IO.File.Create(saveFile))
                    {
                        icon?.Save(fileStream);
                        fileStream.Flush(true);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 基本設定ファイルを読み込む
        /// </summary>
        /// <returns></returns>
        private static Parameters InitializeParameter()
        {
            var parameter = Parameters.GetInstance();
            parameter.Load(@"C:\Velnelin\ParamDosing.xml", -1);
            // A missing or unparsable device id is replaced with a new GUID and saved at once, so
            // the same id is reused on later launches.
            if (!Guid.TryParse(parameter.param.DeviceIdV1, out var g))
            {
                parameter.param.DeviceIdV1 = Guid.NewGuid().ToString();
                parameter.Save(@"C:\Velnelin\ParamDosing.xml");
            }
            // Each migration is guarded by its own flag, so it runs once per settings file.
            // Logging starts only after them, and their failures are silently ignored.
            Migration20220325(parameter);
            Migration20220517(parameter);
            LogOutput.GetInstance().Init(parameter.param.logDir, parameter.param.logSaveDay);

            // Visual styles must be enabled before any window is created; this precedes the first
            // dialog, though not the duplicate-launch message box.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            return parameter;
        }

        private static void Migration20220325(Parameters p)
        {
            // Migration:
            //	一度 表示用UserSettingを未設定の場合設定する。

            try
            {
                // The flag is set and saved together with the column changes, so the columns are
                // hidden only once and later user choices are kept.
                if (!p.param.IsMigrationDosingResultPlanVisibleColumn)
                {
                    p.param.PrescriveResultListColumnVisible.IsPlan = false;
                    p.param.PrescriveResultListColumnVisible.IsResult = false;
                    p.param.IsMigrationDosingResultPlanVisibleColumn = true;

                    p.Save(@"C:\Velnelin\ParamDosing.xml");
                }
            }
            catch
            {

            }

        }

        private static void Migration20220517(Parameters p)
        {
            // Migration:
            //	一度 利用者一覧の表示項目の見直しが入った為、見直した。
            try
            {
                // Same one-time pattern for the resident list: three columns are hidden, then the
                // flag is saved so this never repeats.
                if (!p.param.IsMigration20220517)
                {
                    p.param.ResidentMasterColumnVisible.RowNo = false;
                    p.param.ResidentMasterColumnVisible.LocalId = false;
                    p.param.ResidentMasterColumnVisible.NfcStatus = false;
                    p.param.IsMigration20220517 = true;

                    p.Save(@"C:\Velnelin\ParamDosing.xml");
                }
            }
            catch
            {

            }
        }

        private static bool InitializeConnectServer(int webServiceDebug)
        {
            // Only the value 777 shows the connection dialog; any other value skips it and startup
            // continues. Cancelling logs an error, shows it, and stops startup.
            if (webServiceDebug == 777)
            {
                using (var dialog = new DialogConnectServerSetting())
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        string message = "接続先が定義されていない為、アプリケーションを終了します。";
                        LogOutput.GetInstance().Write(LogOutput.LogKind.Error, "[起動処理] " + message);
                        MessageBox.Show(message, "服薬支援システム 起動エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// ① 調剤Client情報 登録の画面の初期認証処理
        /// </summary>
        private static bool InitializeClientAuth(string cryptClientId)
        {
            // ClientIdが基本設定(ParamDosing.xml)に登録されていない場合
            if (String.IsNullOrEmpty(cryptClientId))
            {
                // Shown only when no client id is stored; a stored id is not checked here.
                // Cancelling logs a warning and exits without a message box.
                using (var dialog = new InitialSettingDialog())
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        string message = "企業認証画面でキャンセル処理が行われたため、アプリケーションを終了します。";
                        LogOutput.GetInstance().Write(LogOutput.LogKind.Warning, "[起動処理] " + message);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// ② ログイン処理 
        /// </summary>
        private static bool InitializeLoginAuth()
        {
            // Cancelling the login dialog ends startup with a logged warning.
            using (var login = new Logon())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    string message = "ログイン画面でキャンセル処理が行われたため、アプリケーションを終了します。";
                    LogOutput.GetInstance().Write(LogOutput.LogKind.Warning, "[起動処理] " + message);

                    return false;
                }
            }

            // Even after a successful login, startup stops if the account has no locations, so the
            // main form never opens without one.
            if (!LoginInfo.GetInstance().LocationList.Any())
            {
                MessageBox.Show("ログインが完了しましたが、本アカウントで利用可能な施設が存在しません。\r\n弊社サポートまで連絡をお願いいたします。", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            return true;
        }
    }
}
