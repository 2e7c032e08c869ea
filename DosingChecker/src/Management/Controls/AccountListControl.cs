/*
 * Loads all accounts once and filters them locally. LoadAsync reads them into AccountRow objects
 * and calls Filter, and each change of the filter box calls Filter again. Filter rebinds the grid
 * to the rows whose CategoryStr contains the trimmed text.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DosingChecker.Config;
using WebService.Rest.Repository;

namespace DosingChecker.Management.Controls
{
    /// <summary>
    /// アカウント: the accounts with their staff, facility and roles, narrowed by the text typed
    /// (matched against each account's filter string).
    /// </summary>
    public class AccountListControl : ManagementPageControl
    {
        private readonly IManagementRepository _repository;
        private readonly TextBox _filterTextBox;
        private readonly DataGridView _grid;
        /// <summary>
        /// Starts empty, so filtering before the first load shows an empty grid.
        /// </summary>
        private AccountRow[] _rows = Array.Empty<AccountRow>();

        public override ManagementKind Kind => ManagementKind.AccountList;

        public AccountListControl()
        {
            _repository = new ManagementRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            _filterTextBox = AddTextBox(TopBar, "filterTextBox", 260);
            _filterTextBox.TextChanged += (sender, e) => Filter();
            AddLabel(TopBar, "絞り込み");
            // The arguments after the dock style come in pairs of property name and header.
            _grid = AddGrid(Body, "accountGrid", DockStyle.Fill, "LoginId", "ログインID", "StaffName", "職員名", "PlaceName", "施設名", "RoleNames", "ロール", "Alive", "?有効");
            CommandBar.Visible = false;
            Initialize();
        }

        protected override async Task LoadAsync()
        {
            var result = await _repository.LoadAccountsRev2Async(CancellationToken.None);
            // On a failed status the previous rows stay shown.
            if (!result.IsSuccessfulStatusCode) return;
            _rows = result.Result.Accounts.Select(x => new AccountRow
            {
                LoginId = x.LoginId,
                StaffName = x.Staff?.Name,
                PlaceName = x.Pharmacy?.Name,
                RoleNames = string.Join("、", x.Roles.Select(r => r.Name)),
                Alive = x.Alive,
                CategoryStr = x.CategoryStr ?? string.Empty,
            }).ToArray();
            Filter();
        }

        private void Filter()
        {
            var text = _filterTextBox.Text.Trim();
            // Case is ignored. An empty filter matches every row, since IndexOf of an empty string
            // is 0.
            _grid.DataSource = _rows.Where(x => x.CategoryStr.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).ToArray();
        }

        public class AccountRow
        {
            public string LoginId { get; set; }

            public string StaffName { get; set; }

            public string PlaceName { get; set; }

            public string RoleNames { get; set; }

            public bool Alive { get; set; }

            /// <summary>
            /// It is not public, so data binding does not show it as a column; it serves only the
            /// filter.
            /// </summary>
            internal string CategoryStr { get; set; }
        }
    }
}
