/*
 * Shows five on/off settings for the staff edit screen and lets the user change them. On load,
 * Init and then ReFlash copy values from the shared parameter object into the check boxes.
 * Clicking close writes the check box states back to that same object, saves it to a fixed XML
 * path and returns OK.
 */
using System;
using System.Windows.Forms;

namespace DosingChecker.SubView
{
	public partial class StaffMasterEditSettingsDialog : Common.BaseClass
	{

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StaffMasterEditSettingsDialog()
		{
			InitializeComponent();
		}

		private void StaffMasterEditSettingsDialog_Load(object sender, EventArgs e)
		{
			try
			{
				this.Init();

				this.ReFlash();
			}
			catch(Exception ex)
			{
				// Logs the error with the current method as context, then closes the dialog
				// instead of showing it.
				base.LogInitializeError(ex, System.Reflection.MethodBase.GetCurrentMethod());
				base.Close();
			}
		}

		/// <summary>
		/// 画面再表示
		/// </summary>
		void ReFlash()
		{
			// 現在の設定値を画面に反映する。
			Common.Parameters.StaffMasterEditDialogParameter staffMasterEditDialogParameter = this.param.param.StaffMasterEditParameter;

			// Each check box maps to exactly one property, matching the write-back in
			// CloseButton_Click.
			this.createSuccessVisibleDialogCheckBox.Checked = staffMasterEditDialogParameter.CreateSuccessVisibleToDialog;
			this.createSuccessAutoCloseCheckBox.Checked = staffMasterEditDialogParameter.CreateSuccessAutoClose;
			this.updateSuccessVisibleDialogCheckBox.Checked = staffMasterEditDialogParameter.UpdateSuccessVisibleToDialog;
			this.updateSuccessAutoCloseCheckBox.Checked = staffMasterEditDialogParameter.UpdateSuccessAutoClose;
			this.notSaveCloseWarningCheckBox.Checked = staffMasterEditDialogParameter.NotSaveCloseWarning;
		}

		/// <summary>
		/// 閉じるボタンクリック
		/// </summary>
		/// <param name="sender">システム引数</param>
		/// <param name="e">システム引数</param>
		private void CloseButton_Click(object sender, EventArgs e)
		{
			try
			{

				// 設定値をパラメータに保存
				Common.Parameters.StaffMasterEditDialogParameter staffMasterEditDialogParameter = this.param.param.StaffMasterEditParameter;

				// These values go into the shared parameter object first, so they stay changed in
				// memory even if the file save below throws.
				staffMasterEditDialogParameter.CreateSuccessVisibleToDialog = this.createSuccessVisibleDialogCheckBox.Checked;
				staffMasterEditDialogParameter.CreateSuccessAutoClose = this.createSuccessAutoCloseCheckBox.Checked;
				staffMasterEditDialogParameter.UpdateSuccessVisibleToDialog = this.updateSuccessVisibleDialogCheckBox.Checked;
				staffMasterEditDialogParameter.UpdateSuccessAutoClose = this.updateSuccessAutoCloseCheckBox.Checked;
				staffMasterEditDialogParameter.NotSaveCloseWarning = this.notSaveCloseWarningCheckBox.Checked;

				// パラメータファイル保存
				this.param.Save("C:\\Velnelin\\ParamDosing.xml");
			}
			catch
			{
			}

			// Setting DialogResult closes a modal dialog, and it returns OK even when saving
			// failed.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

	}
}
