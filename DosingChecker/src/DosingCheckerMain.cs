/*
 * Hosts the header menu, facility selector, content area and message label, and wires them
 * together when the form loads. Load fills the selector from the login's locations, subscribes to
 * log, lock, screen-change and update events, opens the QR scanner and builds ContentManager, then
 * shows the initial screen. Header clicks and screen-change requests both go through
 * ScreenChangeAsync, which does nothing until ContentManager exists. Facility changes are passed
 * to FacilityChanged subscribers one at a time. FormClosed removes the subscriptions made in Load,
 * except the log one, which the Disposed handler removes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Common.Models;
using DosingChecker.Share;
using DosingChecker.Updater;
using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.DataModels.Master;

namespace DosingChecker
{
    /// <summary>
    /// メイン画面
    /// ヘッダーメニュー・施設選択・コンテンツ表示領域・処理中表示を持ち、
    /// コンテンツの切り替えは ContentManager(IContentPanelManager) が行う
    /// </summary>
    public partial class DosingCheckerMain : Form, ISharedFacilitySelector, IContentProgress
    {
        /// <summary>
        /// 施設選択変更イベントハンドラ
        /// </summary>
        public delegate Task FacilityEventHandler(object sender, FacilityEventArgs e);

        /// <summary>
        /// 施設選択変更イベント
        /// </summary>
        public event FacilityEventHandler FacilityChanged;

        /// <summary>
        /// コンテンツ切り替え
        /// </summary>
        private IContentPanelManager _contentManager;

        /// <summary>
        /// QRコードリーダー
        /// </summary>
        private readonly IQrScannerManager _qrScannerManager = new QrScannerManager();

        /// <summary>
        /// 画面印刷
        /// </summary>
        private readonly IScreenPrintExecutor _screenPrintExecutor;

        /// <summary>
        /// 処理中表示
        /// </summary>
        private ucProgress _progress;

        public DosingCheckerMain()
        {
            InitializeComponent();

            _screenPrintExecutor = new ScreenPrintExecutor(this, this);
            // Disposed also when Mono's Application.Exit ends the program, where FormClosed is not raised
            Disposed += (s, e) => LogOutput.GetInstance().LogWriteEvent -= messageLabel.LogOutputEvent;
        }

        #region ISharedFacilitySelector

        /// <summary>
        /// 選択中の施設
        /// </summary>
        public ShortFacility Current => facilitySelector.Current;

        /// <summary>
        /// 選択中の施設ID
        /// </summary>
        public Guid FacilityId => Current?.FacilityId ?? Guid.Empty;

        /// <summary>
        /// 施設選択の表示有無
        /// </summary>
        public bool VisibleSelector
        {
            // Write-only: content screens can show or hide the selector but cannot read its state
            // through this property.
            set => facilitySelector.Visible = value;
        }

        #endregion

        #region IContentProgress

        /// <summary>
        /// _progress is created in Load, so calls made before that do nothing.
        /// </summary>
        public void VisibleProgress()
        {
            _progress?.VisibleToProcessing();
        }

        public void HiddenProgress()
        {
            _progress?.InVisible();
        }

        #endregion

        private async void DosingCheckerMain_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = string.Format(Const.AppTitle, Program.Version);
                this.Icon = Properties.Resources.favicon;
                this.BackColor = OemProfile.BackBaseColor;

                // コンテンツ領域は画面切り替えで子コントロールが入れ替わるため、処理中表示はフォームに置く
                _progress = new ucProgress(this);
                this.Controls.Add(_progress);

                // ログイン中アカウントの施設
                facilitySelector.SetFacilitiesAllowAllSelect(
                    LoginInfo.GetInstance().LocationList.Select(x => new ShortFacility(x.AreaCode, x.AreaName, x.FacilityCode, x.FacilityName, x.FacilityId)),
                    false,
                    false);
                // SelectFirst runs before the change handler is attached, so any change event from
                // this initial selection is not forwarded to FacilityChanged.
                facilitySelector.SelectFirst();
                facilitySelector.FacilityChangeEvent += FacilitySelector_FacilityChangeEvent;

                LogOutput.GetInstance().LogWriteEvent += messageLabel.LogOutputEvent;
                // Each of these three subscriptions is removed in DosingCheckerMain_FormClosed.
                EventDelegate.ParentLockEvent += EventDelegate_ParentLockEvent;
                EventDelegate.ParentUnlockEvent += EventDelegate_ParentUnlockEvent;
                EventDelegate.ScreenChangeEvent += EventDelegate_ScreenChangeEvent;

                // Opened here and handed to ContentManager; FormClosed closes it.
                _qrScannerManager.Open();

                _contentManager = new ContentManager(
                    ucHeaderMenu,
                    LoginInfo.GetInstance().LoginArea.PermissionList.MenuPermission,
                    contentPanel,
                    _qrScannerManager,
                    this,
                    this,
                    _screenPrintExecutor);

                ucHeaderMenu.Click += UcHeaderMenu_Click;

                // 起動時の更新確認
                UpdateExeHelper.UpdateFindEvent += UpdateExeHelper_UpdateFindEvent;
                UpdateExeHelper.UpdateErrorEvent += UpdateExeHelper_UpdateErrorEvent;
                // Both handlers are attached before the check starts.
                UpdateExeHelper.CheckAndUpdateNotify();

                // Shows the initial content with ScreenMode.None once everything above is wired.
                await ScreenChangeAsync(ScreenMode.None);
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod());
                // A failure at any step is logged and shown with a fixed message, and the
                // remaining setup steps are skipped.
                MsgBox.Error(this, ErrorMessageResource.FormInitializeError);
            }
        }

        private void DosingCheckerMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            EventDelegate.ParentLockEvent -= EventDelegate_ParentLockEvent;
            EventDelegate.ParentUnlockEvent -= EventDelegate_ParentUnlockEvent;
            EventDelegate.ScreenChangeEvent -= EventDelegate_ScreenChangeEvent;
            _qrScannerManager.Close();
            UpdateExeHelper.UpdateFindEvent -= UpdateExeHelper_UpdateFindEvent;
            UpdateExeHelper.UpdateErrorEvent -= UpdateExeHelper_UpdateErrorEvent;
        }

        /// <summary>
        /// 画面から求められた画面切り替え (ヘッダーに出ない設定・画面印刷・診断を含む)
        /// </summary>
        private async void EventDelegate_ScreenChangeEvent(ScreenMode mode)
        {
            // Nothing escapes this async void handler, because ScreenChangeAsync catches every
            // exception from the switch.
            await ScreenChangeAsync(mode);
        }

        private async void UcHeaderMenu_Click(ScreenMode mode)
        {
            await ScreenChangeAsync(mode);
        }

        /// <summary>
        /// 画面切り替え
        /// </summary>
        private async Task<bool> ScreenChangeAsync(ScreenMode mode)
        {
            // Requests that arrive before Load has built the content manager are ignored and
            // report false.
            if (_contentManager == null)
            {
                return false;
            }

            try
            {
                var changed = await _contentManager.ScreenChangeAsync(mode);
                // 画面印刷は表示中の画面を変えない
                if (changed && mode != ScreenMode.ScreenShot)
                {
                    ucHeaderMenu.Select(mode);
                }
                // Returns whether the manager reported a switch; exceptions are logged, shown to
                // the user and yield false.
                return changed;
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod());
                MsgBox.Error(this, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 施設選択変更を表示中のコンテンツへ通知する
        /// </summary>
        private async void FacilitySelector_FacilityChangeEvent(ShortFacility facility)
        {
            // Copies the delegate, so handlers added or removed while this runs do not change this
            // round.
            var handler = FacilityChanged;
            if (handler == null)
            {
                return;
            }

            try
            {
                var args = new FacilityEventArgs(facility);
                // Calling the multicast delegate directly would return only the last handler's
                // Task. Walking the invocation list instead awaits each handler in turn, in
                // subscription order, with the same args object.
                foreach (var h in handler.GetInvocationList().Cast<FacilityEventHandler>())
                {
                    await h(this, args);
                }
            }
            catch (Exception ex)
            {
                // The first exception stops the remaining handlers and is only logged, with no
                // message to the user.
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// 更新があれば更新プログラムを起動する
        /// </summary>
        private void UpdateExeHelper_UpdateFindEvent(UpdateCheckEventArgs e)
        {
            if (MsgBox.YesNo(this, "新しいバージョンがあります。更新しますか？"))
            {
                UpdateExeHelper.CheckNow();
            }
        }

        /// <summary>
        /// 更新確認ができなかった場合はログに残す
        /// </summary>
        private void UpdateExeHelper_UpdateErrorEvent(UpdateCheckEventArgs e)
        {
            // Logged only, with no dialog, so a failed check does not interrupt the user.
            LogOutput.GetInstance().Write(LogOutput.LogKind.Warning, $"[更新確認] {e.Message} ({e.Code})");
        }

        private void EventDelegate_ParentLockEvent()
        {
            // Disables the header and facility selector so the screen and facility cannot change
            // while a content screen holds the lock; ParentUnlockEvent enables both again.
            ucHeaderMenu.Enabled = false;
            facilitySelector.Enabled = false;
        }

        private void EventDelegate_ParentUnlockEvent()
        {
            ucHeaderMenu.Enabled = true;
            facilitySelector.Enabled = true;
        }
    }
}
