/*
 * Confirms the start or end of a resident's hospitalization period, or hands off to the full
 * period settings dialog. After Shown loads the current settings, Mode picks Admission, Discharge
 * or Modified. That choice is stored in _editMode and steers what the OK and settings buttons do.
 * Admission posts a start date with no end, and Discharge keeps the loaded start and posts the
 * chosen end. Modified hides this form's controls and opens HospitalizationSettingsDialog at once.
 * IsChanged is set true only after a successful request here or an update reported by the settings
 * dialog.
 */
using Common;
using Common.Models;
using DosingChecker.Config;
using System;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace DosingChecker.SubView
{
    /// <summary>入院設定画面</summary>
    public partial class HospitalizationConfirmDialog : BaseClass
    {
        /// <summary>編集モード</summary>
        private enum EditMode
        {
            /// <summary>規定値</summary>
            None = 0,

            /// <summary>入院</summary>
            Admission,

            /// <summary>退院</summary>
            Discharge,

            /// <summary>編集</summary>
            Modified
        }

        /// <summary>施設ID</summary>
        private readonly Guid _facilityId;

        /// <summary>入居者ID</summary>
        private readonly Guid _residentId;

        /// <summary>入居者名</summary>
        private readonly string _residentName;

        
        /// <summary>BFFリポジトリ</summary>
        private readonly IPlanRepository _repository;

        /// <summary>現在の編集状態</summary>
        private EditMode _editMode;

        /// <summary>更新したか</summary>
        public bool IsChanged { get; set; }

        /// <summary>サーバから取得した後で変更されないプロパティ</summary>
        private HospitalizationSettingsRestOutDto _restDto;


        /// <summary>現在の入院期間を判定して編集モードを返却する</summary>
        private EditMode Mode(HospitalizationSettingsRestOutDto currentSettings)
        {
            // 入院設定をしていない場合は入院。
            if (!currentSettings.Enabled)
            {
                // A disabled setting means no period exists yet, so the only action offered is
                // starting one.
                return EditMode.Admission;
            }

            // 即時退院が可能な場合は退院。
            DateTime? inDate = currentSettings.Period.In.Date;
            // Out may be absent for an open-ended stay; outDate is then null, and both values are
            // cut to the date so the time of day plays no part.
            DateTime? outDate = currentSettings.Period.Out?.Date;

            // The rule for an immediate discharge lives in HospitalizationSettingsModel; whatever
            // it does not accept falls through to Modified.
            if (HospitalizationSettingsModel.CanInstantDischarge(inDate, outDate))
            {
                return EditMode.Discharge;
            }

            // その他は、編集。
            return EditMode.Modified;
        }


        /// <summary>コンストラクタ</summary>
        public HospitalizationConfirmDialog(Guid facilityId, Guid residentId, string residentName)
        {
            _facilityId = facilityId;
            _residentId = residentId;
            _residentName = residentName;
            // The fields are assigned before InitializeComponent, but nothing in the designer code
            // reads them.
            InitializeComponent();

            _repository = new PlanRepository(new BffIllegalHttpStatusCodeNotifyMessageBoxBehavior(this));
        }



        /// <summary>Loadイベント</summary>
        private void HospitalizationConfirmDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // The two callbacks let the base class detach and reattach the click handlers
                // around its own setup.
                base.Init(UnregisterEvents, RegisterEvents);
            }
            catch (Exception ex)
            {
                // A failure during setup is logged and the dialog closes instead of staying open
                // half-initialized.
                base.LogInitializeError(ex, MethodBase.GetCurrentMethod());
                Close();
            }
        }


        /// <summary>イベントの登録を解除する</summary>
        private void UnregisterEvents()
        {
            OkButton.Click -= OkButton_Click;
            CancelButton.Click -= CancelButton_Click;
            SettingsButton.Click -= SettingsButton_Click;
        }


        /// <summary>イベントを登録する</summary>
        private void RegisterEvents()
        {
            // The designer already attaches these handlers, so each is removed before being added;
            // without that, one click would run its handler twice.
            OkButton.Click -= OkButton_Click;
            OkButton.Click += OkButton_Click;
            CancelButton.Click -= CancelButton_Click;
            CancelButton.Click += CancelButton_Click;
            SettingsButton.Click -= SettingsButton_Click;
            SettingsButton.Click += SettingsButton_Click;
        }


        /// <summary>Shownイベント</summary>
        private async void HospitalizationConfirmDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                // The loaded settings are needed before any button can act, so the form is locked
                // until the request and mode setup finish.
                base.VisibleToProgressLock();

                BffRestResult<HospitalizationSettingsRestOutDto> bffResult = await _repository.HospitalizationSettingsLoadAsync(
                        _facilityId, 
                        _residentId, System.Threading.CancellationToken.None);
                if (!bffResult.IsSuccessfulStatusCode)
                {
                    // A failed load leaves _restDto unset, and both button paths read it, so the
                    // dialog closes rather than show buttons it cannot serve.
                    Close();
                    return;
                }

                _restDto = bffResult.Result;

                // Mode never returns None, so the None and default branches below are reached only
                // by values Mode does not produce.
                EditMode existingMode =  Mode(_restDto);

                switch (existingMode)
                {
                    case EditMode.None:
                        throw new ArgumentOutOfRangeException();
                    case EditMode.Admission:
                        SetCreate();
                        break;
                    case EditMode.Discharge:
                        SetToDate();
                        break;
                    case EditMode.Modified:
                        SetModified();
                        // The settings dialog opens right away and blocks here, so the finally
                        // below runs only after it returns and this form has been closed.
                        SettingsButton_Click(null, null);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception ex)
            {
                // Any exception during loading or mode setup is shown to the user and closes the
                // dialog.
                ShowErrorDialog(ex.Message);
                Close();
                return;
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }


        /// <summary>入院を表示する</summary>
        private void SetCreate()
        {
            _editMode = EditMode.Admission;
            // The picker starts at today, and SetUi makes today the earliest date that can be
            // chosen.
            SetUiForFrom(DateTime.Today, _residentName);
        }


        /// <summary>退院を表示する</summary>
        private void SetToDate()
        {
            _editMode = EditMode.Discharge;
            SetUiForTo(DateTime.Today, _residentName);
        }


        /// <summary>編集を表示する</summary>
        private void SetModified()
        {
            _editMode = EditMode.Modified;
            // Nothing is left visible because the settings dialog replaces this form, which closes
            // once that dialog returns.
            HideUi();

            OkButton.Visible = CancelButton.Visible = SettingsButton.Visible = false;
        }


        /// <summary>UIを非表示にする</summary>
        private void HideUi()
        {
            expirePanel.Visible = false;
        }


        /// <summary>入院のUIを表示する</summary>
        private void SetUiForFrom(DateTime expireDate, string name)
        {
            // The text begins mid-sentence because the label sits just right of the picker, so the
            // date and label read as one sentence.
            string message = "から「" + name + " 様」の入院期間を開始しますか？";

            SetUi(expireDate, message);
        }


        /// <summary>退院のUIを表示する</summary>
        private void SetUiForTo(DateTime expireDate, string name)
        {
            string message = "で「" + name + " 様」の入院期間を終了しますか？";

            SetUi(expireDate, message);
        }


        /// <summary>UIとその値を設定する</summary>
        private void SetUi(DateTime expireDate, string message)
        {
            // Value is set before MinDate so that MinDate copies the normalized date. If today is
            // the 10th, the picker then refuses the 9th or any earlier day.
            expireDateTimePikker.Value = expireDate.Date;
            expireDateTimePikker.MinDate = expireDateTimePikker.Value;
            expireMessageLabel.Text = message;
            expirePanel.Visible = true;
        }


        /// <summary>Okボタンをクリック</summary>
        private async void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                base.VisibleToProgressLock();

                bool isSuccessfulStatusCode = false;

                // _editMode is set only by the Set methods called from Shown, so a None value here
                // would mean Shown never finished its setup.
                switch (_editMode)
                {
                    case EditMode.None:
                        throw new ArgumentOutOfRangeException();
                    case EditMode.Admission:
                        isSuccessfulStatusCode = await ExecuteAdmissionAsync();
                        break;
                    case EditMode.Discharge:
                        isSuccessfulStatusCode = await ExecuteDischargeAsync();
                        break;
                    case EditMode.Modified:
                        // In this mode every button is hidden, so this return is a no-op guard;
                        // the finally block still releases the lock.
                        return;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // On a failed status the dialog stays open and IsChanged keeps its value, so the
                // user can retry or cancel.
                if (!isSuccessfulStatusCode)
                {
                    return;
                }

                IsChanged = true;
                Close();
            }
            catch (Exception ex)
            {
                // Unlike a failed load, an error during a request shows a message but keeps the
                // dialog open.
                ShowErrorDialog(ex.Message);
                return;
            }
            finally
            {
                base.InvisibleToProgressUnlock();
            }
        }


        /// <summary>入院を実行</summary>
        private async Task<bool> ExecuteAdmissionAsync()
        {
            // A null Out starts an open-ended stay from the chosen date.
            var dto = new HospitalizationSettingsAdmissionRestInDto
            {
                In = expireDateTimePikker.Value.Date,
                Out = null
            };

            var bffResult = await _repository.HospitalizationSettingsAdmissionAsync(
                        _facilityId,
                        _residentId,
                        dto, System.Threading.CancellationToken.None);

            return bffResult.IsSuccessfulStatusCode;
        }


        /// <summary>退院を実行</summary>
        private async Task<bool> ExecuteDischargeAsync()
        {
            // The start date is carried over unchanged from the loaded settings, so only the end
            // date is taken from the picker; _restDto must already be filled by Shown.
            var dto = new HospitalizationSettingsModifiedRestInDto
            {
                In = _restDto.Period.In,
                Out = expireDateTimePikker.Value.Date
            };

            var bffResult = await _repository.HospitalizationSettingsModifiedAsync(
                        _facilityId,
                        _residentId,
                        dto, System.Threading.CancellationToken.None);

            return bffResult.IsSuccessfulStatusCode;
        }


        /// <summary>キャンセルボタンをクリック</summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // A cancel explicitly reports no change, even if the value was set earlier.
            IsChanged = false;
            Close();
        }


        /// <summary>期間設定ボタンをクリック</summary>
        private void SettingsButton_Click(object sender, EventArgs e)
        {
            try
            {
                HospitalizationSettingsDialog.EditMode mode;
                HospitalizationSettingsDialog.SettingsParameter settingsParameter;
                bool isUpdated;

                switch (_editMode)
                {
                    case EditMode.None:
                        throw new ArgumentOutOfRangeException();
                    case EditMode.Admission:
                        // No period exists yet, so the settings dialog opens in New mode starting
                        // today with no end date.
                        mode = HospitalizationSettingsDialog.EditMode.New;
                        settingsParameter = new HospitalizationSettingsDialog.SettingsParameter
                        {
                            From = DateTime.Today,
                            To = null
                        };
                        break;
                    case EditMode.Discharge:
                        // Both Discharge and Modified pass the loaded period with its time of day
                        // removed; a missing end is passed as null.
                        mode = HospitalizationSettingsDialog.EditMode.Edit;
                        settingsParameter = new HospitalizationSettingsDialog.SettingsParameter
                        {
                            From = _restDto.Period.In.Date,
                            To = (_restDto.Period.Out.HasValue ) ? _restDto.Period.Out.Value.Date : (DateTime?)null
                        };
                        break;
                    case EditMode.Modified:
                        mode = HospitalizationSettingsDialog.EditMode.Edit;
                        settingsParameter = new HospitalizationSettingsDialog.SettingsParameter
                        {
                            From = _restDto.Period.In.Date,
                            To = (_restDto.Period.Out.HasValue) ? _restDto.Period.Out.Value.Date : (DateTime?)null
                        };
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // The settings dialog is disposed as soon as its IsChanged flag has been read.
                using (var dialog = new HospitalizationSettingsDialog(_facilityId, _residentId, _residentName, mode, settingsParameter))
                {
                    dialog.ShowDialog(this);
                    isUpdated = dialog.IsChanged;
                }

                // 期間設定ダイアログで更新している場合はこのダイアログを閉じる
                if (isUpdated)
                {
                    // The settings dialog has already saved, so this dialog reports a change and
                    // closes without a request of its own.
                    IsChanged = true;
                    Close();
                }
                
                // 編集してキャンセルされた場合も閉じるボタンだと判断してこのダイアログを閉じる
                if (!isUpdated && _editMode == EditMode.Modified)
                {
                    // In Modified mode this form shows nothing, so closing the settings dialog
                    // without saving also closes this one.
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown but do not close the dialog, except in Modified mode,
                // where the exception comes through Shown's call and its catch closes the form
                // afterward.
                ShowErrorDialog(ex.Message);
            }
        }
    }
}
