/*
 * Switches the main panel between screen controls picked from a header menu, and shows only the
 * menu entries the user's permissions allow. The constructor sets menu visibility, then builds two
 * maps keyed by screen mode: one of actions to run on a screen change, and one of lazily created
 * content controls. ScreenChangeAsync runs the mapped action. Most actions call ActiveAsync, which
 * asks the shown control whether it may be hidden, swaps in the requested control if its kind
 * differs, then activates it for the selected facility while progress is shown. The screenshot
 * mode saves a PNG instead and leaves the panel untouched.
 */
using Common;
using Common.Models;
using DosingChecker.Contents;
using DosingChecker.Share;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DosingChecker
{
    public class ContentManager : IContentPanelManager
    {
        /// <summary>メインパネル</summary>
        private readonly Control _parent;
        /// <summary>プログレス</summary>
        private readonly IContentProgress _progress;
        /// <summary>施設選択</summary>
        private readonly ISharedFacilitySelector _facilitySelector;
        /// <summary>画面変更イベント</summary>
        private readonly IDictionary<ScreenMode, Func<Task<bool>>> _screenChangeAction;
        /// <summary>コンテンツ状態</summary>
        private readonly IDictionary<ScreenMode, Lazy<IContentControl>> _contents;

        public ContentManager(
            UcHeaderMenu headerMenu,
            MenuPermissionItem menuPermission,
            Control parent,
            IQrScannerManager qrScannerManager,
            IContentProgress progress,
            ISharedFacilitySelector facilitySelector,
            IScreenPrintExecutor screenPrintExecutor)
        {
            // The menu entry for None is always visible, while Settings, ScreenShot and
            // Diagnostics are hidden whatever the permissions. MedicineDictionary follows the
            // DataMart permission.
            headerMenu.SetVisible(ScreenMode.None, true);
            headerMenu.SetVisible(ScreenMode.PlanByResident, menuPermission.PlanByResident);
            headerMenu.SetVisible(ScreenMode.DailyPlan, menuPermission.DailyPlan);
            headerMenu.SetVisible(ScreenMode.DosingResult, menuPermission.DosingResult);
            headerMenu.SetVisible(ScreenMode.ResidentMaster, menuPermission.ResidentMaster);
            headerMenu.SetVisible(ScreenMode.StaffMaster, menuPermission.StaffMaster);
            headerMenu.SetVisible(ScreenMode.TakingPointMaster, menuPermission.TakingPointMaster);
            headerMenu.SetVisible(ScreenMode.PharmacyMaster, menuPermission.PharmacyMaster);
            headerMenu.SetVisible(ScreenMode.Settings, false);
            headerMenu.SetVisible(ScreenMode.ScreenShot, false);
            headerMenu.SetVisible(ScreenMode.MedicineDictionary, menuPermission.DataMart);
            headerMenu.SetVisible(ScreenMode.Diagnostics, false);
            headerMenu.SetVisible(ScreenMode.Summary, menuPermission.Summary);
            headerMenu.SetVisible(ScreenMode.Management, menuPermission.Management);

            _parent = parent;
            _progress = progress;
            _facilitySelector = facilitySelector;
            // Settings and Diagnostics still get actions even though their menu entries are
            // hidden, so a caller can reach them directly. ScreenShot is the only entry that does
            // not go through ActiveAsync.
            _screenChangeAction = new Dictionary<ScreenMode, Func<Task<bool>>>
            {
                { ScreenMode.None,                  async () => await ActiveAsync(ScreenMode.None) },
                { ScreenMode.PlanByResident,        async () => await ActiveAsync(ScreenMode.PlanByResident) },
                { ScreenMode.DosingResult,          async () => await ActiveAsync(ScreenMode.DosingResult) },
                { ScreenMode.DailyPlan,             async () => await ActiveAsync(ScreenMode.DailyPlan) },
                { ScreenMode.TakingPointMaster,     async () => await ActiveAsync(ScreenMode.TakingPointMaster) },
                { ScreenMode.ResidentMaster,        async () => await ActiveAsync(ScreenMode.ResidentMaster) },
                { ScreenMode.StaffMaster,           async () => await ActiveAsync(ScreenMode.StaffMaster) },
                { ScreenMode.PharmacyMaster,        async () => await ActiveAsync(ScreenMode.PharmacyMaster) },
                { ScreenMode.Settings,              async () => await ActiveAsync(ScreenMode.Settings) },
                { ScreenMode.ScreenShot,            async () => await screenPrintExecutor.ScreenPrintToSavePngAsync() },
                { ScreenMode.MedicineDictionary,    async () => await ActiveAsync(ScreenMode.MedicineDictionary) },
                { ScreenMode.Diagnostics,           async () => await ActiveAsync(ScreenMode.Diagnostics) },
                { ScreenMode.Summary,               async () => await ActiveAsync(ScreenMode.Summary) },
                { ScreenMode.Management,            async () => await ActiveAsync(ScreenMode.Management) }
            };
            // Each control is created on its first activation and the same instance is reused on
            // later visits, so its state survives screen switches. ScreenShot has no entry here.
            // Diagnostics is the only control that also receives the QR scanner manager.
            _contents = new Dictionary<ScreenMode, Lazy<IContentControl>>
            {
                { ScreenMode.None,                  new Lazy<IContentControl>(() => new MenuControl(progress, facilitySelector))},
                { ScreenMode.PlanByResident,        new Lazy<IContentControl>(() => new PlanControl(progress, facilitySelector))},
                { ScreenMode.DosingResult,          new Lazy<IContentControl>(() => new DosingResultsNewApiControl(progress, facilitySelector))},
                { ScreenMode.DailyPlan,             new Lazy<IContentControl>(() => new DailyDosingResults(progress, facilitySelector))},
                { ScreenMode.ResidentMaster,        new Lazy<IContentControl>(() => new ResidentMasterListControl(progress, facilitySelector))},
                { ScreenMode.StaffMaster,           new Lazy<IContentControl>(() => new StaffMasterListControl(progress, facilitySelector))},
                { ScreenMode.TakingPointMaster,     new Lazy<IContentControl>(() => new DosingTimeKindControl(progress, facilitySelector))},
                { ScreenMode.PharmacyMaster,        new Lazy<IContentControl>(() => new PharmacyControl(progress, facilitySelector))},
                { ScreenMode.Settings,              new Lazy<IContentControl>(() => new SettingsControl(progress, facilitySelector))},
                { ScreenMode.Diagnostics,           new Lazy<IContentControl>(() => new DiagnosticsControl(qrScannerManager, progress, facilitySelector))},
                { ScreenMode.Summary,               new Lazy<IContentControl>(() => new SummaryControl(progress, facilitySelector))},
                { ScreenMode.MedicineDictionary,    new Lazy<IContentControl>(() => new MedicineDictionaryControl(progress, facilitySelector))},
                { ScreenMode.Management,            new Lazy<IContentControl>(() => new ManagementControl(progress, facilitySelector))}
            };
        }

        /// <summary>コンテンツ表示</summary>
        private async Task<bool> ActiveAsync(ScreenMode mode)
        {
            // Only the first child of the panel is treated as the current content. A child that is
            // not an IContentControl counts as no content, and the hide check is skipped.
            var current = _parent.Controls.Count > 0 ? _parent.Controls[0] as IContentControl : null;
            // A refusal aborts the change with false. This check runs even when the same screen is
            // selected again.
            if (current != null && !(await current.AllowHidden())) return false;

            // A mode with no content entry, such as ScreenShot, ends here with false.
            if (!_contents.TryGetValue(mode, out var next)) return false;
            // If the shown control is already of the requested kind, the swap is skipped, but the
            // control is still reactivated below.
            if (current == null || current.ScreenKind != mode)
            {
                while (_parent.Controls.Count > 0) _parent.Controls.RemoveAt(0); 
                // Reading Value creates the control on first use. The cast requires every content
                // to be a Control.
                var control = (Control)next.Value;
                control.Width = _parent.Width;
                control.Height = _parent.Height;
                control.Dock = DockStyle.Fill;
                _parent.Controls.Add(control);
                // Pumps pending window messages so the newly added control is laid out and painted
                // before the activation work starts.
                Application.DoEvents();

            }
            // Tells the control which facility is current before activation. This call sits
            // outside the try block, so progress is not yet shown and an exception here skips the
            // progress handling.
            next.Value.IsChangeFacility(_facilitySelector.FacilityId);

            try
            {
                _progress.VisibleProgress();
                // Each control decides whether the shared facility selector is shown while it is
                // active.
                _facilitySelector.VisibleSelector = next.Value.AllowGlobalFacilitySelector;
                // The control's own activation result becomes the result of the screen change.
                return await next.Value.ActiveAsync(_facilitySelector.FacilityId);
            }
            finally
            {
                // Hiding progress here keeps the indicator from staying visible when activation
                // throws.
                _progress.HiddenProgress();
            }

        }
        /// <summary>画面切り替え</summary>
        public async Task<bool> ScreenChangeAsync(ScreenMode screen)
        {
            // The dictionary indexer throws for a mode without an action. Every mode listed in the
            // constructor has one.
            return await _screenChangeAction[screen]();
        }

    }
}
