/*
 * Turns each bad HTTP outcome reported through IIllegalHttpStatusCodeBehavior into a message box
 * owned by the window passed to the constructor. Each handler shows the caller's message, or a
 * resource text for that status when the message is null. Failures use an error dialog; 401 and
 * timeouts use an info dialog instead. A 401 also sets a flag on Program and restarts the
 * application, so only the first 401 leads to a dialog.
 */
using System;
using System.Windows.Forms;
using Common;
using WebService.Rest.Config;


namespace DosingChecker.Config
{
    internal class BffIllegalHttpStatusCodeNotifyMessageBoxBehavior : IIllegalHttpStatusCodeBehavior
    {
        readonly IWin32Window _win32Window;

        public BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(IWin32Window win32Window)
        {
            // An owner window is required; a null argument throws ArgumentNullException.
            this._win32Window = win32Window
                ?? throw new ArgumentNullException(nameof(win32Window));
        }

        #region "IBehavior"

        public void BadRequest400(string message)
        {
            this.ShowErrorDialog(
                message ?? ErrorMessageResource.HttpStatusCode400UserMessage);
        }

        public void Unauthorized401(string message)
        {
            // Once the flag is set, later 401 responses return here with no dialog and no second
            // restart.
            if (Program.IsJwtInvalidNotifyCompleted) return;

            // The flag is set before the dialog is shown, so any 401 reported after this point
            // hits the guard above.
            Program.IsJwtInvalidNotifyCompleted = true;

            this.ShowInfoDialog(
                  message ?? ErrorMessageResource.HttpStatusCode401UserMessage);

            // The restart is requested only after the info dialog call returns.
            Program.RestartApplication();
        }

        public void Forbidden403(string message)
        {
            this.ShowErrorDialog(
                message ?? ErrorMessageResource.HttpStatusCode403UserMessage);
        }

        public void NotFound404(string message)
        {
            this.ShowErrorDialog(
                message ?? ErrorMessageResource.HttpStatusCode404UserMessage);
        }

        public void InternalServerError500(string message)
        {
            this.ShowErrorDialog(
                message ?? ErrorMessageResource.HttpStatusCode500UserMessage);
        }

        public void ServiceUnavailable503(string message)
        {
            this.ShowErrorDialog(
                message ?? ErrorMessageResource.HttpStatusCode503UserMessage);
        }

        public void OtherBadStatusCode(int statusCode, string message)
        {
            // The message, or the fallback text, is used as a format string with the status code
            // as {0}; for example, "Status {0}" with 502 gives "Status 502".
            this.ShowErrorDialog(
                string.Format(
                    message ?? ErrorMessageResource.HttpStatusCodeOtherUserMessage,
                    statusCode));
        }

        public void TimeoutFailed(string message)
        {
            this.ShowInfoDialog(
                message ?? ErrorMessageResource.HttpStatusCodeTimeoutUserMessage);
        }

        public void RequestFailed(string message)
        {
            this.ShowErrorDialog(
                message ?? ErrorMessageResource.HttpStatusCodeRequestFailedUserMessage);
        }

        #endregion "IBehavior"

        #region "dialog"

        private void ShowInfoDialog(string message)
        {
            MsgBox.Info(this._win32Window, message, "通知");
        }

        private void ShowErrorDialog(string message)
        {
            MsgBox.Error(this._win32Window, message, "エラー");
        }

        #endregion "dialog"
    }
}
