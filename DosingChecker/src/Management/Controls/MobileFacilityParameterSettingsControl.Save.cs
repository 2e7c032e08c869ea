/*
 * Collects the mobile facility device parameters from this control's track bars and radio buttons,
 * sends them through the REST repository for the current facility, and reloads the view after a
 * successful save. InitializeUiDic builds lookup tables that pair each enum value with its radio
 * button, and each track bar with its value label. InternalSaveAsync reads those tables back,
 * taking the checked button's key as the selected value. Both button handlers show the progress
 * indicator around their async work and hide it in a finally block. A save is refused while
 * _response is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DosingChecker.Share;
using Velnelin.Common.Tools;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Management.Controls
{
    public partial class MobileFacilityParameterSettingsControl : BaseUserControl, IManagementControl
    {
        /// <summary>
        /// The dictionaries built here are read by InternalSaveAsync, so this must run before any
        /// save; a save against an unbuilt dictionary would throw a NullReferenceException.
        /// </summary>
        private void InitializeUiDic()
        {
            // Pairs each track bar with the label that shows its current value.
            _trackBarValueDic = new Dictionary<TrackBar, Label>
            {
                { generalQrScanAreaRangeTrackBar, generalQrScanAreaRangeValueLabel },
                { generalNetworkConnectTimeoutTrackBar, generalNetworkConnectTimeoutValueLabel },
                { generalNetworkReadTimeoutTrackBar, generalNetworkReadTimeoutValueLabel },
                { dosingCheckNetworkConnectTimeoutTrackBar, dosingCheckNetworkConnectTimeoutValueLabel },
                { dosingCheckNetworkReadTimeoutTrackBar, dosingCheckNetworkReadTimeoutValueLabel },
                { dosingCheckCameraResetIntervalTrackBar, dosingCheckCameraResetIntervalValueLabel },
                { planGroupReFleshIntervalTrackBar, planGroupReFleshIntervalValueLabel },
                { generalStaffAllocationResetMinuteTrackBar, generalStaffAllocationResetMinuteValueLabel },
                { generalMasterSyncIntervalHourTrackBar, generalMasterSyncIntervalHourValueLabel }
            };

            // Each radio-button table maps an enum value to its button, so the selected value can
            // be recovered by finding the checked button. A repeated key in any of these
            // initializers throws ArgumentException when the entry is added.
            _dialogSizeDic = new Dictionary<NextMobileDialogTextSize, RadioButton>
            {
                { NextMobileDialogTextSize.Small, generalDialogTextSizeIsSmallRadioButton },
                { NextMobileDialogTextSize.Standard, generalDialogTextSizeIsMediumRadioButton },
                { NextMobileDialogTextSize.Large, generalDialogTextSizeIsLargeRadioButton }
            };

            _localDbAllClearIntervalDic = new Dictionary<LocalDbAllClearInterval, RadioButton>
            {
                { LocalDbAllClearInterval.Disabled, generalLocalDbAllClearIntervalDayDisabledRadioButton },
                { LocalDbAllClearInterval.Day3, generalLocalDbAllClearIntervalDay3RadioButton },
                { LocalDbAllClearInterval.Day7, generalLocalDbAllClearIntervalDay7RadioButton },
                { LocalDbAllClearInterval.Day30, generalLocalDbAllClearIntervalDay30RadioButton }
            };

            _screenTransitionDic = new Dictionary<NextMobileDosingCheckScreenTransitionQrKind, RadioButton>
            {
                { NextMobileDosingCheckScreenTransitionQrKind.All , dosingCheckScreenTrasitionIsAllRadioButton },
                { NextMobileDosingCheckScreenTransitionQrKind.Restrict, dosingCheckScreenTrasitionIsRestrictRadioButton }
            };

            _dosingCheckLayoutDic = new Dictionary<NextMobileDosingCheckResultUiLayout, RadioButton>
            {
                { NextMobileDosingCheckResultUiLayout.Standard, dosingCheckGeneralLayoutIsStandardRadioButton },
                { NextMobileDosingCheckResultUiLayout.OneUi, dosingCheckGeneralLayoutIsOneUiRadioButton }
            };

            _dosingCheckOkSoundDic = new Dictionary<NextMobileOkSound, RadioButton>
            {
                { NextMobileOkSound.Sound1, dosingCheckSoundOkIs1RadioButton },
                { NextMobileOkSound.Sound2, dosingCheckSoundOkIs2RadioButton },
                { NextMobileOkSound.Sound3, dosingCheckSoundOkIs3RadioButton },
                { NextMobileOkSound.Sound4, dosingCheckSoundOkIs4RadioButton },
                { NextMobileOkSound.Sound5, dosingCheckSoundOkIs5RadioButton },
            };

            _dosingCheckNgSoundDic = new Dictionary<NextMobileNgSound, RadioButton>
            {
                { NextMobileNgSound.Sound1, dosingCheckSoundNgIs1RadioButton },
                { NextMobileNgSound.Sound2, dosingCheckSoundNgIs2RadioButton },
                { NextMobileNgSound.Sound3, dosingCheckSoundNgIs3RadioButton },
                { NextMobileNgSound.Sound4, dosingCheckSoundNgIs4RadioButton },
                { NextMobileNgSound.Sound5, dosingCheckSoundNgIs5RadioButton }
            };

            // Staff reallocation has two choices, deallocate or reallocate, and the save reads
            // back whichever one is checked.
            _staffReallocationKindDic = new Dictionary<NextMobileStaffReallocationKind, RadioButton>
            {
                { NextMobileStaffReallocationKind.Deallocate , generalStaffReallocationKindIsDeallocationRadioButton },
                { NextMobileStaffReallocationKind.Reallocate , generalStaffReallocationKindIsReallocationRadioButton }
            };
        }

        /// <summary>
        /// The handler is async void, so every exception has to be caught here. Otherwise it would
        /// escape to the UI thread instead of reaching the caller.
        /// </summary>
        private async void ReFleshButton_Click(object sender, EventArgs e)
        {
            try
            {
                Progress?.VisibleProgress();
                await ReFleshInternal();
            }
            catch (Exception ex)
            {
                // Refresh failures are logged with the current method before the user sees a
                // generic failure message.
                LogOutput.GetInstance().WriteException(ex, System.Reflection.MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog(MessageResource.ViewReFleshFailed);
            }
            finally
            {
                Progress?.HiddenProgress();
            }
        }

        /// <summary>
        /// Unlike refresh, a save failure is not logged, and the user sees the raw exception
        /// message instead of a resource string.
        /// </summary>
        private async void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // This guard stops a save before any settings have been fetched, so unloaded
                // controls are never sent as real values.
                if (_response == null)
                {
                    ShowWarningDialog("設定情報が取得されていません.");
                    return;
                }

                Progress?.VisibleProgress();
                await InternalSaveAsync();
            }
            catch (Exception ex)
            {
                ShowErrorDialog(ex.Message);
            }
            finally
            {
                Progress?.HiddenProgress();
            }
        }

        /// <summary>
        /// Builds the request DTO from the controls' current state. Each Where(...).First() lookup
        /// throws InvalidOperationException if no button in that group is checked. That exception
        /// reaches SaveButton_Click's catch, and the request is never sent.
        /// </summary>
        private async Task InternalSaveAsync()
        {
            // The staff allocation reset slider counts in steps of ten minutes, so a slider value
            // of 3 is sent as 30. The reload interval is sent as 0 whenever reload is switched
            // off, so a slider at 60 with reload disabled still sends 0.
            var requestDto = new MobileFacilityDeviceParameterSaveRestInDto
            {
                General = new MobileFacilityDeviceParameterSaveRestInDto.ParameterSettingsGeneral
                {
                    ScanArea = generalQrScanAreaRangeTrackBar.Value,
                    FrontCameraAllScreen = generalQrFrontCameraAllScreenIsEnabledRadioButton.Checked,
                    DialogTextSize = _dialogSizeDic.Where(i => i.Value.Checked).First().Key,
                    CheckNetwork = generalNetworkCheckNetworkIsEnabledRadioButton.Checked,
                    ConnectionTimeoutSec = generalNetworkConnectTimeoutTrackBar.Value,
                    ReadTimeoutSec = generalNetworkReadTimeoutTrackBar.Value,
                    StaffAllocationResetMinute = generalStaffAllocationResetMinuteTrackBar.Value * 10,
                    StaffReallocationKind = _staffReallocationKindDic.Where(i => i.Value.Checked).First().Key,
                    MasterSyncIntervalHour = generalMasterSyncIntervalHourTrackBar.Value,
                    LocalDbAllClearIntervalDay = _localDbAllClearIntervalDic.Where(i => i.Value.Checked).First().Key
                },
                DosingCheck = new MobileFacilityDeviceParameterSaveRestInDto.ParameterSettingsDosingCheck
                {
                    Pending = dosingCheckGeneralPendingIsEnabledRadioButton.Checked,
                    ScreenTransitionQrKind = _screenTransitionDic.Where(i => i.Value.Checked).First().Key,
                    Layout = _dosingCheckLayoutDic.Where(i => i.Value.Checked).First().Key,
                    ConnectionTimeoutSec = dosingCheckNetworkConnectTimeoutTrackBar.Value,
                    ReadTimeoutSec = dosingCheckNetworkReadTimeoutTrackBar.Value,
                    ResetIntervalSec = dosingCheckCameraResetIntervalTrackBar.Value,
                    ScanVibration = dosingCheckCameraScanVibrationIsEnabledRadioButton.Checked,
                    ConfirmContinue = dosingCheckConfirmContinueIsEnabledRadioButton.Checked,
                    ConfirmStop = dosingCheckConfirmStopIsEnabledRadioButton.Checked,
                    ConfirmPending = dosingCheckConfirmPendingIsEnabledRadioButton.Checked,
                    NotifyCompleted = dosingCheckConfirmCompletedIsEnabledRadioButton.Checked,
                    ScanSound = dosingCheckSoundIsEnabledRadioButton.Checked,
                    OkSound = _dosingCheckOkSoundDic.Where(i => i.Value.Checked).First().Key,
                    NgSound = _dosingCheckNgSoundDic.Where(i => i.Value.Checked).First().Key,
                    Speech = dosingCheckSpeechIsEnabledRadioButton.Checked,
                    ErrorVibration = dosingCheckErrorVibrationIsEnabledRadioButton.Checked,
                    QrScanCategorySpeech = dosingCheckQrScanCategorySpeechIsEnabledRadioButton.Checked
                },
                NotCompleted = new MobileFacilityDeviceParameterSaveRestInDto.ParameterSettingsNotCompleted
                {
                    ReloadIntervalSec = planGroupReFleshIsEnabledRadioButton.Checked ? planGroupReFleshIntervalTrackBar.Value : 0,
                    ReasonUnregisteredFilter = planGroupReasonUnregisteredFilterIsEnabledRadioButton.Checked,
                    HoldGroup = planResultCommonHoldGroupIsEnabledRadioButton.Checked,
                    RequiredReasonRegistrationStaff = planResultCommonReasonRequiredStaffQrEnabledRadioButton.Checked
                },
                RegisterPhoto = new MobileFacilityDeviceParameterSaveRestInDto.ParameterSettingsRegisterPhoto
                {
                    RequiredPhotoRegistrationStaff = registerPhotoRequiredStaffQrEnabledRadioButton.Checked
                }
            };

            // The request uses CancellationToken.None, so the save cannot be cancelled once it
            // starts.
            var response = await _repository.MobileFacilityParameterSaveAsync(CurrentFacility.FacilityId, requestDto, System.Threading.CancellationToken.None);
            // An unsuccessful status returns quietly, with no dialog and no reload, so the
            // controls keep showing the values the user entered.
            if (!response.IsSuccessfulStatusCode)
            {
                return;
            }

            // Reloading after a successful save makes the displayed values and the update time
            // reflect what the server now holds.
            await ReFlesh();
        }

        private void ClearUpdateJst()
        {
            // Leaves only the prefix, with no timestamp.
            updateJstLabel.Text = LastUpdatePrefix;
        }

        private void SetUpdateJst(DateTimeOffset? dt)
        {
            // A null dt formats as an empty string, so the result matches ClearUpdateJst.
            updateJstLabel.Text = $"{LastUpdatePrefix}{dt:yyyy/MM/dd HH:mm:ss}";
        }

        private void planGroupReFleshRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The slider and its label are usable only while the reload-enabled button is checked,
            // which matches the save sending 0 when reload is off. The cast throws
            // InvalidCastException if this handler is wired to a control that is not a
            // RadioButton.
            planGroupReFleshIntervalTrackBar.Enabled = planGroupReFleshIntervalValueLabel.Enabled = ((RadioButton)sender).Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only on explicit disposal, not when called
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs in every case, so the base control's own cleanup still happens
            // even when components is null.
            base.Dispose(disposing);
        }
    }
}
