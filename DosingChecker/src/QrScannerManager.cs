/*
 * Holds at most one serial connection to the QR reader on the configured COM port. It sends
 * received text to EventDelegate.OnReceiveQrCodeEvent and writes reader errors to the log.
 * IsOpened turns true only after a successful Open. Close detaches both handlers and clears the
 * field, so Open can run again.
 */
using System;
using System.Reflection;
using System.Text;
using Common;
using Velnelin.Common.SerialControl;
using Velnelin.Common.Tools;

namespace DosingChecker
{
    /// <summary>
    /// QRコードリーダー管理
    /// 基本設定のCOMポートに接続し、読み取った文字列を全画面へ通知する
    /// </summary>
    public class QrScannerManager : IQrScannerManager
    {
        private AbstractSerial _serial;

        public bool IsOpened => _serial != null;

        public void Open()
        {
            // Repeated calls keep the existing connection.
            if (_serial != null)
            {
                return;
            }

            var param = Parameters.GetInstance().param;
            var serial = AbstractSerial.Create(param.isQrReaderJahisMode);
            try
            {
                serial.NotifyRecvEvent += EventDelegate.OnReceiveQrCodeEvent;
                serial.NotifyErrorEvent += Serial_NotifyErrorEvent;
                // JAHIS QR text is written in Shift-JIS; other codes read by the reader are ASCII
                serial.Open(param.qrComPort, param.isQrReaderJahisMode ? Encoding.GetEncoding("Shift-JIS") : Encoding.ASCII);
                // The connection is stored only after Open returns, so a failure leaves IsOpened
                // false.
                _serial = serial;
            }
            catch (Exception ex)
            {
                // 接続できない場合はQRコード読取なしで続行する
                serial.NotifyRecvEvent -= EventDelegate.OnReceiveQrCodeEvent;
                // The failed instance is detached before Clean, so it raises no further events.
                serial.NotifyErrorEvent -= Serial_NotifyErrorEvent;
                serial.Clean();
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod(), false);
                LogOutput.GetInstance().Write(LogOutput.LogKind.Warning, $"QRコードリーダー[{param.qrComPort}]に接続できませんでした。");
            }
        }

        public void Close()
        {
            if (_serial == null)
            {
                return;
            }

            _serial.NotifyRecvEvent -= EventDelegate.OnReceiveQrCodeEvent;
            _serial.NotifyErrorEvent -= Serial_NotifyErrorEvent;
            _serial.Clean();
            _serial = null;
        }

        private static void Serial_NotifyErrorEvent(string message)
        {
            LogOutput.GetInstance().Write(LogOutput.LogKind.Error, "QRコードリーダー " + message);
        }
    }
}
