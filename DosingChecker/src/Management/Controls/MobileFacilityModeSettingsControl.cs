/*
 * Loads one facility's mobile authentication mode and check mode from the management repository,
 * shows each as a checked radio button, and saves the user's choice back. ReFlesh and the reload
 * button both go through ReFleshInternal, which caches the loaded settings in _response and pushes
 * them to the UI. Saving reads the checked buttons back into modes through the same two
 * dictionaries, compares them with _response, asks for confirmation, sends the save and then
 * reloads. Saving needs a successful load first, because _response is its baseline.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Common.Models;

using DosingChecker.Config;
using DosingChecker.Share;
using Velnelin.Common.Tools;
using WebService.Rest.Config;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.Management.Controls
{
    public partial class MobileFacilityModeSettingsControl : BaseUserControl, IManagementControl
    {
        /// <summary>
        /// Optional: every use is null-checked, so the control works without a progress display.
        /// </summary>
        public IContentProgress Progress { get; set; }
            
        public IFacilitySelector CurrentFacility { get; set; }
        public ManagementKind Kind => ManagementKind.NextMobileFacilityModeSettings;

        /// <summary>
        /// Null until a load succeeds; it is the baseline that InternalSaveAsync compares the
        /// selection against.
        /// </summary>
        private MobileFacilityModeSettingsLoadRestOutDto _response;

        private readonly IManagementRepository _repository;

        /// <summary>
        /// Maps each auth mode to its button in both directions: SetToUi indexes it by mode, and
        /// GetAuthMode scans it for the checked button.
        /// </summary>
        private readonly IReadOnlyDictionary<NextMobileAuthMode, RadioButton> _authDic;

        private readonly IReadOnlyDictionary<NextMobileCheckMode, RadioButton> _checkDic;
        
        // モードの選択状態取得
        private NextMobileAuthMode GetAuthMode()
        {
            // The buttons share one group box, so at most one is checked. Before any load none is,
            // and the method throws.
            foreach (var kvp in _authDic)
            {
                if (kvp.Value.Checked) return kvp.Key;
            }
            throw new InvalidOperationException($"認証モードの選択状態不明.");
        }
        // モードの選択状態取得
        private NextMobileCheckMode GetCheckMode()
        {
            foreach (var kvp in _checkDic)
            {
                if (kvp.Value.Checked) return kvp.Key;
            }
            throw new InvalidOperationException($"判定モードの選択状態不明.");
        }

        #region Initialize
        public MobileFacilityModeSettingsControl()
        {
            InitializeComponent();

            _repository = new ManagementRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));

            Initialize();
            
            // Users cannot pick these two modes. SetToUi can still check them from loaded data,
            // because setting Checked in code ignores Enabled.
            authIdSecretLoginRadiobutton.Enabled = authStaffQrLoginRadiobutton.Enabled = false;
            authIdSecretLoginRadiobutton.BackColor = authStaffQrLoginRadiobutton.BackColor = Color.Gray;

            // Stays hidden until a loaded result sets it from CanSave.
            SaveButton.Visible = false;

            _authDic = new Dictionary<NextMobileAuthMode, RadioButton>
            {
                {NextMobileAuthMode.IdSecretAuth, authIdSecretLoginRadiobutton },
                {NextMobileAuthMode.StaffQrAuth, authStaffQrLoginRadiobutton },
                {NextMobileAuthMode.StaffQrAllocate, authStaffQrAllocateRadiobutton },
                {NextMobileAuthMode.AdHock, authAdHockRadiobutton },
            };
            _checkDic = new Dictionary<NextMobileCheckMode, RadioButton>
            {
                {NextMobileCheckMode.Remote, checkRemoteRadioButton },
                {NextMobileCheckMode.Local, checkLocalRadioButton },
                {NextMobileCheckMode.Hybrid, checkHybridRadioButton },
            };
        }
        
        public async Task ReFlesh()
        {
            _response = null;

            // Runs before the try block, so a failure here reaches the caller, not the error
            // dialog. If no approved facility matches, the label is cleared; if two match,
            // SingleOrDefault throws.
            facilityNameLabel.Text = LoginInfo.GetInstance()
                .LoginArea
                .ApprovedFacilities
                .SingleOrDefault(x => x.FacilityId == CurrentFacility.FacilityId)?
                .FacilityName;

            try
            {
                Progress?.VisibleProgress();
                await ReFleshInternal();
            }
            catch (Exception ex)
            {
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
            var res = await _repository.NextMobileFacilityModeSettingsLoadAsync(CurrentFacility.FacilityId, CancellationToken.None);
            // A non-success status returns quietly and leaves _response and the buttons unchanged.
            if (res.IsSuccessfulStatusCode == false) return;
            _response = res.Result;

            SetToUi(_response);
        }

        private void SetToUi(MobileFacilityModeSettingsLoadRestOutDto p)
        {
            SaveButton.Visible = p.CanSave;

            // A mode missing from either dictionary throws KeyNotFoundException. Checking one
            // button clears the others in its group box.
            _authDic[p.Auth].Checked = true;
            _checkDic[p.Check].Checked = true;
        }
        #endregion

        #region EventHandler
        /// <summary>
        /// Unlike ReFlesh, this keeps the old _response and label, so a failed reload leaves the
        /// last loaded settings in place.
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
                LogOutput.GetInstance().WriteException(ex, MethodBase.GetCurrentMethod(), false);
                ShowErrorDialog(MessageResource.ViewReFleshFailed);
            }
            finally
            {
                Progress?.HiddenProgress();
            }
        }

        private async void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                if(_response == null)
                {
                    ShowWarningDialog("設定情報が取得されていません.");
                    return;
                }

                Progress?.VisibleProgress();

                // False means nothing changed, the user declined, or the save failed; in each case
                // no reload follows.
                if (!await InternalSaveAsync()) return;

                await ReFleshInternal();
            }
            catch (Exception ex)
            {
                // Shows the raw exception message and, unlike the refresh paths, writes no log.
                ShowErrorDialog(ex.Message);
            }
            finally
            {
                Progress?.HiddenProgress();
            }
        }

        /// <summary>
        /// Returns true only after a save request comes back with a success status.
        /// </summary>
        private async Task<bool> InternalSaveAsync()
        {
            var newAuth = GetAuthMode();
            var newCheck = GetCheckMode();

            // 変更されたかどうか
            if(_response.Auth == newAuth && _response.Check == newCheck)
            {
                ShowWarningDialog("変更されていません.");
                return false;
            }

            // 確認ダイアログ
            if(MsgBox.ConfirmIsNo(this, "変更を保存しますか？", "確認")) return false;

            // 保存開始
            var req = new MobileFacilityModeSettingsSaveRestInDto
            {
                Auth = newAuth,
                Check = newCheck,
            };
            var res = await _repository.NextMobileFacilityModeSettingsSaveAsync(CurrentFacility.FacilityId, req, CancellationToken.None);

            if(!res.IsSuccessfulStatusCode) return false;

            return true;
        }
        #endregion

    }
}
