/*
 * Runs an external updater executable from the application's startup folder and reports its
 * results through two static events. CheckAndUpdateNotify blocks on a check through JustCheckWait
 * and maps the updater's exit code to silence, UpdateFindEvent or UpdateErrorEvent. CheckNow and
 * Silent start the updater with other arguments and return without waiting. Every launch goes
 * through CreateProcess, which first runs the updater once with a log-level argument and waits for
 * it to finish before starting the requested command.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DosingChecker.Updater
{
    /// <summary>
    /// Carries a message and an optional exit code to the event handlers; Code is null when the
    /// error came from an exception.
    /// </summary>
    public class UpdateCheckEventArgs : EventArgs
    {
        public UpdateCheckEventArgs(string msg, int? code = null)
        {
            this.Message = msg;
            this.Code = code;
        }

        public string Message { get; }

        public int? Code { get; }
    }

    public class UpdateExeHelper
    {
        public delegate void UpdateEventHandler(UpdateCheckEventArgs evt);

        public const string UpdateExeFileName = "updater.exe";

        public const string JustCheckCommand = "/justcheck";

        public const string NowCheckGuiCommand = "/checknow";

        public const string SilentCommand = "/silentall -nofreqcheck -reducedgui";

        /// <summary>
        /// While true, CheckAndUpdateNotify returns before starting any process; the finally block
        /// clears it at the end of every run that gets past that check.
        /// </summary>
        public static bool Suppress = false;

        public static string ApplicationPath
        {
            get
            {
                return System.IO.Path.Combine(Application.StartupPath, UpdateExeFileName);
            }
        }

        /// <summary>
        /// Exit codes from the check: the two negative values below produce no event, zero raises
        /// UpdateFindEvent, and any other value raises UpdateErrorEvent.
        /// </summary>
        public const int JustCheckCodeIsFindUpdate = 0;

        public const int JustCheckCodeIsNothingUpdate = -536870895;

        public const int JustCheckCodeIsAlreadyRunning = -536870873;

        public static void CheckAndUpdateNotify()
        {
            if (Suppress)
            {
                return;
            }

            try
            {
                // Blocks the calling thread until the updater exits; a failure to start the
                // process lands in the catch below.
                int code = UpdateExeHelper.JustCheckWait();
                if (code == JustCheckCodeIsNothingUpdate ||
                    code == JustCheckCodeIsAlreadyRunning)
                {
                    return;
                }
                else if (code == JustCheckCodeIsFindUpdate)
                {
                    UpdateFindEvent?.Invoke(new UpdateCheckEventArgs(string.Empty, code));
                }
                else
                {
                    UpdateErrorEvent?.Invoke(new UpdateCheckEventArgs("Update error.", code));
                }
            }
            catch (Exception ex)
            {
                Suppress = true;
                UpdateErrorEvent?.Invoke(new UpdateCheckEventArgs(ex.Message));
            }
            finally
            {
                Suppress = false;
            }
        }

        public static int JustCheckWait()
        {
            using (var proc = CreateProcess(JustCheckCommand))
            {
                proc.WaitForExit();
                return proc.ExitCode;
            }
        }

        public static void CheckNow()
        {
            using (var proc = CreateProcess(NowCheckGuiCommand))
            {
                // Close releases this Process object without ending the updater, so the method
                // returns at once.
                proc.Close();
            }
        }

        public static void Silent()
        {
            using (var proc = CreateProcess(SilentCommand))
            {
                proc.Close();
            }
        }

        private static Process CreateProcess(string command)
        {
            try
            {
                // Any failure in this preliminary run is swallowed, so the requested command is
                // still attempted; p is null when no new process was started.
                using (Process p = Process.Start(ApplicationPath, "/set loglevel error"))
                {
                    p?.WaitForExit();
                }
            }
            catch
            {
                // ignored
            }

            // A failure to start here is not caught and reaches the caller; a null result is
            // turned into an exception.
            return Process.Start(ApplicationPath, command) ?? throw new ArgumentNullException(nameof(command));
        }

        // event
        public static event UpdateEventHandler UpdateFindEvent;

        public static event UpdateEventHandler UpdateErrorEvent;
    }
}
