/*
 * Splits queued serial text into messages ended by CR, LF or ETX, carrying any unfinished tail
 * over to the next chunk. The loop polls every 10 ms, returns once mreExit is set, and raises
 * NotifyRecvEvent for each non-empty line.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Threading;

namespace Velnelin.Common.SerialControl
{
    public class NonPrefixSerial : AbstractSerial
    {
         
        protected override void NotifyThread()
        {
            // Text after the last terminator seen so far; it is prefixed to the next chunk.
            string pending = string.Empty;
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
                        // continue still runs the finally block, so each pass over an empty queue
                        // costs a 10 ms sleep.
                        continue;
                    }
                    string[] recvArray = null;
                    string recv = GetRecvData();
                    Console.WriteLine("Recv[" + recv + "]");
                    //コードリーダーによっては下記いずれかが来るやも
                    recv = recv.Replace('\r', '\n').Replace((char)0x03, '\n').Replace(((char)0x02).ToString(), string.Empty);
                    //改行でSplitして列挙する（複数データが１つになることがあるので）。
                    recvArray = (pending + recv).Split('\n');
                    if (recvArray == null && recvArray.Length == 0)
                    {
                        continue;
                    }
                    // The last element is the text after the final terminator, which is empty when
                    // the chunk ends with one. For example, pending "A" plus chunk "B\nC" splits
                    // into ["AB","C"], which reports "AB" and keeps "C".
                    pending = recvArray[recvArray.Length - 1];
                    for (int i = 0; i < recvArray.Length - 1; i++)
                    {
                        // Empty items come from consecutive terminators, such as CR followed by
                        // LF.
                        if (recvArray[i] == string.Empty)
                        {
                            continue;
                        }
                        OnNotifyRecvEvent(recvArray[i]);
                    }

                }
                catch (ThreadAbortException)
                {
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " : Thread Abort");
                    break;
                }
                catch (Exception ex)
                {
                    // Other exceptions are logged and the loop goes on, keeping pending as it was.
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
