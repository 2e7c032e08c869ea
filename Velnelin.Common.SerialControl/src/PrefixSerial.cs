/*
 * Assembles STX-data-ETX framed messages from queued serial chunks. STX bytes are dropped, text is
 * buffered until an ETX arrives, and everything before each ETX is raised through NotifyRecvEvent.
 * Polling, the exit check and exception handling match the line-based variant.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace Velnelin.Common.SerialControl
{
    public class PrefixSerial:AbstractSerial
    {
        protected override void NotifyThread()
        {
            // Carries partial message text across chunks until its ETX arrives.
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                try
                {
                    if (mreExit.WaitOne(0) == true)
                    {
                        return;
                    }
                    // 受信データがキューにあれば処理する
                    if (recvList.Count <= 0)
                    {
                        continue;
                    }

                    string recv = GetRecvData();
                    Console.WriteLine("Recv[" + recv + "]");
                    // STX is not treated as a boundary, so any text left in sb before it becomes
                    // part of the next message.
                    recv = recv.Replace(((char)0x02).ToString(), string.Empty);

                    //JAHIS制御文字ETX(0x03)があったらそこまでをひとまとめに送付する
                    while (recv.Contains((char)0x03) == true)
                    {
                        // For example, buffered "AB" plus chunk "CD\x03EF\x03G" raises "ABCD",
                        // then "EF", and leaves "G" in sb.
                        int etx = recv.IndexOf((char)0x03);
                        sb.Append(recv.Substring(0, etx));
                        string tmp = sb.ToString();
                        // Cleared before the event is raised, so the next message starts empty.
                        sb.Clear();
                        OnNotifyRecvEvent(tmp);
                        recv = recv.Substring(etx + 1);
                    }
                    // Text after the last ETX waits here for a later chunk.
                    sb.Append(recv);
                }
                catch (ThreadAbortException)
                {
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " : Thread Abort");
                    break;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    Thread.Sleep(10);
                }
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " : Thread Exit");
        }
    }
}
