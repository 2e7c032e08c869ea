using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

using Velnelin.Common.Tools;
using static Velnelin.Common.Tools.LogOutput;
using DosingChecker.Properties;

namespace DosingChecker.Controls
{
    /// <summary>
    /// メッセージラベル
    /// </summary>
    public class MessageLabel : Label
    {
        private LogKind _currentKind;

        /// <summary>
        /// Shows only the most severe message since the last clear: with _currentKind at Error,
        /// Log and Guidance are dropped until a double-click resets it. This relies on the
        /// enum values rising with severity.
        /// </summary>
        public void LogOutputEvent(DateTime dt, LogKind kind, string msg)
        {
            try
            {
                if (base.InvokeRequired)
                {
                    // Re-enters on the UI thread, since log events can come from any thread.
                    base.Invoke(new LogWriteEventDelegate(LogOutputEvent), dt, kind, msg);
                    return;
                }

                if (_currentKind > kind)
                {
                    return;
                }

                _currentKind = kind;

                this.Text = string.Format("{0:yyyy/MM/dd HH:mm:ss.fff} ： {1}", dt, msg);

                // Kinds other than these three keep the previous font and colours while the text
                // still changes.
                switch (kind)
                {
                    case LogKind.Log:
                        this.Font = Settings.Default.MessageBarNormalFont;
                        this.ForeColor = Color.Black;
                        this.BackColor = Color.White;
                        break;
                    case LogKind.Guidance:
                        this.Font = Settings.Default.MessageBarNormalFont;
                        this.ForeColor = Color.White;
                        this.BackColor = Color.Blue;
                        break;
                    case LogKind.Error:
                        this.Font = Settings.Default.MessageBarErrorFont;
                        this.ForeColor = Color.White;
                        this.BackColor = Color.Red;
                        break;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // ThreadAbortExceptionは補足しない
            }
            catch (Exception ex)
            {
                // The false argument is passed on to the logger, which this handler subscribes to,
                // so it must not feed back into this method.
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod(), false);
            }
        }

        /// <summary>
        /// 情報メッセージをダブルクリックすると、ガイダンス表示に戻ります
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);

            try
            {
                this.Text = string.Empty;
                this.BackColor = Color.White;

                // Resetting to the lowest level lets the next message of any kind show again; the
                // foreground colour is left as it was.
                _currentKind = LogKind.Log;
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod(), false);
                LogOutput.GetInstance().Write(LogKind.Error, "ガイダンスエリアダブルクリックイベント時に異常が発生しました。", true);
            }
        }
    }
}
