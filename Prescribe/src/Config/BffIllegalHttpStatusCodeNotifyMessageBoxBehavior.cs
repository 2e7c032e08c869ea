/*
 * Maps each failed HTTP outcome reported through IIllegalHttpStatusCodeBehavior to a message box
 * owned by the window given at construction. Most handlers show an error dialog whose text comes
 * from ErrorMessageResource. Timeouts and 401 show an information dialog instead, and 401 then
 * also asks the WinForms application to exit. Every dialog goes through the two private helpers,
 * so owner and titles stay uniform.
 */
using System;
using WebService.Rest.Config;
using Common;
using System.Windows.Forms;

namespace Prescribe.Config
{
    /// <summary>BFF 対応版の HttpStatusCode ハンドラ</summary>
    internal class BffIllegalHttpStatusCodeNotifyMessageBoxBehavior : IIllegalHttpStatusCodeBehavior
    {
        private readonly IWin32Window _win32Window;

        public BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(IWin32Window win32Window)
        {
            // Null is rejected here so that every dialog has an owner window; the helpers do not
            // check it again.
            _win32Window = win32Window ?? throw new ArgumentNullException(nameof(win32Window));
        }

        public void BadRequest400(string message)
        {
            ShowErrorDialog(ErrorMessageResource.HttpStatusCode400UserMessage);
        }

        public void Unauthorized401(string message)
        {
            // 注意かつ情報メッセージを表示
            ShowInfoDialog("セッションの有効期限が切れました。\r\nアプリケーションを再起動し再度ログインをしてください。");

            // Runs after the dialog call returns and asks WinForms to close the application's
            // forms and end its message loops, so the user must restart and log in again, as the
            // dialog text tells them.
            Application.Exit();
        }

        public void Forbidden403(string message)
        {
            ShowErrorDialog(ErrorMessageResource.HttpStatusCode403UserMessage);
        }

        public void NotFound404(string message)
        {
            ShowErrorDialog(ErrorMessageResource.HttpStatusCode404UserMessage);
        }

        public void InternalServerError500(string message)
        {
            ShowErrorDialog(ErrorMessageResource.HttpStatusCode500UserMessage);
        }

        public void ServiceUnavailable503(string message)
        {
            ShowErrorDialog(ErrorMessageResource.HttpStatusCode503UserMessage);
        }

        public void OtherBadStatusCode(int statusCode, string message)
        {
            // The status code is passed as format argument {0}, so a 418 response shows 418
            // wherever the resource text places that argument.
            ShowErrorDialog(string.Format(ErrorMessageResource.HttpStatusCodeOtherUserMessage, statusCode));
        }

        public void TimeoutFailed(string message)
        {
            ShowInfoDialog(ErrorMessageResource.HttpStatusCodeTimeoutUserMessage);
        }

        public void RequestFailed(string message)
        {
            ShowErrorDialog(ErrorMessageResource.HttpStatusCodeRequestFailedUserMessage);
        }

        private void ShowInfoDialog(string message)
        {
            // The owner window keeps the dialog tied to the calling form; the title is 通知
            // (notice).
            MsgBox.Info(_win32Window, message, "通知");
        }

        private void ShowErrorDialog(string message)
        {
            // Same owner as the info dialog, with the title エラー (error).
            MsgBox.Error(_win32Window, message, "エラー");
        }
    }
}
