/*
 * Runs the management screen: a tree menu on the left whose leaves map to page kinds, and a panel
 * on the right that holds at most one page. Activation and each facility change store the facility
 * id and call InitializeMenuAsync. That method asks the repository for the facility's permissions
 * and rebuilds the tree with only the allowed leaves. Selecting a leaf goes through
 * ShowManagementAsync, which takes the page from a per-kind cache or creates it, puts it in the
 * panel and reloads it. The node-to-kind map is rebuilt with the tree, while the page cache lives
 * until Dispose.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Management;
using DosingChecker.Management.Controls;
using DosingChecker.Share;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Contents
{
    /// <summary>
    /// Management screen: a menu of the management pages the account may open for the current
    /// facility, and the chosen page (an IManagementControl) beside it.
    /// </summary>
    public class ManagementControl : BaseContentControl, IFacilitySelector, IContentControl
    {
        private readonly IManagementRepository _repository;

        /// <summary>
        /// Maps each menu leaf to its page kind. Group nodes are never keys, so selecting a group
        /// opens nothing. The map is cleared and refilled with the tree, because each rebuild makes
        /// new TreeNode objects.
        /// </summary>
        private readonly IDictionary<TreeNode, ManagementKind> _managementDictionary = new Dictionary<TreeNode, ManagementKind>();
        /// <summary>
        /// Holds one page per kind, kept across menu rebuilds and facility changes. Each page keeps
        /// this control as its CurrentFacility, whose facility properties read
        /// FacilitySelector.Current on every access.
        /// </summary>
        private readonly IDictionary<ManagementKind, IManagementControl> _managementControlCache = new Dictionary<ManagementKind, IManagementControl>();

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private TreeView menuTreeView;
        private TableLayoutPanel contentLayoutPanel;
        private Label managementTitleLabel;
        private Panel contentPanel;

        public ScreenMode ScreenKind => ScreenMode.Management;
        protected override string ThisName => "マスタ管理";

        public ManagementControl(IContentProgress progress, ISharedFacilitySelector facilitySelector) : base(progress, facilitySelector)
        {
            InitializeComponent();
            _repository = new ManagementRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }

        /// <summary>
        /// Registers for facility changes before building the menu. Returns true even when the
        /// permission load answered with a failed status, in which case the menu stays as it was.
        /// An exception from the menu load is not caught here and reaches the caller.
        /// </summary>
        public override async Task<bool> ActiveAsync(Guid facilityId)
        {
            FacilityChangeCleanup(facilityId);
            ContentFacilityId = facilityId;
            AddFacilityChangeEvent(FacilityChangedAsync);
            await InitializeMenuAsync();
            return true;
        }

        /// <summary>
        /// Unregisters the facility handler so a hidden screen no longer rebuilds its menu, then
        /// allows hiding.
        /// </summary>
        public async Task<bool> AllowHidden()
        {
            RemoveFacilityChangeEvent(FacilityChangedAsync);
            return await Task.FromResult(true);
        }

        /// <summary>The pages allowed can differ by facility, so the menu is built again and the page shown reloads.</summary>
        public async Task FacilityChangedAsync(object sender, FacilityEventArgs e)
        {
            FacilityChangeCleanup(e.Facility.FacilityId);
            ContentFacilityId = e.Facility.FacilityId;
            try
            {
                await InitializeMenuAsync();
            }
            catch (Exception ex)
            {
                // The error is logged here and not passed back to whatever raised the facility
                // event.
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.AreaFacilityChangeError);
            }
        }

        public bool AllowGlobalFacilitySelector => true;

        /// <summary>
        /// Empty, because the only per-facility state is ContentFacilityId; cached pages pick up
        /// the new facility when they are reloaded.
        /// </summary>
        public void FacilityChangeCleanup(Guid newFacilityId)
        {
        }

        /// <summary>
        /// These are read live from the shared selector rather than from ContentFacilityId; they
        /// are what cached pages see through CurrentFacility.
        /// </summary>
        public int AreaCode => FacilitySelector.Current.AreaCode;
        public int FacilityCode => FacilitySelector.Current.FacilityCode;
        public Guid FacilityId => FacilitySelector.Current.FacilityId;

        private void ManagementControl_Load(object sender, EventArgs e)
        {
            try
            {
                Initialize(new[] { menuTreeView });
            }
            catch (Exception ex)
            {
                LogInitializeError(ex, MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Builds the menu from the management permissions of the facility. The page shown stays
        /// and reloads when it is still allowed; otherwise the panel is emptied.
        /// </summary>
        private async Task InitializeMenuAsync()
        {
            // A failed status returns before the tree is touched, so the old menu, map and page
            // all remain.
            var result = await _repository.InitializeAsync(ContentFacilityId, CancellationToken.None);
            if (!result.IsSuccessfulStatusCode)
            {
                return;
            }
            // A null Permissions becomes a new default item, so the flag reads below never
            // dereference null; the flags then take that item's defaults.
            var p = result.Result.Permissions ?? new ManagementInitializeRestOutDto.ManagementPermissionRestItem();

            var nodes = new List<TreeNode>();
            // A disallowed kind gets neither a node nor a map entry. An allowed one is recorded in
            // the map and collected into nodes for the group being built.
            void AddNode(string title, ManagementKind kind, bool allow)
            {
                if (!allow) return;
                var node = new TreeNode(title);
                _managementDictionary[node] = kind;
                nodes.Add(node);
            }

            // The map is cleared before any AddNode call so nodes from an earlier build do not
            // remain as keys.
            _managementDictionary.Clear();
            menuTreeView.Nodes.Clear();
            AddNode("モバイル端末パラメータ", ManagementKind.NextMobileFacilityParameter, p.NextMobileDeviceParameter);
            AddNode("モバイル施設機能権限", ManagementKind.NextMobileFacilityPermissions, p.NextMobileFacilityPermissions);
            AddNode("モバイル動作モード", ManagementKind.NextMobileFacilityModeSettings, p.NextMobileFacilityModeSettings);
            AddNode("モバイル端末一覧", ManagementKind.NextMobileFacilityDevices, p.NextMobileFacilityDevices);
            // The group is added even when none of its four leaves is allowed, leaving an empty
            // group. nodes is then cleared so the second group is gathered fresh.
            menuTreeView.Nodes.Add(new TreeNode("モバイル管理", nodes.ToArray()));
            nodes.Clear();
            AddNode("ロール", ManagementKind.RoleList, p.RoleMaster);
            AddNode("アカウント", ManagementKind.AccountList, p.AccountMaster);
            AddNode("職種マスタ", ManagementKind.JobMaster, p.JobMaster);
            AddNode("Lanrilor 連携設定", ManagementKind.LanrilorSettings, p.SystemLinkLanrilorSettings);
            // The initialize answer names no PROOFIT permission: the page's own load answers whether it may be read.
            AddNode("PROOFIT 受信一覧", ManagementKind.ProofitTakeTimingMasterReceiveList, true);
            menuTreeView.Nodes.Add(new TreeNode("マスタ・連携", nodes.ToArray()));
            menuTreeView.ExpandAll();

            // A page on show is kept only if its kind is still among the allowed leaves. For
            // example, a change to a facility without the role permission drops the role leaf, so
            // a shown role page is removed and the title cleared. A page that is still allowed
            // stays in place and reloads.
            var current = CurrentManagement();
            if (current == null)
            {
                return;
            }
            if (!_managementDictionary.Values.Contains(current.Kind))
            {
                managementTitleLabel.Text = string.Empty;
                // This only takes the page off the panel; it stays in the cache and is disposed
                // with this control.
                contentPanel.Controls.Clear();
                return;
            }
            await current.ReFlesh();
        }

        /// <summary>
        /// This is an async void handler that nothing awaits, so exceptions are caught here. Nodes
        /// with no map entry, such as the group nodes, are ignored.
        /// </summary>
        private async void MenuTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!_managementDictionary.TryGetValue(e.Node, out var kind)) return;
            try
            {
                await ShowManagementAsync(kind, e.Node.Text);
            }
            catch (Exception ex)
            {
                LogError(ex, MethodBase.GetCurrentMethod(), ErrorMessageResource.FormInitializeError);
            }
        }

        /// <summary>
        /// Shows the page of the kind and loads it for the current facility. Each page is built on
        /// its first visit and kept for later ones.
        /// </summary>
        protected async Task ShowManagementAsync(ManagementKind kind, string title)
        {
            // Selecting the page already shown does nothing, so it is not reloaded either.
            if (CurrentManagement()?.Kind == kind) return;

            if (!_managementControlCache.TryGetValue(kind, out var control))
            {
                // An unknown kind throws here before anything is cached.
                control = CreateManagementControl(kind);
                control.CurrentFacility = this;
                ((Control)control).Dock = DockStyle.Fill;
                _managementControlCache.Add(kind, control);
            }

            managementTitleLabel.Text = title;
            // The previous page is only removed, not disposed, because it stays in the cache.
            contentPanel.Controls.Clear();
            contentPanel.Controls.Add((Control)control);
            // Progress is assigned on every show, not only when the page is created.
            control.Progress = Progress;
            await control.ReFlesh();
        }

        /// <summary>
        /// Creates a new page for each kind; a kind without a case throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static IManagementControl CreateManagementControl(ManagementKind kind)
        {
            switch (kind)
            {
                case ManagementKind.NextMobileFacilityParameter:
                    return new MobileFacilityParameterSettingsControl();
                case ManagementKind.NextMobileFacilityPermissions:
                    return new MobileFacilityPermissionsControl();
                case ManagementKind.NextMobileFacilityModeSettings:
                    return new MobileFacilityModeSettingsControl();
                case ManagementKind.NextMobileFacilityDevices:
                    return new MobileFacilityDevicesControl();
                case ManagementKind.RoleList:
                    return new RoleListControl();
                case ManagementKind.AccountList:
                    return new AccountListControl();
                case ManagementKind.JobMaster:
                    return new JobMasterControl();
                case ManagementKind.LanrilorSettings:
                    return new LanrilorSettingsControl();
                case ManagementKind.ProofitTakeTimingMasterReceiveList:
                    return new ProofitTakeTimingMasterReceiveListControl();
                default:
                    throw new ArgumentOutOfRangeException(nameof(kind), kind, null);
            }
        }

        /// <summary>The page shown; the panel holds at most one, always an IManagementControl.</summary>
        private IManagementControl CurrentManagement()
        {
            return contentPanel.Controls.Count > 0 ? (IManagementControl)contentPanel.Controls[0] : null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Pages not shown are in no control tree, so they are disposed here.
                foreach (var control in _managementControlCache.Values)
                {
                    ((Control)control).Dispose();
                }
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two columns: a fixed 304-pixel menu column and the rest of the width for a
        /// 41-pixel title row above the page panel, which fills the remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.menuTreeView = new TreeView();
            this.contentLayoutPanel = new TableLayoutPanel();
            this.managementTitleLabel = new Label();
            this.contentPanel = new Panel();
            this.tableLayoutPanel.SuspendLayout();
            this.contentLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 304F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.menuTreeView, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.contentLayoutPanel, 1, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Size = new System.Drawing.Size(1366, 769);
            this.tableLayoutPanel.Padding = new Padding(10);
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // menuTreeView
            // 
            this.menuTreeView.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.menuTreeView.Dock = DockStyle.Fill;
            this.menuTreeView.Font = new System.Drawing.Font("MS UI Gothic", 14.25F);
            this.menuTreeView.Name = "menuTreeView";
            this.menuTreeView.AfterSelect += new TreeViewEventHandler(this.MenuTreeView_AfterSelect);
            // 
            // contentLayoutPanel
            // 
            this.contentLayoutPanel.ColumnCount = 1;
            this.contentLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.contentLayoutPanel.Controls.Add(this.managementTitleLabel, 0, 0);
            this.contentLayoutPanel.Controls.Add(this.contentPanel, 0, 1);
            this.contentLayoutPanel.Dock = DockStyle.Fill;
            this.contentLayoutPanel.Name = "contentLayoutPanel";
            this.contentLayoutPanel.RowCount = 2;
            this.contentLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
            this.contentLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // managementTitleLabel
            // 
            this.managementTitleLabel.BackColor = System.Drawing.Color.Green;
            this.managementTitleLabel.Dock = DockStyle.Fill;
            this.managementTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold);
            this.managementTitleLabel.ForeColor = System.Drawing.Color.White;
            this.managementTitleLabel.Margin = new Padding(0);
            this.managementTitleLabel.Name = "managementTitleLabel";
            this.managementTitleLabel.Padding = new Padding(10, 0, 0, 0);
            this.managementTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contentPanel
            // 
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Name = "contentPanel";
            // 
            // ManagementControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 246, 253);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ManagementControl";
            this.Size = new System.Drawing.Size(1366, 769);
            this.Load += new EventHandler(this.ManagementControl_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.contentLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
