/*
 * Collects a staff account's login ID, password and role IDs and exposes them through public
 * properties, leaving registration to the caller. The constructor builds one validator per policy,
 * shows the password rules, and wires the buttons. Each role-button click builds a new menu from
 * the current RoleIds, and each item click rewrites RoleIds and the read-only role list. The set
 * button checks the ID and then the password, and returns OK only when both pass, so callers
 * should read the properties after an OK result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common;
using WebService.Rest.Dto;

namespace DosingChecker.SubView
{
	/// <summary>
	/// 職員のログインアカウント(ログインID・パスワード・割当ロール)の入力。登録は呼び出し元が行う
	/// </summary>
	public partial class StaffMasterInputAccountDialog : Form
	{
		/// <summary>ログインIDのポリシー</summary>
		private readonly IdSecretCharacterRuleValidator _idValidator;

		/// <summary>パスワードのポリシー</summary>
		private readonly IdSecretCharacterRuleValidator _secretValidator;

		/// <summary>選択できるロール</summary>
		private readonly StaffMasterAccountRolesRestItem[] _roles;

		/// <summary>複数ロールを割当て可能か</summary>
		private readonly bool _enableManyRole;

		/// <summary>入力されたログインID</summary>
		public string LoginId => loginIdTextBox.Text.Trim();

		/// <summary>入力されたパスワード</summary>
		public string Secret => secretTextBox.Text.Trim();

		/// <summary>選択されたロールのID</summary>
		public Guid[] RoleIds { get; private set; } = Array.Empty<Guid>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="policy">アカウントポリシー</param>
		/// <param name="roles">選択できるロール</param>
		/// <param name="enableManyRole">複数ロールを割当て可能か</param>
		public StaffMasterInputAccountDialog(AccountPolicyRestOutDto policy, StaffMasterAccountRolesRestItem[] roles, bool enableManyRole)
		{
			// Builds the login ID, password and role fields laid out in the designer file.
			InitializeComponent();

			_idValidator = CreateValidator(policy.IdPolicy);
			_secretValidator = CreateValidator(policy.SecretPolicy);
			// A null role list becomes empty, so the menu opens with no items instead of throwing
			// in the loop.
			_roles = roles ?? Array.Empty<StaffMasterAccountRolesRestItem>();
			_enableManyRole = enableManyRole;
			secretPolicyLabel.Text = _secretValidator.Description();

			rawSecretCheckBox.CheckedChanged += (sender, e) => ControlHelper.SetPasswordChar(secretTextBox, rawSecretCheckBox.Checked);
			SelectRoleButton.Click += SelectRoleButton_Click;
			RegisterAccountButton.Click += RegisterAccountButton_Click;
		}

		private static IdSecretCharacterRuleValidator CreateValidator(AccountPolicyRestItem policy)
		{
			return new IdSecretCharacterRuleValidator(policy.LengthMin, policy.LengthMax, policy.ContainsLower, policy.ContainsUpper, policy.ContainsNumber, policy.ContainsSpecialChar);
		}

		/// <summary>
		/// ロールの一覧から選ぶ。複数ロールが無効な場合は選んだロールだけになる
		/// </summary>
		private void SelectRoleButton_Click(object sender, EventArgs e)
		{
			var menu = new ContextMenuStrip();
			foreach (var role in _roles)
			{
				var item = new ToolStripMenuItem(role.Name) { Checked = RoleIds.Contains(role.Id) };
				item.Click += (s, args) =>
				{
					// Clicking a checked role removes it; otherwise, with RoleIds {A}, clicking B
					// gives {A, B} when many roles are allowed and {B} when not.
					RoleIds = item.Checked ? RoleIds.Where(x => x != role.Id).ToArray()
						: _enableManyRole ? RoleIds.Concat(new[] { role.Id }).ToArray()
						: new[] { role.Id };
					// Names are listed in the order of _roles, not the order they were clicked.
					roleTextBox.Text = string.Join(Environment.NewLine, _roles.Where(x => RoleIds.Contains(x.Id)).Select(x => x.Name));
				};
				menu.Items.Add(item);
			}
			menu.Show(SelectRoleButton, 0, SelectRoleButton.Height);
		}

		/// <summary>
		/// 設定ボタン：ログインIDとパスワードがポリシーを満たせば OK で閉じる
		/// </summary>
		private void RegisterAccountButton_Click(object sender, EventArgs e)
		{
			// On failure the warning is prefixed with the field name and the dialog stays open for
			// correction.
			if (!_idValidator.IsValid(LoginId))
			{
				MsgBox.Warn(this, "ログインID：" + _idValidator.Message);
				return;
			}
			if (!_secretValidator.IsValid(Secret))
			{
				MsgBox.Warn(this, "パスワード：" + _secretValidator.Message);
				return;
			}

			// Setting DialogResult on a modal form closes it.
			DialogResult = DialogResult.OK;
		}
	}
}
