/*
 * A WinForms base control for content screens. It holds shared parameters, a logger, an optional
 * progress indicator and a shared facility selector. Derived screens call Initialize to load the
 * singletons, decrypt the client ID and apply the colour scheme. They then use the grid setup,
 * logging, dialog and facility-event helpers. Logging stays a silent no-op until Initialize has
 * set Log. The constructor replaces the process-wide certificate validation callback, so creating
 * any instance affects every HTTPS call the process makes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Common.Models;
using DosingChecker;
using DosingChecker.Share;
using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.DataModels.Master;
using DataGridViewExtensions = Velnelin.Common.Tools.DataGridViewExtensions;
using System.Net;
using System.Net.Security;
using System.Threading.Tasks;
using Velnelin.Fukuyakkun.DataModels;

namespace DosingChecker.Contents
{
    public class BaseContentControl : UserControl
    {
        /// <summary>
        /// Prefix put in front of every log message by LogWrite; the base value is empty, so a base
        /// message is logged as a space followed by the text.
        /// </summary>
        protected virtual string ThisName { get; } = string.Empty;

        /// <summary>
        /// パラメータクラス
        /// </summary>
        protected Parameters Param;
        /// <summary>
        /// ログクラス
        /// </summary>
        protected LogOutput Log;
        /// <summary>
        /// 入院プログレス
        /// </summary>
        protected readonly IContentProgress Progress;
        /// <summary>
        /// 操作者権限
        /// </summary>
        protected PermissionList Permission { get { return LoginInfo.GetInstance().LoginArea.PermissionList; } }

        /// <summary>
        /// 暗号化されたクライアントIDの取得
        /// </summary>
        protected string CryptClientId => Param?.param?.clientID;

        /// <summary>
        /// 親コンテンツから受け取った施設Idの保持
        /// </summary>
        protected Guid ContentFacilityId { get; set; }

        /// <summary>
        /// 現在選択中の施設
        /// </summary>
        protected ShortFacility CurrentFacility => FacilitySelector.Current;

        /// <summary>
        /// Set only by the constructor; it is null when the parameterless constructor is used.
        /// </summary>
        protected ISharedFacilitySelector FacilitySelector { get; }

        /// <summary>
        /// Removing the handler before adding it keeps repeated calls from subscribing the same
        /// handler twice; removing a handler that is not subscribed does nothing. Needs a non-null
        /// FacilitySelector.
        /// </summary>
        protected void AddFacilityChangeEvent(DosingCheckerMain.FacilityEventHandler handler)
        {
            FacilitySelector.FacilityChanged -= handler;
            FacilitySelector.FacilityChanged += handler;
        }

        protected void RemoveFacilityChangeEvent(DosingCheckerMain.FacilityEventHandler handler)
        {
            FacilitySelector.FacilityChanged -= handler;
        }

        /// <summary>
        /// ContentFacilityId starts as Guid.Empty, so before it is assigned, any non-empty facility
        /// ID counts as a change.
        /// </summary>
        public virtual bool IsChangeFacility(Guid newFacilityId) => ContentFacilityId != newFacilityId;

        /// <summary>
        /// Chains with nulls, so the Progress helpers become no-ops, while CurrentFacility and the
        /// facility event helpers would dereference null.
        /// </summary>
        protected BaseContentControl() : this(null, null) { }

        protected Control BaseControl { get; set; }

        /// <summary>
        /// Holds the decrypted client ID after Initialize; the encrypted form stays available
        /// through CryptClientId.
        /// </summary>
        protected string ClientId = string.Empty;
        protected BaseContentControl(IContentProgress progress, ISharedFacilitySelector facilitySelector)
        {
            BaseControl = this;
            Progress = progress;
            FacilitySelector = facilitySelector;

            // Assigns a static, process-wide callback that accepts a certificate only when no SSL
            // policy error was reported; each new instance assigns it again.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
            {
                return errors == SslPolicyErrors.None;    //検証エラーのない証明書のみ許可
            };
        }

        /// <summary>
        /// プログレス表示
        /// </summary>
        protected void VisibleToProcessing()
        {
            Progress?.VisibleProgress();
        }

        /// <summary>
        /// プログレス非表示
        /// </summary>
        protected void InvisibleToProcessing()
        {
            Progress?.HiddenProgress();
        }

        /// <summary>
        /// コンテンツ有効化
        /// </summary>
        public virtual async Task<bool> ActiveAsync(Guid facilityId)
        {
            // Base screens activate at once with true; derived screens override this to load data
            // for the facility.
            return await Task.FromResult<bool>(true);
        }


        /// <summary>
        /// Must run before the logging helpers work, because Log and Param are only assigned here.
        /// Param.param.clientID is read without a null check.
        /// </summary>
        protected virtual void Initialize(params Control[] thickBackColorControls)
        {
            this.Param = Parameters.GetInstance();
            this.Log = LogOutput.GetInstance();

            //Decrypt
            ClientId = SecurityTool.Decrypt(Param.param.clientID);

            this.BackColor = OemProfile.BackBaseColor;

            foreach (var c in thickBackColorControls)
            {
                c.BackColor = OemProfile.BackThickColor;
            }

            // Uses the recursive list, so grids nested inside panels or other containers also get
            // double buffering and the base background colour.
            foreach (var g in GetAllControls(this).Where(x => x is DataGridView))
            {
                EnableDoubleBuffering(g);
                ((DataGridView)g).BackgroundColor = OemProfile.BackBaseColor;
            }
        }

        /// <summary>
        /// Sets up a grid for display only: full-row single selection, 30-pixel rows and
        /// alternating row colours. At the end, every column is made read-only.
        /// </summary>
        protected virtual void InitializeContentGrid(DataGridView g)
        {
            //DenseAPIのdataGridView設定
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
            //画面上で編集しないのでReadOnlyで固定
            g.DoActionAllColumns(c => c.ReadOnly = true);
        }

        /// <summary>
        ///  DataGridViewのチラツキ防止のためにダブルバッファリングセット
        /// </summary>
        /// <param name="control"></param>
        protected void EnableDoubleBuffering(Control control)
        {
            // DoubleBuffered is a protected Control property, so it is set through reflection with
            // NonPublic | Instance | SetProperty rather than assigned directly.
            control.GetType().InvokeMember(
                "DoubleBuffered",
                BindingFlags.NonPublic |
                BindingFlags.Instance |
                BindingFlags.SetProperty,
                null, control, new object[] { true });
        }

        /// <summary>
        /// 再帰的にすべてのControlを取得する。
        /// </summary>
        /// <param name="top">対象。</param>
        /// <returns></returns>
        private List<Control> GetAllControls(Control top)
        {
            // Depth-first, pre-order walk: each child is added before its own descendants. For a
            // panel holding a grid, the list is panel, then grid.
            var list = new List<Control>();
            foreach (Control child in top.Controls)
            {
                list.Add(child);
                list.AddRange(GetAllControls(child));
            }

            return list;
        }

        #region コンテンツログ

        /// <summary>
        /// サーバーにログを送信する。
        /// </summary>
        /// <param name="logKind">ログの種別。</param>
        /// <param name="msg">ログメッセージ。</param>
        protected void LogWrite(LogOutput.LogKind logKind, string msg)
        {
            // The final true is passed straight through to LogOutput.Write, which is the same flag
            // that LogError(Exception, …) passes to WriteException.
            Log?.Write(logKind, (ThisName ?? string.Empty) + " " + msg, true);
        }

        /// <summary>
        /// ガイダンスログを出力する。
        /// </summary>
        /// <param name="msg">ログメッセージ。</param>
        protected void LogGuidance(string msg)
        {
            LogWrite(LogOutput.LogKind.Guidance, msg);
        }

        /// <summary>
        /// 警告ログを出力する。
        /// </summary>
        /// <param name="msg">ログメッセージ。</param>
        protected void LogWarning(string msg)
        {
            LogWrite(LogOutput.LogKind.Warning, msg);
        }

        /// <summary>
        /// エラーログを出力する。
        /// </summary>
        /// <param name="msg">ログメッセージ。</param>
        protected void LogError(string msg)
        {
            LogWrite(LogOutput.LogKind.Error, msg);
        }

        /// <summary>
        /// ログファイルにエラーログを出力する。
        /// </summary>
        /// <param name="ex">Exception。</param>
        /// <param name="mb">MethodBase</param>
        protected void LogInitializeError(Exception ex, MethodBase mb)
        {
            // Logs the exception together with the shared form-initialisation error message.
            LogError(ex, mb, ErrorMessageResource.FormInitializeError);
        }

        /// <summary>
        /// エラーログを出力する。
        /// </summary>
        /// <param name="ex">Exception。</param>
        /// <param name="mb">MethodBase</param>
        /// <param name="msg">ログメッセージ。</param>
        protected void LogError(Exception ex, MethodBase mb, string msg)
        {
            // The exception details are written first, then the summary message through LogWrite,
            // so the summary carries the ThisName prefix.
            Log?.WriteException(ex, mb, true);

            LogError(msg);
        }
        #endregion

        #region ダイアログ
        /// <summary>
        /// 情報ダイアログ
        /// </summary>
        /// <param name="message"></param>
        protected virtual void ShowInfoDialog(string message)
        {
            MsgBox.Info(this, message, "通知");
        }

        /// <summary>
        /// 警告ダイアログ
        /// </summary>
        /// <param name="message"></param>
        protected virtual void ShowWarningDialog(string message)
        {
            MsgBox.Warn(this, message, "警告");
        }

        /// <summary>
        /// エラーダイアログ
        /// </summary>
        /// <param name="message"></param>
        protected virtual void ShowErrorDialog(string message)
        {
            MsgBox.Error(this, message, "エラー");
        }


        /// <summary>
        /// YESNOダイアログ
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        protected virtual bool ShowYesNoDialog(string message)
        {
            return MsgBox.YesNo(this, message, "確認");
        }


        /// <summary>
        /// OKCancelダイアログ
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        protected virtual bool ShowOkCancelDialog(string message)
        {
            // The Yes/No and OK/Cancel helpers return the MsgBox result directly; the IsOk and
            // IsCancel variants state in their names which button maps to true.
            return Common.MsgBox.OkCancel(this, message, "確認");
        }

        /// <summary>
        /// OKCancelダイアログ(OkならTrue)
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        protected virtual bool ShowOkCancelDialogIsOk(string message)
        {
            return Common.MsgBox.ConfirmIsOk(this, message, "確認");
        }
        /// <summary>
        /// OKCancelダイアログ(キャンセルならTrue)
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        protected virtual bool ShowOkCancelDialogIsCancel(string message)
        {
            return Common.MsgBox.ConfirmIsCancel(this, message, "確認");
        }

        #endregion

        /// <summary>
        /// Sets cell 0 of every row to isChecked, so column 0 must be the checkbox column. Any
        /// exception during the update is swallowed.
        /// </summary>
        protected void DataGridViewCheckBoxAllChanged(DataGridView g, bool isChecked)
        {
            try
            {
                g.BeginEdit(false);
                // Skips the new-row placeholder, which has no committed value to set.
                g.DoActionRows(row => !row.IsNewRow, row => row.Cells[0].Value = isChecked);
            }
            catch { }
            finally
            {
                // Runs even after an exception, so the edit begun above is always ended.
                g.EndEdit();
                g.Refresh();        // Refalesh しないと一部CheckboxでCheckが入らないので
            }
        }
    }
}
