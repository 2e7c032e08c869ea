/*
 * Lets the user pick a saved connection destination or type a new one, and stores the choice in
 * the shared parameters. Load fills the kind choices and the saved destinations, newest first, and
 * selecting a row copies its values into the input boxes. On OK, input identical to the selected
 * row only refreshes that entry's connect time, while anything else is added as a new entry. The
 * client ID is then saved encrypted, the parameters are written to ParamPath and the dialog
 * closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common;
using Velnelin.Common.Tools;
using static Common.Const;
using static Common.Parameters;

namespace DosingChecker
{
    /// <summary>
    /// 接続先設定
    /// 保存済みの接続先から選ぶか、新しい接続先(種別・URL・企業コード・企業名)を入力する
    /// </summary>
    public partial class DialogConnectServerSetting : Form
    {
        private readonly Parameters _parameters = Parameters.GetInstance();

        public DialogConnectServerSetting()
        {
            InitializeComponent();
        }

        private void DialogConnectServerSetting_Load(object sender, EventArgs e)
        {
            kindComboBox.DataSource = WebServerKindList.Select(x => new KindItem(x)).ToArray();

            // 最後に接続した接続先を先頭に表示する
            var clients = _parameters.param.ClientCollection.GetsLatestOrder();
            clientListBox.Items.AddRange(clients.Select(x => new ClientItem(x)).Cast<object>().ToArray());
            if (clientListBox.Items.Count > 0)
            {
                // Changing the index from -1 to 0 raises ClientListBox_SelectedIndexChanged, so
                // the boxes start filled with the most recent destination; with nothing saved they
                // stay empty.
                clientListBox.SelectedIndex = 0;
            }
        }

        private void ClientListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(clientListBox.SelectedItem is ClientItem item))
            {
                return;
            }

            // Matches by kind value among the DataSource items; if the saved kind is not among
            // them, FirstOrDefault yields null and that is assigned.
            kindComboBox.SelectedItem = ((KindItem[])kindComboBox.DataSource).FirstOrDefault(x => x.Kind == item.Client.Kind);
            urlTextBox.Text = item.Client.BaseUrl;
            clientIdTextBox.Text = item.ClientId;
            clientNameTextBox.Text = item.ClientName;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            var kind = (kindComboBox.SelectedItem as KindItem)?.Kind ?? WebServerKind.NotSetting;
            var url = urlTextBox.Text.Trim();
            var clientId = clientIdTextBox.Text.Trim();
            var clientName = clientNameTextBox.Text.Trim();
            var clients = _parameters.param.ClientCollection;

            // 保存済みの接続先をそのまま選んだ場合は接続日時だけ更新し、それ以外は新しい接続先として追加する
            var selected = clientListBox.SelectedItem as ClientItem;
            // All four values are compared with the trimmed inputs; for example, choosing a saved
            // row and editing only the company name fails the last check and adds a second entry
            // rather than changing the saved one.
            if (selected != null
                && selected.Client.Kind == kind
                && selected.Client.BaseUrl == url
                && selected.ClientId == clientId
                && selected.ClientName == clientName)
            {
                clients.UpdateLatest(selected.Client.Id, DateTime.Now);
            }
            else
            {
                try
                {
                    clients.Add(kind, url, clientId, clientName, DateTime.Now);
                }
                catch (ArgumentException)
                {
                    // An ArgumentException from Add is reported as missing input, and returning
                    // here leaves the parameters unsaved and the dialog open.
                    MsgBox.Warn(this, "接続先の種別・URL・企業コード・企業名を入力してください。");
                    return;
                }
            }

            // Runs for both branches: the ID is kept encrypted with SecurityTool, while the name
            // is stored as entered.
            _parameters.param.clientID = SecurityTool.Encrypt(clientId);
            _parameters.param.clientNM = clientName;
            _parameters.Save(ParamPath);

            this.DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 接続先種別の選択肢
        /// </summary>
        private class KindItem
        {
            public KindItem(WebServerKind kind)
            {
                Kind = kind;
            }

            public WebServerKind Kind { get; }

            /// <summary>
            /// Falls back to the enum member name when WebServiceKindName has no entry for the
            /// kind.
            /// </summary>
            public override string ToString() => WebServiceKindName.TryGetValue(Kind, out var name) ? name : Kind.ToString();
        }

        /// <summary>
        /// 保存済みの接続先
        /// </summary>
        private class ClientItem
        {
            public ClientItem(ClientParameter client)
            {
                Client = client;
                // Decrypts once here, so the list text and the OK comparison use the same plain
                // values.
                ClientId = client.DecryptClientId();
                ClientName = client.DecryptClientName();
            }

            public ClientParameter Client { get; }

            public string ClientId { get; }

            public string ClientName { get; }

            public override string ToString() => $"{ClientName} ({ClientId})  {Client.BaseUrl}  {Client.LastConnectAt:yyyy/MM/dd HH:mm}";
        }
    }
}
