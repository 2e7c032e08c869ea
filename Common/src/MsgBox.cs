/*
 * Wraps MessageBox.Show with fixed button and icon sets and Japanese default titles, owned by the
 * given window. Info, Warn and Error show a single OK button. OkCancel and YesNo turn the dialog
 * result into a bool, and the Confirm methods reuse those two, negating the result for the Cancel
 * and No variants.
 */
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// メッセージボックス表示
	/// </summary>
	public static class MsgBox
	{
		/// <summary>
		/// 通知
		/// </summary>
		public static void Info(IWin32Window win32Window, string message, string title = "通知")
		{
			MessageBox.Show(win32Window, message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}


		/// <summary>
		/// 警告
		/// </summary>
		public static void Warn(IWin32Window win32Window, string message, string title = "警告")
		{
			MessageBox.Show(win32Window, message, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}


		/// <summary>
		/// エラー
		/// </summary>
		public static void Error(IWin32Window win32Window, string message, string title = "エラー")
		{
			MessageBox.Show(win32Window, message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}


		/// <summary>
		/// 確認
		/// </summary>
		/// <returns>OK</returns>
		public static bool OkCancel(IWin32Window win32Window, string message, string title = "確認")
		{
			// Closing the dialog with Esc or the close box returns Cancel, so that also reads as
			// false here.
			return MessageBox.Show(win32Window, message, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
		}
		/// <summary>
		/// 確認
		/// </summary>
		/// <returns>Ok</returns>
		public static bool ConfirmIsOk(IWin32Window win32Window, string message, string title = "確認")
		{
			return OkCancel(win32Window, message, title);
		}
		/// <summary>
		/// 確認
		/// </summary>
		/// <returns>Cancel</returns>
		public static bool ConfirmIsCancel(IWin32Window win32Window, string message, string title = "確認")
		{
			// True for any result other than OK, which with OKCancel buttons means Cancel or a
			// dismissal.
			return !OkCancel(win32Window, message, title);
		}


		/// <summary>
		/// 確認
		/// </summary>
		/// <returns>Yes</returns>
		public static bool YesNo(IWin32Window win32Window, string message, string title = "確認")
		{
			// With YesNo buttons, the close box is disabled and Esc does nothing, so the result is
			// either Yes or No.
			return MessageBox.Show(win32Window, message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}
		/// <summary>
		/// 確認
		/// </summary>
		/// <returns>Yes</returns>
		public static bool ConfirmIsYes(IWin32Window win32Window, string message, string title = "確認")
		{
			return YesNo(win32Window, message, title);
		}
		/// <summary>
		/// 確認
		/// </summary>
		/// <returns>No</returns>
		public static bool ConfirmIsNo(IWin32Window win32Window, string message, string title = "確認")
		{
			return !YesNo(win32Window, message, title);
		}

	}

}
