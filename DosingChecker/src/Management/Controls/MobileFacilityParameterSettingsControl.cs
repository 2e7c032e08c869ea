/*
 * Loads the mobile parameter settings of the selected facility through the management repository
 * and writes them into the controls on several tab pages. ReFlesh is the entry point: it sets the
 * facility name, clears the update time, shows progress, awaits the load and then hands a
 * successful response to SetToUi. SetToUi clamps each track bar into the range sent with the
 * response, sets paired radio buttons as on/off switches, and checks enum-valued options through
 * the lookup dictionaries. The value label beside each track bar is kept current by ValueChanged
 * handlers that find the label in _trackBarValueDic; two of them format the value as a duration
 * rather than a plain number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Config;
using DosingChecker.Management.Controls;
using DosingChecker.Share;
using Velnelin.Common.Tools;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Management.Controls
{
    public partial class MobileFacilityParameterSettingsControl : BaseUserControl, IManagementControl
    {
        private const string LastUpdatePrefix = "最終更新日時：";
        private readonly IManagementRepository _repository;
        /// <summary>
        /// Last response that loaded successfully; it is assigned only in ReFleshInternal and stays
        /// unchanged when a load fails.
        /// </summary>
        private MobileFacilityParameterSettingsRestOutDto _response;

        public IContentProgress Progress { get; set; }
        public IFacilitySelector CurrentFacility { get; set; }
        /// <summary>
        /// Identifies this control as the screen for the mobile facility parameter kind.
        /// </summary>
        public ManagementKind Kind => ManagementKind.NextMobileFacilityParameter;
        /// <summary>
        /// Pairs each track bar with the label that shows its value; the value handlers skip any
        /// bar with no entry here.
        /// </summary>
        private IDictionary<TrackBar, Label> _trackBarValueDic;
        /// <summary>
        /// Each of these dictionaries maps a setting value to the radio button that represents it.
        /// SetToUi looks up the loaded value with the indexer, so a value with no entry throws and
        /// the exception ends up in ReFlesh's catch block.
        /// </summary>
        private IDictionary<NextMobileDialogTextSize, RadioButton> _dialogSizeDic;
        private IDictionary<LocalDbAllClearInterval, RadioButton> _localDbAllClearIntervalDic;
        private IDictionary<NextMobileDosingCheckScreenTransitionQrKind, RadioButton> _screenTransitionDic;
        private IDictionary<NextMobileDosingCheckResultUiLayout, RadioButton> _dosingCheckLayoutDic;
        private IDictionary<NextMobileOkSound, RadioButton> _dosingCheckOkSoundDic;
        private IDictionary<NextMobileNgSound, RadioButton> _dosingCheckNgSoundDic;
        private IDictionary<NextMobileStaffReallocationKind, RadioButton> _staffReallocationKindDic;

        private IContainer components;
        private TabControl dosingCheck1TabPanel;
        private TabPage generalTabPage;
        private Panel generalTabPanel;
        private TabPage dosingCheck1TabPage;
        private TabPage planResultTabPage;
        private GroupBox generalQrGroupBox;
        private Label generalQrScanAreaRangeValueLabel;
        private TrackBar generalQrScanAreaRangeTrackBar;
        private Panel generalQrFrontCameraAllScreenGroup;
        private RadioButton generalQrFrontCameraAllScreenIsDisabledRadioButton;
        private RadioButton generalQrFrontCameraAllScreenIsEnabledRadioButton;
        private Label generalQrFrontCameraAllScreenLabel;
        private Label generalQrScanAreaRangeLabel;
        private GroupBox generalNetworkGroupBox;
        private Panel generalNetworkCheckNetworkGroup;
        private RadioButton generalNetworkCheckNetworkIsDisabledRadioButton;
        private RadioButton generalNetworkCheckNetworkIsEnabledRadioButton;
        private Label generalNetworkReadTimeoutValueLabel;
        private Label generalNetworkConnectTimeoutValueLabel;
        private TrackBar generalNetworkReadTimeoutTrackBar;
        private TrackBar generalNetworkConnectTimeoutTrackBar;
        private Label generalNetworkReadTimeoutLabel;
        private Label generalNetworkConnectTimeoutLabel;
        private Label generalNetworkCheckNetworkLabel;
        private GroupBox generalDialogGroupBox;
        private Label generalDialogTextSizeLabel;
        private Panel generalDialogTextSizeGroup;
        private RadioButton generalDialogTextSizeIsLargeRadioButton;
        private RadioButton generalDialogTextSizeIsMediumRadioButton;
        private RadioButton generalDialogTextSizeIsSmallRadioButton;
        private Panel panel2;
        private GroupBox dosingCheckGeneralGroup;
        private Label dosingCheckGeneralPendingLabel;
        private GroupBox dosingCheckNetworkGroup;
        private Label dosingCheckNetworkReadTimeoutValueLabel;
        private TrackBar dosingCheckNetworkReadTimeoutTrackBar;
        private TrackBar dosingCheckNetworkConnectTimeoutTrackBar;
        private Label dosingCheckNetworkReadTimeoutLabel;
        private Label dosingCheckNetworkConnectTimeoutLabel;
        private Panel planResultTabPanel;
        private GroupBox planGroup;
        private Panel planGroupReasonUnregisteredFilterGroup;
        private RadioButton planGroupReasonUnregisteredFilterIsDisabledRadioButton;
        private RadioButton planGroupReasonUnregisteredFilterIsEnabledRadioButton;
        private Label planGroupReFleshIntervalValueLabel;
        private TrackBar planGroupReFleshIntervalTrackBar;
        private Label planGroupReasonUnregisteredFilterLabel;
        private Label planGroupReFleshIntervalLabel;
        private GroupBox planResultCommonGroup;
        private Label planResultCommonHoldGroupLabel;
        private Panel planResultCommonHoldGroup;
        private RadioButton planResultCommonHoldGroupIsDisabledRadioButton;
        private RadioButton planResultCommonHoldGroupIsEnabledRadioButton;
        private Label dosingCheckNetworkConnectTimeoutValueLabel;
        private GroupBox dosingCheckConfirmGroup;
        private Label dosingCheckConfirmCompletedLabel;
        private Panel dosingCheckConfirmCompletedGroup;
        private RadioButton dosingCheckConfirmCompletedIsDisabledRadioButton;
        private RadioButton dosingCheckConfirmCompletedIsEnabledRadioButton;
        private Label dosingCheckConfirmPendingLabel;
        private Panel dosingCheckConfirmPendingGroup;
        private RadioButton dosingCheckConfirmPendingIsDisabledRadioButton;
        private RadioButton dosingCheckConfirmPendingIsEnabledRadioButton;
        private Label dosingCheckConfirmStopLabel;
        private Panel dosingCheckConfirmStopGroup;
        private RadioButton dosingCheckConfirmStopIsDisabledRadioButton;
        private RadioButton dosingCheckConfirmStopIsEnabledRadioButton;
        private Label dosingCheckConfirmContinueLabel;
        private Panel dosingCheckConfirmContinueGroup;
        private RadioButton dosingCheckConfirmContinueIsDisabledRadioButton;
        private RadioButton dosingCheckConfirmContinueIsEnabledRadioButton;
        private Panel dosingCheckGeneralPendingGroup;
        private RadioButton dosingCheckGeneralPendingIsDisabledRadioButton;
        private RadioButton dosingCheckGeneralPendingIsEnabledRadioButton;
        private Label dosingCheckCameraResetIntervalValueLabel;
        private TrackBar dosingCheckCameraResetIntervalTrackBar;
        private Label dosingCheckCameraResetIntervalLabel;
        private Panel dosingCheckGeneralLayoutGroup;
        private RadioButton dosingCheckGeneralLayoutIsOneUiRadioButton;
        private RadioButton dosingCheckGeneralLayoutIsStandardRadioButton;
        private Label dosingCheckGeneralLayoutLabel;
        private GroupBox dosingCheckCameraUiGroup;
        private TabPage dosingCheck2TabPage;
        private Panel panel1;
        private GroupBox dosingCheckSoundGroup;
        private Label dosingCheckSoundLabel;
        private Panel dosingCheckSoundPanel;
        private RadioButton dosingCheckSoundIsDisabledRadioButton;
        private RadioButton dosingCheckSoundIsEnabledRadioButton;
        private Label dosingCheckSoundNgLabel;
        private Panel dosingCheckSoundNgGroup;
        private RadioButton dosingCheckSoundNgIs5RadioButton;
        private RadioButton dosingCheckSoundNgIs4RadioButton;
        private RadioButton dosingCheckSoundNgIs3RadioButton;
        private RadioButton dosingCheckSoundNgIs2RadioButton;
        private RadioButton dosingCheckSoundNgIs1RadioButton;
        private Label dosingCheckErrorVibrationLabel;
        private Panel dosingCheckErrorVibrationGroup;
        private RadioButton dosingCheckErrorVibrationIsDisabledRadioButton;
        private RadioButton dosingCheckErrorVibrationIsEnabledRadioButton;
        private Label dosingCheckSpeechLabel;
        private Panel dosingCheckSpeechGroup;
        private RadioButton dosingCheckSpeechIsDisabledRadioButton;
        private RadioButton dosingCheckSpeechIsEnabledRadioButton;
        private Label dosingCheckSoundOkLabel;
        private Panel dosingCheckSoundOkGroup;
        private RadioButton dosingCheckSoundOkIs5RadioButton;
        private RadioButton dosingCheckSoundOkIs4RadioButton;
        private RadioButton dosingCheckSoundOkIs3RadioButton;
        private RadioButton dosingCheckSoundOkIs2RadioButton;
        private RadioButton dosingCheckSoundOkIs1RadioButton;
        private ucCommandButton SaveButton;
        private ucCommandButton ReFleshButton;
        private Label facilityNameLabel;
        private Label updateJstLabel;
        private GroupBox generalLocalDbGroupBox;
        private Label generalMasterSyncIntervalHourValueLabel;
        private TrackBar generalMasterSyncIntervalHourTrackBar;
        private Label label3;
        private GroupBox generalStaffAllocationGroupBox;
        private Label generalStaffAllocationResetMinuteValueLabel;
        private TrackBar generalStaffAllocationResetMinuteTrackBar;
        private Label generalStaffAllocationResetMinuteLabel;
        private Panel generalStaffReallocationKindGroupBox;
        private RadioButton generalStaffReallocationKindIsReallocationRadioButton;
        private RadioButton generalStaffReallocationKindIsDeallocationRadioButton;
        private Label generalStaffReallocationKindLabel;
        private Label dosingCheckCameraScanVibrationLabel;
        private Panel dosingCheckCameraScanVibrationGroup;
        private RadioButton dosingCheckCameraScanVibrationIsDisabledRadioButton;
        private RadioButton dosingCheckCameraScanVibrationIsEnabledRadioButton;
        private Panel panel3;
        private RadioButton planGroupReFleshIsDisabledRadioButton;
        private RadioButton planGroupReFleshIsEnabledRadioButton;
        private Label label2;
        private Label planResultCommonReasonRequiredStaffQrLabel;
        private Panel planResultCommonReasonRequiredStaffQrGroup;
        private RadioButton planResultCommonReasonRequiredStaffQrDisabledRadioButton;
        private RadioButton planResultCommonReasonRequiredStaffQrEnabledRadioButton;
        private TabPage registerPhotoTabPage;
        private Panel registerPhotoTabPanel;
        private GroupBox registerPhotoStaffQrGroup;
        private Label label1;
        private Label registerPhotoRequiredStaffQrLabel;
        private Panel registerPhotoRequiredStaffQrGroup;
        private RadioButton registerPhotoRequiredStaffQrDisabledRadioButton;
        private RadioButton registerPhotoRequiredStaffQrEnabledRadioButton;
        private Label label5;
        private Panel panel4;
        private RadioButton generalLocalDbAllClearIntervalDay30RadioButton;
        private RadioButton generalLocalDbAllClearIntervalDay7RadioButton;
        private RadioButton generalLocalDbAllClearIntervalDay3RadioButton;
        private RadioButton generalLocalDbAllClearIntervalDayDisabledRadioButton;
        private Label dosingCheckQrScanCategorySpeechLabel;
        private Panel dosingCheckQrScanCategorySpeechGroup;
        private RadioButton dosingCheckQrScanCategorySpeechIsDisabledRadioButton;
        private RadioButton dosingCheckQrScanCategorySpeechIsEnabledRadioButton;
        private Panel dosingCheckScreenTrasitiontGroup;
        private RadioButton dosingCheckScreenTrasitionIsRestrictRadioButton;
        private RadioButton dosingCheckScreenTrasitionIsAllRadioButton;
        private Label dosingCheckScreenTrasitionLabel;

        public MobileFacilityParameterSettingsControl()
        {
            InitializeComponent();
            // One repository per control instance, built with a status-code behaviour that is
            // given this control.
            _repository = new ManagementRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
            ((Control)SaveButton).Visible = false;
            Initialize();
            InitializeUiDic();
        }

        /// <summary>
        /// CurrentFacility must be set before this is called, because the name lookup below runs
        /// outside the try block, so a failure there is not caught or logged here.
        /// </summary>
        public async Task ReFlesh()
        {
            // SingleOrDefault yields null when the facility is not among the approved ones, which
            // leaves the label empty; two matching entries would throw.
            facilityNameLabel.Text = LoginInfo.GetInstance().LoginArea.ApprovedFacilities.SingleOrDefault(x => x.FacilityId == CurrentFacility.FacilityId)?.FacilityName;
            ClearUpdateJst();
            try
            {
                // Progress is optional; it is shown inside the try so that the finally block
                // always hides it, even when the load throws.
                Progress?.VisibleProgress();
                await ReFleshInternal();
            }
            catch (Exception ex)
            {
                // Any exception from the load or from filling the controls is logged and reported
                // with one generic dialog.
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog(MessageResource.ViewReFleshFailed);
            }
            finally
            {
                Progress?.HiddenProgress();
            }
        }

        private async Task ReFleshInternal()
        {
            var response = await _repository.MobileFacilityParameterLoadAsync(CurrentFacility.FacilityId, CancellationToken.None);
            // On an unsuccessful status the controls keep their previous values, although the
            // update time has already been cleared by ReFlesh.
            if (!response.IsSuccessfulStatusCode)
            {
                return;
            }

            // The response is stored before the controls are filled, so it holds the new values
            // even if SetToUi throws partway through.
            _response = response.Result;
            SetToUi(_response);
        }

        private void SetToUi(MobileFacilityParameterSettingsRestOutDto p)
        {
            // Sets the range before the value. Clamping keeps the value inside it: with min 1 and
            // max 10, a value of 15 becomes 10 and -3 becomes 1.
            void SetTrackBar(TrackBar c, int min, int max, int value)
            {
                c.Minimum = min;
                c.Maximum = max;
                c.Value = Math.Min(Math.Max(min, value), max); // タスクバーの値設定比較で例外発生がおきるので先に問題値を合わせておく
            }
            // Both buttons are written, so the pair ends with one checked whatever state it was in
            // before.
            void SetSwitch(RadioButton trueC, RadioButton falseC, bool value)
            {
                trueC.Checked = value;
                falseC.Checked = !value;
            }
            // Combines an on/off pair with a bar whose range starts above the disabled value. The
            // switch is on only when the value exceeds disabledValue; otherwise the bar is clamped
            // up to enabledMin and shows that instead of the stored value.
            void Set(RadioButton trueC, RadioButton falseC, TrackBar c, int disabledValue, int enabledMin, int enabledMax, int value)
            {
                SetSwitch(trueC, falseC, value > disabledValue);
                SetTrackBar(c, enabledMin, enabledMax, value); // 有効時は設定値に応じる
            }

            SetUpdateJst(p.UpdateJst);
            ((Control)SaveButton).Visible = p.CanSave;
            // TrackBar raises ValueChanged only when Value actually changes, so each bar's label
            // is refreshed explicitly after it is set.
            SetTrackBar(generalQrScanAreaRangeTrackBar, p.General.ScanAreaRangeMin, p.General.ScanAreaRangeMax, p.General.ScanArea);
            ReFleshValue(generalQrScanAreaRangeTrackBar);
            SetSwitch(generalQrFrontCameraAllScreenIsEnabledRadioButton, generalQrFrontCameraAllScreenIsDisabledRadioButton, p.General.FrontCameraAllScreen);
            // Enum-valued options select their button by dictionary lookup instead of a switch
            // pair.
            _dialogSizeDic[p.General.DialogTextSize].Checked = true;

            SetSwitch(generalNetworkCheckNetworkIsEnabledRadioButton, generalNetworkCheckNetworkIsDisabledRadioButton, p.General.CheckNetwork);
            SetTrackBar(generalNetworkConnectTimeoutTrackBar, p.General.ConnectionTimeoutSecRangeMin, p.General.ConnectionTimeoutSecRangeMax, p.General.ConnectionTimeoutSec);
            ReFleshValue(generalNetworkConnectTimeoutTrackBar);
            SetTrackBar(generalNetworkReadTimeoutTrackBar, p.General.ReadTimeoutSecRangeMin, p.General.ReadTimeoutSecRangeMax, p.General.ReadTimeoutSec);
            ReFleshValue(generalNetworkReadTimeoutTrackBar); ;
            // The staff sign-in reset bar works in 10-minute steps: the minimum, maximum and value
            // are divided by 10 (integer division, so 95 minutes shows as 90). The label handler
            // multiplies back by 10, so a bar value of 9 reads as 1時間30分.
            SetTrackBar(generalStaffAllocationResetMinuteTrackBar, p.General.StaffAllocationResetMinuteRangeMin / 10, p.General.StaffAllocationResetMinuteRangeMax / 10, p.General.StaffAllocationResetMinute / 10);
            // With the scaled range, one step of the bar equals ten minutes.
            generalStaffAllocationResetMinuteTrackBar.SmallChange = 1;
            generalStaffAllocationResetMinuteTrackBar.LargeChange = 1;
            // Calls the handler directly with the bar as sender to format its label; the handler
            // does not use the event args, so null is passed.
            GeneralStaffAllocationResetMinuteTrackBar_ValueChanged(generalStaffAllocationResetMinuteTrackBar, null);
            // Reallocation kind, master sync interval and local database clear interval follow the
            // same pattern as the other general settings.
            _staffReallocationKindDic[p.General.StaffReallocationKind].Checked = true;
            SetTrackBar(generalMasterSyncIntervalHourTrackBar, p.General.MasterSyncIntervalHourRangeMin, p.General.MasterSyncIntervalHourRangeMax, p.General.MasterSyncIntervalHour);
            // Formats the sync interval label, where 0 shows the disabled text rather than hours.
            GeneralMasterSyncIntervalHourTrackBar_ValueChanged(generalMasterSyncIntervalHourTrackBar, null);
            _localDbAllClearIntervalDic[p.General.LocalDbAllClearIntervalDay].Checked = true;

            // Dosing check tab: switches, layout and timeouts, followed by camera, confirmation,
            // sound, speech and vibration options.
            SetSwitch(dosingCheckGeneralPendingIsEnabledRadioButton, dosingCheckGeneralPendingIsDisabledRadioButton, p.DosingCheck.Pending);
            _dosingCheckLayoutDic[p.DosingCheck.Layout].Checked = true;
            SetTrackBar(dosingCheckNetworkConnectTimeoutTrackBar, p.DosingCheck.ConnectionTimeoutSecRangeMin, p.DosingCheck.ConnectionTimeoutSecRangeMax, p.DosingCheck.ConnectionTimeoutSec);
            ReFleshValue(dosingCheckNetworkConnectTimeoutTrackBar);
            SetTrackBar(dosingCheckNetworkReadTimeoutTrackBar, p.DosingCheck.ReadTimeoutSecRangeMin, p.DosingCheck.ReadTimeoutSecRangeMax, p.DosingCheck.ReadTimeoutSec);
            ReFleshValue(dosingCheckNetworkReadTimeoutTrackBar);
            SetTrackBar(dosingCheckCameraResetIntervalTrackBar, p.DosingCheck.ResetIntervalSecRangeMin, p.DosingCheck.ResetIntervalSecRangeMax, p.DosingCheck.ResetIntervalSec);
            ReFleshValue(dosingCheckCameraResetIntervalTrackBar);
            // Screen transition kind is chosen by lookup like the layout and sounds.
            _screenTransitionDic[p.DosingCheck.ScreenTransitionQrKind].Checked = true;
            SetSwitch(dosingCheckCameraScanVibrationIsEnabledRadioButton, dosingCheckCameraScanVibrationIsDisabledRadioButton, p.DosingCheck.ScanVibration);
            SetSwitch(dosingCheckConfirmContinueIsEnabledRadioButton, dosingCheckConfirmContinueIsDisabledRadioButton, p.DosingCheck.ConfirmContinue);
            SetSwitch(dosingCheckConfirmStopIsEnabledRadioButton, dosingCheckConfirmStopIsDisabledRadioButton, p.DosingCheck.ConfirmStop);
            SetSwitch(dosingCheckConfirmPendingIsEnabledRadioButton, dosingCheckConfirmPendingIsDisabledRadioButton, p.DosingCheck.ConfirmPending);
            SetSwitch(dosingCheckConfirmCompletedIsEnabledRadioButton, dosingCheckConfirmCompletedIsDisabledRadioButton, p.DosingCheck.NotifyCompleted);
            SetSwitch(dosingCheckSoundIsEnabledRadioButton, dosingCheckSoundIsDisabledRadioButton, p.DosingCheck.ScanSound);
            // OK and NG sounds each choose one of five buttons by dictionary lookup.
            _dosingCheckOkSoundDic[p.DosingCheck.OkSound].Checked = true;
            _dosingCheckNgSoundDic[p.DosingCheck.NgSound].Checked = true;
            SetSwitch(dosingCheckSpeechIsEnabledRadioButton, dosingCheckSpeechIsDisabledRadioButton, p.DosingCheck.Speech);
            SetSwitch(dosingCheckErrorVibrationIsEnabledRadioButton, dosingCheckErrorVibrationIsDisabledRadioButton, p.DosingCheck.ErrorVibration);
            SetSwitch(dosingCheckQrScanCategorySpeechIsEnabledRadioButton, dosingCheckQrScanCategorySpeechIsDisabledRadioButton, p.DosingCheck.QrScanCategorySpeech);

            // The refresh interval bar moves in 30-second steps.
            planGroupReFleshIntervalTrackBar.SmallChange = 30;
            planGroupReFleshIntervalTrackBar.LargeChange = 30;
            // Range minimum acts as the disabled value and the bar starts 30 above it. Example
            // with range 0..600: a stored 0 turns the switch off and the bar shows 30; a stored
            // 120 turns it on and the bar shows 120.
            Set(planGroupReFleshIsEnabledRadioButton, planGroupReFleshIsDisabledRadioButton, planGroupReFleshIntervalTrackBar, p.NotCompleted.ReFleshIntervalSecRangeMin, p.NotCompleted.ReFleshIntervalSecRangeMin + 30, p.NotCompleted.ReFleshIntervalSecRangeMax, p.NotCompleted.ReloadIntervalSec);
            // The label shows the bar's raw seconds, not the stored value when the switch is off.
            ReFleshValue(planGroupReFleshIntervalTrackBar);
            // Filter, hold group and staff QR requirement are simple on/off switches.
            SetSwitch(planGroupReasonUnregisteredFilterIsEnabledRadioButton, planGroupReasonUnregisteredFilterIsDisabledRadioButton, p.NotCompleted.ReasonUnregisteredFilter);
            SetSwitch(planResultCommonHoldGroupIsEnabledRadioButton, planResultCommonHoldGroupIsDisabledRadioButton, p.NotCompleted.HoldGroup);
            SetSwitch(planResultCommonReasonRequiredStaffQrEnabledRadioButton, planResultCommonReasonRequiredStaffQrDisabledRadioButton, p.NotCompleted.RequiredReasonRegistrationStaff);

            // Photo registration tab has a single switch.
            SetSwitch(registerPhotoRequiredStaffQrEnabledRadioButton, registerPhotoRequiredStaffQrDisabledRadioButton, p.RegisterPhoto.RequiredPhotoRegistrationStaff);
        }

        #region Track
        /// <summary>
        /// Shared handler for bars whose label shows the bare number.
        /// </summary>
        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            ReFleshValue((TrackBar)sender);
        }

        /// <summary>
        /// Writes the bar's current value into its paired label; bars missing from the dictionary
        /// are ignored.
        /// </summary>
        private void ReFleshValue(TrackBar t)
        {
            if (!_trackBarValueDic.TryGetValue(t, out var v))
            {
                return;
            }

            v.Text = t.Value.ToString();
        }

        /// <summary>
        /// Formats the ten-minute-step bar as a duration.
        /// </summary>
        private void GeneralStaffAllocationResetMinuteTrackBar_ValueChanged(object sender, EventArgs e)
        {
            var t = (TrackBar)sender;
            if (!_trackBarValueDic.TryGetValue(t, out var v))
            {
                return;
            }

            // Multiplies back by 10 to get minutes, for example bar value 9 gives 90 minutes.
            var value = TimeSpan.FromMinutes(t.Value * 10);
            // Whole days are checked first, so 1500 minutes (bar 150) shows only 1日 and the
            // leftover hour is dropped.
            if (value.Days >= 1)
            {
                v.Text = $"{value.Days}日";
            }
            else if (value.TotalMinutes == 0)
            {
                v.Text = "無期限";
            }
            else if (value.Hours >= 1)
            {
                v.Text = $"{value.Hours}時間{value.Minutes}分";
            }
            else
            {
                // Below one hour only minutes are shown, for example bar 5 gives 50分.
                v.Text = $"{(int)value.TotalMinutes}分";
            }
        }

        /// <summary>
        /// Formats the master sync interval bar, whose value is in whole hours.
        /// </summary>
        private void GeneralMasterSyncIntervalHourTrackBar_ValueChanged(object sender, EventArgs e)
        {
            var t = (TrackBar)sender;
            if (!_trackBarValueDic.TryGetValue(t, out var v))
            {
                return;
            }

            // Zero shows the disabled text; any other value shows the count of hours.
            v.Text = t.Value == 0 ? "無効" : $"{t.Value}時間";
        }
        #endregion
    }
}
