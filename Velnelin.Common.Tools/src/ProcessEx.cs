/*
 * Static helpers that check for, start, wait on and end local processes, using
 * System.Diagnostics.Process. The check and kill methods take process names in the form
 * Process.GetProcessesByName expects, while the start methods take a program or file to launch.
 */
using System;
using System.Diagnostics;

namespace Velnelin.Common.Tools
{
    /// <summary>
    /// プロセス制御クラス
    /// </summary>
    public class ProcessEx
    {
        /// <summary>
        /// プロセスの存在チェック
        /// </summary>
        /// <param name="processName">プロセス名</param>
        /// <returns>有無(存在する:true、存在しない:false)</returns>
        public static Boolean ProcessCheck(string processName)
        {
            foreach (Process pc in Process.GetProcessesByName(processName))
            {
                // ProcessName must equal processName exactly, including case, for the process to
                // count.
                if (pc.ProcessName == processName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// プロセスを起動する
        /// </summary>
        /// <param name="processName">プログラム名</param>
        public static void ProcessStart(string processName)
        {
            // Process.Start can return null when it starts no new process. Dispose only releases
            // the handle; the started process keeps running.
            Process process = Process.Start(processName);
            if (process != null)
            {
                process.Dispose();
            }
        }

        /// <summary>
        /// プロセスを起動して終了を待つ
        /// </summary>
        /// <param name="processName">プログラム名</param>
        public static void ProcessStartEndWait(string processName)
        {
            Process process = Process.Start(processName);
            if (process != null)
            {
                // Blocks the calling thread until the process exits.
                process.WaitForExit();
                process.Dispose();
            }
        }

        /// <summary>
        /// プロセスを終了する
        /// </summary>
        /// <param name="processName">プロセス名</param>
        /// <param name="multiProcess">複数プロセスを終了対象にする場合に立てるフラグ</param>
        public static void ProcessKill(string processName, bool multiProcess = false)
        {
            Process[] ps = Process.GetProcessesByName(processName);

            // Kills the first exact match and returns, unless multiProcess is true, in which case
            // every exact match is killed.
            for (int i = 0; i < ps.Length; i++)
            {
                if (ps[i].ProcessName == processName)
                {
                    ps[i].Kill();
                    if (multiProcess == false)
                    {
                        return;
                    }
                }
            }
        }
    }
}
