/*
 * Takes a client code and client name, rejects the entry if either is blank after trimming, and
 * otherwise stores them in the instance from Parameters.GetInstance and saves it to ParamPath. The
 * code is encrypted before storing and the name is kept as typed, then the dialog result is set to
 * OK; cancel sets Cancel and saves nothing.
 */
using System;
using System.Windows.Forms;
using Common;
using Velnelin.Common.Tools;
using static Common.Const;

namespace DosingChecker
{
    /// <summary>
    /// 企業認証 (調剤Client情報の登録)
    /// 企業コードと企業名を基本設定(ParamDosing.xml)に保存する
    /// </summary>
    public partial class InitialSettingDialog : Form
    {
        public InitialSettingDialog()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            var clientId = clientIdTextBox.Text.Trim();
            var clientName = clientNameTextBox.Text.Trim();
            // Trim runs first, so input of only spaces counts as empty and nothing is saved.
            if (string.IsNullOrEmpty(clientId) || string.IsNullOrEmpty(clientName))
            {
                MsgBox.Warn(this, "企業コードと企業名を入力してください。");
                return;
            }

            var parameters = Parameters.GetInstance();
            parameters.param.clientID = SecurityTool.Encrypt(clientId);
            parameters.param.clientNM = clientName;
            parameters.Save(ParamPath);

            this.DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
