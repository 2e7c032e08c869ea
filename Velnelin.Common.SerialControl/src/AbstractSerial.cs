/*
 * Wraps a System.IO.Ports.SerialPort with a background consumer. Open configures and opens the
 * port, then starts the subclass's NotifyThread. The port's DataReceived handler pushes each chunk
 * into a queue guarded by a one-slot semaphore, and the thread drains that queue and raises
 * NotifyRecvEvent once per framed message; port errors raise NotifyErrorEvent. Clean signals the
 * exit event, aborts the thread, clears the queue and disposes the port, and Init calls it before
 * reopening. Create picks which framing subclass to use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace Velnelin.Common.SerialControl
{
    /// <summary>
    /// 通信速度定義
    /// </summary>
    public enum BaudRateKind
    {
        /// <summary>
        /// Each value equals its bit rate, so Init can cast it straight to the SerialPort baud rate
        /// argument.
        /// </summary>
        bps001200 = 1200,
        bps002400 = 2400,
        bps004800 = 4800,
        bps009600 = 9600,
        bps014400 = 14400,
        bps019200 = 19200,
        bps038400 = 38400,
        bps057600 = 57600,
        bps115200 = 115200
    }

    public abstract class AbstractSerial
    {

        protected const byte STX = 0x02;
        protected const byte ETX = 0x03;
        protected static readonly System.Text.Encoding DefaultEncoding = System.Text.Encoding.ASCII;
        /// <summary>
        /// Single-byte arrays so SendACK and SendNAK can write them with Write(buffer, offset,
        /// count).
        /// </summary>
        protected static readonly byte[] ACK = new byte[] { 0x06 };
        protected static readonly byte[] NAK = new byte[] { 0x15 };
        protected SerialPort serial;
        protected Thread notifyThread;
        /// <summary>
        /// Signalled by Clean to ask the notify thread to leave its loop; each Init creates a new,
        /// unsignalled one.
        /// </summary>
        protected ManualResetEvent mreExit;
        /// <summary>
        /// Holds chunks in arrival order. Open creates it after Init, so the Clean inside Init
        /// still sees and clears the previous queue.
        /// </summary>
        protected Queue<string> recvList;

        /// <summary>
        /// Initial and maximum count of 1 make this a mutex, shared by SetRecvData on the port's
        /// event thread and GetRecvData on the notify thread.
        /// </summary>
        protected readonly Semaphore semRecvIO = new Semaphore(1, 1);

        protected AbstractSerial()
        { }

        /// <summary>
        /// Raised on the notify thread, not on the caller's thread, once per framed message.
        /// </summary>
        public event Action<string> NotifyRecvEvent;
        /// <summary>
        /// 受信イベント
        /// </summary>
        /// <param name="recv"></param>
        protected void OnNotifyRecvEvent(string recv)
        {
            if (NotifyRecvEvent != null)
            {
                NotifyRecvEvent(recv);
            }
        }

        public event Action<string> NotifyErrorEvent;
        protected void OnNotifyErrorEvent(string recv)
        {
            if (NotifyErrorEvent != null)
            {
                NotifyErrorEvent(recv);
            }
        }

        /// <summary>
        /// Subclasses supply the consumer loop, which must poll mreExit to exit and must split
        /// queued chunks into messages.
        /// </summary>
        protected abstract void NotifyThread();

        /// <summary>
        /// Drains and logs whatever is already in the input buffer without queuing it. Init calls
        /// this before hooking DataReceived, so bytes present at open time are discarded rather
        /// than reported.
        /// </summary>
        public void Read()
        {
            // 受信バイト数取得
            int len = serial.BytesToRead;
            //受信なし
            Console.WriteLine("READ [" + len + "]byte");
            if (len == 0)
            {
                return;
            }
            byte[] rbs = new byte[len];
            serial.Read(rbs, 0, len);
            Console.WriteLine("READ [" + System.Text.Encoding.ASCII.GetString(rbs, 0, len) + "]");
        }

        public void Send(string sendText)
        {
            // The string is encoded with serial.Encoding, which Init sets to ASCII unless Open was
            // given another encoding.
            serial.Write(sendText);
        }

        public void Send(byte[] buff)
        {
            serial.Write(buff, 0, buff.Length);
        }


        public void SendACK()
        {
            serial.Write(ACK, 0, 1);
        }

        public void SendNAK()
        {
            serial.Write(NAK, 0, 1);
        }

        /// <summary>
        /// Called from the DataReceived handler, which SerialPort runs on a thread-pool thread.
        /// </summary>
        protected void SetRecvData(string recv)
        {
            semRecvIO.WaitOne();
            try
            {
                recvList.Enqueue(recv);
            }
            finally
            {
                semRecvIO.Release();
            }
        }
        /// <summary>
        /// Dequeue throws InvalidOperationException on an empty queue, so the notify loops check
        /// Count first and catch exceptions.
        /// </summary>
        protected string GetRecvData()
        {
            semRecvIO.WaitOne();
            try
            {
                return recvList.Dequeue();
            }
            finally
            {
                semRecvIO.Release();
            }
        }

        public void Open(string portName)
        {
            // Defaults are 9600 bps, no parity, 8 data bits, one stop bit and ASCII.
            Open(portName, BaudRateKind.bps009600, Parity.None, 8, StopBits.One, DefaultEncoding);
        }
        public void Open(string portName, Encoding encoding)
        {
            Open(portName, BaudRateKind.bps009600, Parity.None, 8, StopBits.One, encoding);
        }

        public void Open(string portName, BaudRateKind baudRate)
        {
            Open(portName, baudRate, Parity.None, 8, StopBits.One, DefaultEncoding);
        }
        public void Open(string portName, BaudRateKind baudRate, Parity parity)
        {
            Open(portName, baudRate, parity, 8, StopBits.One, DefaultEncoding);
        }
        public void Open(string portName, BaudRateKind baudRate, Parity parity, int dataBits)
        {
            Open(portName, baudRate, parity, dataBits, StopBits.One, DefaultEncoding);
        }
        public void Open(string portName, BaudRateKind baudRate, Parity parity, int dataBits, StopBits stopBits, Encoding encoding)
        {
            // Init runs first so that its Clean stops any previous thread and queue before new
            // ones are created here.
            Init(portName, baudRate, parity, dataBits, stopBits, encoding);
            recvList = new Queue<string>();
            notifyThread = new Thread(NotifyThread);
            // A background thread does not keep the process alive after the foreground threads
            // end.
            notifyThread.IsBackground = true;
            notifyThread.Start();
        }
        protected void Init(string portName, BaudRateKind baudRate, Parity parity, int dataBits, StopBits stopBits, Encoding encoding)
        {
            // COMポートの再生成
            if (serial != null)
            {
                // Reopening first tears down the old port, thread and queue.
                Clean();
            }

            mreExit = new ManualResetEvent(false);

            serial = new SerialPort(portName, (int)baudRate, parity, dataBits, stopBits);
            serial.Encoding = encoding;
            serial.Open();
            Read();
            // The handlers are attached only after the flush read, so only data that arrives
            // afterwards reaches the queue.
            serial.DataReceived += new SerialDataReceivedEventHandler(serial_DataReceived);
            serial.ErrorReceived += new SerialErrorReceivedEventHandler(serial_ErrorReceived);
        }

        public void Clean()
        {
            if (mreExit != null)
            {
                // Set before the sleep, so the notify thread gets about 20 ms, two of its 10 ms
                // pauses, to see the signal and return on its own before Abort.
                mreExit.Set();
                mreExit = null;
            }
            Thread.Sleep(20);
            if (notifyThread != null)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " : Thread.Abort()");

                // Abort raises ThreadAbortException inside the loop, which each subclass catches
                // to break out.
                notifyThread.Abort();

                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " : Thread.Abort() 完了");
                notifyThread = null;
            }
            if (recvList != null)
            {
                recvList.Clear();
                recvList = null;
            }
            if (serial != null)
            {
                // Removing a freshly built delegate works because delegate equality compares the
                // target and method.
                serial.DataReceived -= new SerialDataReceivedEventHandler(serial_DataReceived);
                serial.ErrorReceived -= new SerialErrorReceivedEventHandler(serial_ErrorReceived);
                if (serial.IsOpen)
                {
                    serial.Close();
                }
                serial.Dispose();
                // Setting it to null makes a later Clean or Init skip this block.
                serial = null;
            }
        }

        protected void serial_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            OnNotifyErrorEvent("QRコードリーダー接続COMポートから異常を受信しました。");
        }

        /// <summary>
        /// DataReceived
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void serial_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // ReadExisting returns whatever text is buffered, decoded with serial.Encoding, so one
            // chunk may hold part of a message or several messages.
            string recv = serial.ReadExisting();
            SetRecvData(recv);
        }


        public static AbstractSerial Create(bool isJahisMode)
        {
            // true selects STX/ETX framing, while false selects line-end framing.
            if (isJahisMode == true)
            {
                //JAHIS接続の場合は、STX+データ＋ETXをひとまとめにする
                return new PrefixSerial();
            }
            else
            {
                //非JAHIS接続の場合は、データ＋CRをひとまとめにする
                return new NonPrefixSerial();
            }
             
        }
    }

}
