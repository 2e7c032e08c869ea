/*
 * Edits roles: the role grid on the left, and for the selected role its name and a tick for each
 * permission on the right. Selecting a role reads its settings into _settings, which fills the
 * name box and the permission grid and decides from CanEdit whether 保存 appears and the ticks can
 * be changed. SaveAsync builds its request from _settings, the source of the permission grid's
 * rows, and reloads on success. LoadAsync then reselects the same role by id.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;
using RoleItem = WebService.Rest.Dto.RolesLoadRev2RestOutDto.RoleRev2;

namespace DosingChecker.Management.Controls
{
    /// <summary>
    /// ロール: the roles, and the selected role's name and every permission with whether the role
    /// is given it; 保存 stores the name and all the ticks.
    /// </summary>
    public class RoleListControl : ManagementPageControl
    {
        private readonly IManagementRepository _repository;
        private readonly DataGridView _roleGrid;
        private readonly DataGridView _permissionGrid;
        private readonly TextBox _nameTextBox;
        private readonly ucCommandButton _saveButton;
        /// <summary>
        /// The last settings read for a role. It is null before any read and after each reload, and
        /// SaveAsync does nothing while it is null.
        /// </summary>
        private RoleSettingsLoadRev2RestOutDto _settings;

        /// <summary>The role last asked for, so Mono's repeated SelectionChanged of its row reads it once.</summary>
        private RoleItem _selectedRole;

        public override ManagementKind Kind => ManagementKind.RoleList;

        public RoleListControl()
        {
            _repository = new ManagementRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            // The Fill panel is added before the Left grid, so the grid is docked first and the
            // panel takes the remaining width.
            var settingsPanel = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8, 0, 0, 0) };
            Body.Controls.Add(settingsPanel);
            _roleGrid = AddGrid(Body, "roleGrid", DockStyle.Left, "Name", "ロール名", "KindStr", "種類");
            _roleGrid.Width = 320;
            _roleGrid.SelectionChanged += async (sender, e) => await RunAsync(SelectAsync, ErrorMessageResource.GetFailed);

            // The grid is made editable, but the category and permission columns are read-only
            // again. Only the 付与 ticks can change, and SelectAsync locks those too without
            // CanEdit.
            _permissionGrid = AddGrid(settingsPanel, "permissionGrid", DockStyle.Fill, "CategoryName", "カテゴリ", "PermissionName", "権限", "IsAllocation", "?付与");
            _permissionGrid.ReadOnly = false;
            _permissionGrid.Columns["CategoryName"].ReadOnly = _permissionGrid.Columns["PermissionName"].ReadOnly = true;
            // The Top bar is added after the Fill grid, so it is docked first and sits above the
            // grid.
            var nameBar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 41 };
            settingsPanel.Controls.Add(nameBar);
            AddLabel(nameBar, "ロール名");
            _nameTextBox = AddTextBox(nameBar, "roleNameTextBox", 300);

            _saveButton = AddButton(CommandBar, "SaveButton", "保存", ucCommandButton.BackgroundColorType.Blue, SaveAsync, ErrorMessageResource.UpdateFailed);
            Initialize();
            // Hidden until a role's settings report CanEdit.
            _saveButton.Visible = false;
        }

        protected override async Task LoadAsync()
        {
            var result = await _repository.LoadRolesRev2Async(CancellationToken.None);
            if (!result.IsSuccessfulStatusCode) return;
            // The role id is taken from the settings before they are cleared, so the reloaded
            // list, sorted by Order, can make that role current again.
            var roleId = _settings?.Item.Id;
            _settings = null;
            _roleGrid.DataSource = result.Result.Roles.OrderBy(x => x.Order).ToArray();
            SelectRow<RoleItem>(_roleGrid, x => x.Id == roleId);
        }

        /// <summary>Reads the settings of the current row's role; a reply for a row no longer current is dropped.</summary>
        private async Task SelectAsync()
        {
            var role = Current<RoleItem>(_roleGrid);
            if (role == null || role == _selectedRole) return;
            _selectedRole = role;
            var result = await _repository.LoadRoleSettingsRev2Async(role.Id, CancellationToken.None);
            // A reply for a role that is no longer current is dropped.
            if (!result.IsSuccessfulStatusCode || Current<RoleItem>(_roleGrid) != role) return;
            _settings = result.Result;
            // Permissions are grouped by category order, then by order within the category.
            _permissionGrid.DataSource = _settings.Item.PermissionAllocations.OrderBy(x => x.CategorySortOrder).ThenBy(x => x.SortOrder).ToArray();
            _nameTextBox.Text = _settings.Item.Name;
            _saveButton.Visible = _settings.CanEdit;
            _permissionGrid.Columns["IsAllocation"].ReadOnly = !_settings.CanEdit;
        }

        private async Task SaveAsync()
        {
            if (_settings == null) return;
            // Commits a tick still being edited in its cell, so it is included in the values read
            // below.
            _permissionGrid.EndEdit();
            var req = new RoleSettingsSaveRestInDto
            {
                RoleName = _nameTextBox.Text,
                Permissions = _settings.Item.PermissionAllocations
                    .Select(x => new RoleSettingsSaveRestInDto.RoleSettingsSaveRestItem { PermissionId = x.PermissionId, IsAllocation = x.IsAllocation })
                    .ToArray(),
            };
            // Succeeded shows a refusal's message itself. Only a real success reloads.
            if (Succeeded(await _repository.SaveRolesAsync(_settings.Item.Id, req, CancellationToken.None))) await LoadAsync();
        }
    }
}
