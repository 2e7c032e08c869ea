/*
 * Shows an info message that nothing of the given kind was selected for printing.
 */
using System.Windows.Forms;

namespace Common
{
	public static class QrPrintHelper
	{

		/// <summary>
		/// 印刷対象選択ダイアログを表示します。
		/// </summary>
		public static void ShowNotSelectDialog(IWin32Window win32Window, string kind)
		{
			MsgBox.Info(win32Window, $"印字対象の{kind ?? string.Empty}が選択されていません。", "通知");
		}
	}
}
