/*
 * A base form: derived screens call Init to load the shared parameter and log singletons, decrypt
 * the client ID, tint chosen controls, apply child-control defaults and create two progress
 * overlays. Server calls are wrapped by VisibleToProgressLock and InvisibleToProgressUnlock. These
 * show the overlay built on BaseControl, then either run the lock and unlock actions given to Init
 * or disable and re-enable the whole form. VisibleToProcessing and InvisibleToProcessing drive a
 * second overlay on the form through a nesting counter. Logging helpers prefix messages with
 * ThisName, and the dialog helpers wrap MsgBox with fixed Japanese titles.
 */
using Common.Models;
using Velnelin.Common.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Common
{
    public class BaseClass : Form
    {
        /// <summary>
        /// Holds the Parameters singleton and stays null until Init runs, so reading CryptClientId
        /// before then throws NullReferenceException.
        /// </summary>
        protected Parameters param;
        /// <summary>
        /// LogWrite puts this in front of every log message; with the empty default, each message
        /// starts with a single space.
        /// </summary>
        protected virtual string ThisName { get; } = string.Empty;

        /// <summary>
        /// Null until Init runs; LogWrite calls it with ?., so messages logged before Init are
        /// silently dropped.
        /// </summary>
        protected LogOutput log;

        /// <summary>データ取得中に非活性にするコントロール</summary>
        protected Control BaseControl { get; set; }

        /// <summary>進捗状況を表示</summary>
        protected ucProgress progress;
        /// <summary>
        /// Only the Init overload that takes actions sets these. The lock and unlock methods use
        /// them only when both are non-null; otherwise they toggle Enabled.
        /// </summary>
        private Action? _lockAction;
        private Action? _unlockAction;
        /// <summary>
        /// Counts VisibleToProcessing calls not yet matched by InvisibleToProcessing; the form
        /// overlay is hidden only when the count returns to zero.
        /// </summary>
        private volatile int _activeProgressCount;
        /// <summary>
        /// Null before Init; VisibleToProcessing dereferences it without a check, so calling it
        /// before Init throws NullReferenceException.
        /// </summary>
        private ucProgress _parentProgress;

        // パラメータファイルを暗号化して保管しているため、初期化段階で復号化して保持する
        /// <summary>パラメータファイルのクライアントIDを暗号化されたまま保持</summary>
        protected string CryptClientId => param.param.clientID;

        // コントローラー呼出時に使用する値を保持
        protected string clientId = string.Empty;

        protected BaseClass()
        {
            // Init passes whatever BaseControl holds at that moment to the ucProgress it creates,
            // so a derived form must assign a different control before calling Init.
            BaseControl = this;
            // Replaces the process-wide certificate callback every time any form is constructed;
            // the callback accepts a server certificate only when SslPolicyErrors is None.
            ServicePointManager.ServerCertificateValidationCallback =
                OnRemoteCertificateValidationCallback;
        }

        /// <summary>
        /// 共通初期化の呼び出し
        /// </summary>
        protected virtual void Init(params Control[] thickBackColorControls)
        {
            InitializeOem();
            param = Parameters.GetInstance();
            log = LogOutput.GetInstance();
            // _parentProgress sits on the form itself, while progress below sits on BaseControl;
            // VisibleToProcessing and InvisibleToProcessing show and hide the first.
            this._parentProgress = new ucProgress(this);

            // These controls are tinted before InitializeChildControls runs. That pass sets colors
            // only on the form, DataGridViews and TabPages, so a tinted control keeps its color
            // unless it is a TabPage.
            foreach (var g in thickBackColorControls)
            {
                g.BackColor = OemProfile.BackThickColor;
            }

            // すべてのコントロールに対して各種初期化処理
            ControlHelper.InitializeChildControls(this);

            // クライアントID取得処理(復号化)
            clientId = SecurityTool.Decrypt(param.param.clientID);

            // 処理中の表示
            progress = new ucProgress(BaseControl);
            // The overlay is added after InitializeChildControls has walked the children, so the
            // double-buffering and color pass does not reach it.
            this.Controls.Add(progress);
        }

        /// <summary>
        /// Performs the same steps as the other overload and also stores the actions that replace
        /// disabling the form during server calls. Supplying only one non-null action changes
        /// nothing, because both must be present.
        /// </summary>
        protected virtual void Init(Action lockAction, Action unlockAction, params Control[] thickBackColorControls)
        {
            InitializeOem();
            _lockAction = lockAction;
            _unlockAction = unlockAction;
            param = Parameters.GetInstance();
            log = LogOutput.GetInstance();
            this._parentProgress = new ucProgress(this);

            foreach (var g in thickBackColorControls)
            {
                g.BackColor = OemProfile.BackThickColor;
            }

            // すべてのコントロールに対して各種初期化処理
            ControlHelper.InitializeChildControls(this);

            // クライアントID取得処理(復号化)
            clientId = SecurityTool.Decrypt(param.param.clientID);

            // 処理中の表示
            progress = new ucProgress(BaseControl);
            this.Controls.Add(progress);
        }

        protected void InitializeOem()
        {
            this.BackColor = OemProfile.BackBaseColor;
        }

        /// <summary>
        /// Grid-level ReadOnly stays false while the lambda given to DoActionAllColumns sets
        /// ReadOnly to true on a column. Users cannot add rows and can select only one full row at
        /// a time.
        /// </summary>
        protected virtual void InitializeContentGrid(DataGridView g)
        {
            g.ReadOnly = false;
            g.AllowUserToAddRows = false;
            g.RowTemplate.Height = 30;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.MultiSelect = false;
            g.AlternatingRowsDefaultCellStyle.BackColor = Color.Aquamarine;
            g.DefaultCellStyle.SelectionBackColor = Color.FromArgb(170, 255, 255);
            g.DefaultCellStyle.SelectionForeColor = Color.Black;
            g.DefaultCellStyle.BackColor = Color.White;
            g.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 255, 248);
            g.DoActionAllColumns(c => c.ReadOnly = true);
        }

        /// <summary>
        /// Joins ThisName and msg with one space and passes true as the third argument of Write for
        /// every kind; the three wrappers below only fix the kind.
        /// </summary>
        protected void LogWrite(LogOutput.LogKind logKind, string msg)
        {
            // ログ
            log?.Write(logKind, (ThisName ?? string.Empty) + " " + msg, true);
        }

        protected void LogGuidance(string msg) => LogWrite(LogOutput.LogKind.Guidance, msg);
        protected void LogWarning(string msg) => LogWrite(LogOutput.LogKind.Warning, msg);
        protected void LogError(string msg) => LogWrite(LogOutput.LogKind.Error, msg);

        /// <summary>処理の例外をログ出力</summary>
        protected void LogInitializeError(Exception ex, MethodBase mb)
        {
            // Records the exception, then the FormInitializeError resource text as an Error-kind
            // message.
            LogError(ex, mb, ErrorMessageResource.FormInitializeError);
        }

        /// <summary>処理の例外をログ出力</summary>
        protected void LogClosingError(Exception ex, MethodBase mb)
        {
            LogError(ex, mb, ErrorMessageResource.FormClosingError);
        }

        /// <summary>処理の例外をログ出力</summary>
        protected void LogError(Exception ex, MethodBase mb, string msg)
        {
            // ログ
            log?.WriteException(ex, mb, true);
            // The exception is written first, then msg goes out through a separate
            // LogError(string) call at Error kind.
            LogError(msg);
        }

        /// <summary>
        /// The dialog helpers are virtual so a derived form can replace them; each one passes this
        /// form as the owner, together with a fixed title.
        /// </summary>
        protected virtual void ShowInfoDialog(string message)
            => MsgBox.Info(this, message, "通知");

        protected virtual void ShowWarningDialog(string message)
            => MsgBox.Warn(this, message, "警告");

        protected virtual void ShowErrorDialog(string message)
            => MsgBox.Error(this, message, "エラー");

        protected virtual bool ShowYesNoDialogIsYes(string message)
            => MsgBox.ConfirmIsYes(this, message, "確認");

        protected virtual bool ShowYesNoDialogIsNo(string message)
        {
            return MsgBox.ConfirmIsNo(this, message, "確認");
        }

        protected virtual bool ShowOkCancelDialogIsCancel(string message)
        {
            return MsgBox.ConfirmIsCancel(this, message, "確認");
        }

        private List<Control> GetAllControls(Control top)
        {
            var controls = new List<Control>();
            foreach (Control c in top.Controls)
            {
                controls.Add(c);
                controls.AddRange(GetAllControls(c));
            }
            return controls;
        }

        private bool OnRemoteCertificateValidationCallback(
            object sender, X509Certificate certificate,
            X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// 進捗状況の表示
        /// </summary>
        protected void VisibleToProgressLock()
        {
            //目的：サーバへの要求中であることを示す
            //条件
            //  サーバへの要求がある場合
            this.progress?.VisibleToProcessing();

            // Both actions must be set to take this path. With the single-argument Init they stay
            // null, so the whole form is disabled instead, which blocks input to every child
            // control.
            if (_lockAction != null && _unlockAction != null)
            {
                _lockAction.Invoke();
            }
            else
            {
                this.Enabled = false;//目的：誤操作防止
            }
        }

        /// <summary>
        /// 進捗状況の非表示
        /// </summary>
        protected void InvisibleToProgressUnlock()
        {
            //目的：サーバへの要求がないことを示す
            //条件
            //  サーバからの応答結果が返ってきた場合
            this.progress?.InVisible();
            // Uses the same check as VisibleToProgressLock, so unlocking always takes the same
            // path the lock took.
            if (_lockAction != null && _unlockAction != null)
            {
                _unlockAction.Invoke();
            }
            else
            {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Close() while VisibleToProgressLock disables the form ends the lock first: Mono drops a
        /// WM_CLOSE sent to a disabled form, so the form would stay open.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_CLOSE = 0x0010;
            // The test uses Enabled rather than the lock state, so the unlock runs whenever a
            // close arrives while the form is disabled for any reason.
            if (m.Msg == WM_CLOSE && !this.Enabled)
            {
                InvisibleToProgressUnlock();
            }
            base.WndProc(ref m);
        }

        protected void InitializeEncodingComboBox(EncodingComboBox c)
        {
            c.Items.Clear();
            c.Items.Add("UTF-8");
            c.Items.Add("ShiftJIS");
            // If the stored EncodingIndex matches neither item, SelectedIndex stays -1 and the
            // check below selects the first entry, UTF-8.
            c.SelectedItem = Parameters.GetInstance().param.Summary.EncodingIndex;
            if (c.SelectedIndex < 0)
            {
                c.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 進捗状況の表示【ご用の方はこちら】
        /// </summary>
        public void VisibleToProcessing()
        {
            // Each call adds one level. For example, two calls followed by one
            // InvisibleToProcessing leave the count at 1, so the overlay stays visible.
            _activeProgressCount++;
            this._parentProgress.VisibleToProcessing();
        }

        /// <summary>
        /// 進捗状況の非表示【ご用の方はこちら】
        /// </summary>
        public void InvisibleToProcessing()
        {
            // Clamped at zero so an unmatched extra call cannot push the count negative and keep
            // the overlay shown after the next matching pair.
            _activeProgressCount = Math.Max(0, _activeProgressCount - 1);
            if (_activeProgressCount == 0)
            {
                this._parentProgress.InVisible();
            }
        }
    }
}
