/*
 * Loads residents, registration histories and JAHIS prescription records from the REST repository,
 * removes histories, switches register modes, and edits a manual-input list of usages and
 * medicines. A resident lookup, by row number or by medication QR, first gets the resident, then
 * the histories filtered to lump allocations, and only after both succeed hands them to
 * SetResidentInternal. A JAHIS QR goes to the server parser and becomes a new Add record only when
 * the parser reports nothing registered yet, while a stored record is loaded in the Exist state.
 * The call-mode and register-mode strategies, together with the EditState of the view model and
 * CurrentJahisInfo, decide which commands may run. The public async commands show progress on View
 * and hide it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Prescribe.Properties;
using Velnelin.Common.Tools;
using Prescribe.Jahis;
using PrescribeCommon;
using PrescribeCommon.Jahis;
using PrescribeCommon.Jahis.Lite.Models;
using PrescribeCommon.Jahis.Models;
using PrescribeCommon.WebMethodDto.Prescription;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace Prescribe.JahisLite.View.Register
{
    public partial class JahisLiteRegisterForm : BaseClass, IJahisLiteRegisterView
    {
        public partial class JahisLiteRegisterViewModel : ViewModelBase
        {
            /// <summary>
            /// Starts in register call mode with an empty Guid. CanExecuteSearchResident,
            /// CanExecuteSwitchRegisterType and CanExecuteHistoryView all require its Mode to be
            /// CallMode.Register.
            /// </summary>
            private CallModeStrategy _callModeStrategy = new RegisterCallModeStrategy(Guid.Empty); 
            /// <summary>
            /// Starts in QR-read mode. Its flags CanReadJahisQr, CanEditManualInput and
            /// IsManualInput gate QR reading and the manual usage and medicine commands, and
            /// NextSwitchedMode supplies the target of ExecuteSwitchRegisterType.
            /// </summary>
            private RegisterModeStrategy _registerModeStrategy = new QrReadModeStrategy(); 
            /// <summary>
            /// Writes default allocation conditions into new parsed records and new manual usages.
            /// ExecuteSetSettingsParameter passes it the settings through SetParameter.
            /// </summary>
            private readonly DefaultAllocationParameter _defaultAllocationParameter = new DefaultAllocationParameter(null);
            /// <summary>
            /// Holds the last object passed to ExecuteSetSettingsParameter, replaced as a whole on
            /// each call.
            /// </summary>
            private Common.Parameters.JahisLiteParameter _settingParameter = new Common.Parameters.JahisLiteParameter();
            
            /// <summary>
            /// Initialised to the day before the date on which the view model is created.
            /// </summary>
            private DateTime _oldDeallocateExpireToDate = DateTime.Today.AddDays(-1);
            private JahisLiteEditResidentViewModel _residentViewModel = new JahisLiteEditResidentViewModel();
            private string _remarks = string.Empty;
            private string _jahisFullName = string.Empty;
            private string _jahisBirthday = string.Empty;
            private IList<JahisLiteRegisterUsageItemViewModel> _usageList = new List<JahisLiteRegisterUsageItemViewModel>();

            private IList<History> _histories = new List<History>();
            /// <summary>履歴表示フィルタ用上位文脈状態</summary>
            private JahisLiteAllocationTodayState _historyFilterCondition = JahisLiteAllocationTodayState.All;
            private JahisLiteEditAllocationConditionViewModel _lumpAllocation = new JahisLiteEditAllocationConditionViewModel();
            private string _manualInputDispenseFacility = string.Empty;
            private DateTime _manualInputDispenseDate = DateTime.Today;

            /// <summary>
            /// ClearAll runs on construction, so the view model starts from its cleared state and
            /// not only from the field initializers.
            /// </summary>
            public JahisLiteRegisterViewModel()
            {
                ClearAll();
            }

            public async Task ExecuteRemoveByHistories(History[] histories)
            {
                // An empty selection returns before the authentication prompt. A null array throws
                // here, because Any does not accept null.
                if (!histories.Any()) { return; }
                // If authentication is declined, nothing is removed and no progress indicator is
                // shown.
                if (!View.RemoveAuthentication()) { return; }

                // Splits the selection into entries not tied to the loaded record. When
                // CurrentJahisInfo is null, the right side evaluates to null, so every selected
                // entry counts as old and no current entry is found.
                var oldHistories = histories.Where(x => x.JahisInfoRowNo != CurrentJahisInfo?.RowNo).ToArray();
                // Picks the entry for the loaded record, if it was selected. Two selected entries
                // with that row number make SingleOrDefault throw.
                var history = histories.SingleOrDefault(x => x.JahisInfoRowNo == CurrentJahisInfo?.RowNo);
                try
                {
                    View.VisibleProgress();
                    // The loaded record is removed first. A false result, from a failed build,
                    // failed validation, a non-success status or an exception, leaves the old
                    // histories untouched and skips the refresh. With no current entry selected,
                    // the helper returns true and the flow continues.
                    if (!await InternalRemoveCurrentHistory(history))
                    {
                        return;
                    }
                    // Old entries are removed only after the current one succeeded or was absent.
                    await InternalRemoveOldHistories(oldHistories);
                    // The refresh shows and hides progress itself, so the indicator is already
                    // hidden before this method's finally block hides it again.
                    await ExecuteReFleshHistorySummary();
                }
                catch (Exception e)
                {
                    Log?.WriteException(e, MethodBase.GetCurrentMethod(), false);
                    View.NotifyError(@"削除処理で予期しないエラーが発生しました。");
                }
                finally
                {
                    View.InvisibleProgress();
                }
            }

            /// <summary>
            /// Returns true to mean that removal may go on with the old histories, and false to
            /// stop the whole removal.
            /// </summary>
            private async Task<bool> InternalRemoveCurrentHistory(History history)
            {
                // A null entry means the selection did not include the loaded record, so there is
                // nothing to remove here.
                if (history == null) { return true; }
                JahisInfo jahisInfo;
                try
                {
                    // GetFromModel supplies the record to delete. Any exception it throws is
                    // logged, shown, and ends the removal with false.
                    jahisInfo = GetFromModel();
                }
                catch (Exception e)
                {
                    Log?.WriteException(e, MethodBase.GetCurrentMethod(), false);
                    View.NotifyError(@"更新前処理でエラーが発生しました。");
                    return false;
                }

                // When IsExist is false, for example for a record still being added, the removal
                // stops with a warning before any validation or server call.
                if (!jahisInfo.EditState.IsExist())
                {
                    View.NotifyWarning(@"削除が行えない情報が検出されたため、処理を中止しました。");
                    return false;
                }

                // The state is set to Remove before validation so the validator checks the record
                // as a deletion.
                jahisInfo.EditState = ObjectEditState.Remove;
                // Validation and the server call share one try block, so an exception from either
                // is logged and leads to the false at the end.
                try
                {
                    var r = new JahisLiteValidater().Validate(jahisInfo);
                    // OnUpdateEvent is raised after validation, whether or not it passed.
                    View.OnUpdateEvent();
                    if (!r.valid)
                    {
                        // The validator's message is appended on a new line after a bullet.
                        View.NotifyError(@"更新前の確認処理でエラーが発生しました。" + Environment.NewLine + @"・" + r.message);
                        return false;
                    }

                    // The server identifies the deletion by the JAHIS record row number and by the
                    // row number of its LiteAllocation.
                    var paramModel = new JahisLiteRemoveRestInDto()
                    {
                        JahisInfoRowNo = jahisInfo.RowNo,
                        AllocationRowNo = jahisInfo.LiteAllocation.RowNo
                    };

                    var result = await Repository.RemoveAsync(CurrentFacilityId, ResidentRowNo, paramModel, CancellationToken.None);
                    // A non-success HTTP status returns false here without any message from this
                    // method.
                    if (!result.IsSuccessfulStatusCode)
                    {
                        return false;
                    }
                    // Both the view-model state and the loaded record are marked Remove only
                    // after the server confirms, which keeps the screen from showing a deletion
                    // that did not happen.
                    EditState = ObjectEditState.Remove;
                    CurrentJahisInfo.EditState = ObjectEditState.Remove;
                    return true;
                }
                catch (Exception exception)
                {
                    Log?.WriteException(exception, MethodBase.GetCurrentMethod(), false);
                    View.NotifyError(@"削除処理で予期しないエラーが発生しました。");
                }

                // Reached only after an exception has been caught above.
                return false;
            }

            /// <summary>
            /// Removes each entry in turn, awaiting each call, with row numbers taken directly from
            /// the History items, without GetFromModel or validation. Results are not checked, and
            /// an exception stops the remaining removals and reaches the caller's catch.
            /// </summary>
            private async Task InternalRemoveOldHistories(History[] histories)
            {
                foreach (var history in histories)
                {
                    var paramModel = new JahisLiteRemoveRestInDto()
                    {
                        JahisInfoRowNo = history.JahisInfoRowNo,
                        AllocationRowNo = history.JahisLiteAllocationRowNo
                    };
                    await Repository.RemoveAsync(CurrentFacilityId, ResidentRowNo, paramModel, CancellationToken.None);
                }
            }

            /// <summary>
            /// 入居者情報照会
            /// </summary>
            /// <param name="residentRowNo"></param>
            public async Task ExecuteSearchResident(long residentRowNo)
            {
                // There is no catch here: an exception propagates to the caller after progress is
                // hidden, and the bool from SearchResidentInternal is discarded.
                try
                {
                    View.VisibleProgress();
                    //  入居者情報を照会し、対象の入居者が存在するかどうかを判定。
                    await SearchResidentInternal(residentRowNo);
                }
                finally { View.InvisibleProgress(); }
            }

            /// <summary>
            /// Runs the resident load and then the history load. Either failure returns false
            /// before SetResidentInternal, so the current resident and histories stay as they were.
            /// </summary>
            private async Task<bool> SearchResidentInternal(long residentRowNo)
            {
                var residentResult = await LoadResidentAsync(residentRowNo);
                if (!residentResult.result) { return false; }

                var historiesResult = await LoadHistoriesAsync(residentRowNo);
                if (!historiesResult.result) { return false; }
                
                // Converts the filtered REST items into the display model before both are applied
                // together.
                var histories = JahisLiteHistoriesViewModel.Convert(historiesResult.histories);
                
                SetResidentInternal(residentResult.model, histories);
                return true;
            }
            /// <summary>
            /// 入居者情報照会に利用可能かどうか
            /// </summary>
            public bool CanExecuteSearchResident => _callModeStrategy.Mode == CallMode.Register;
            /// <summary>
            /// QR読み取りでの入居者情報照会
            /// </summary>
            /// <param name="qr"></param>
            public async Task ExecuteSearchResident(string qr)
            {
                try
                {
                    View.VisibleProgress();
                    //  QRから入居者情報を照会し、現在の文脈で使用できる入居者かどうか識別する。
                    var qrInfoResult = await Repository.ResidentByMedicationQrAsync(CurrentFacilityId, qr, CancellationToken.None);
                    // A non-success HTTP status ends the lookup silently.
                    if (!qrInfoResult.IsSuccessfulStatusCode) { return; }

                    // A request that succeeds at the HTTP level can still be refused by the
                    // server, and its message is shown as given.
                    if (!qrInfoResult.Result.IsSuccess)
                    {
                        View.NotifyError(qrInfoResult.Result.Message);
                        return;
                    }

                    //  基本情報取得
                    var residentRowNo = qrInfoResult.Result.Resident.Row;
                    
                    //  履歴一覧
                    var historiesResult = await LoadHistoriesAsync(residentRowNo);
                    if (!historiesResult.result) { return; }
                    var histories = JahisLiteHistoriesViewModel.Convert(historiesResult.histories);
                    // The resident model comes from the QR lookup result itself, so
                    // ResidentLoadAsync is not called on this path.
                    SetResidentInternal(qrInfoResult.Result.Resident, histories);
                }
                catch (Exception e)
                {
                    Log?.WriteException(e, MethodBase.GetCurrentMethod(), false);
                    // Any unexpected failure closes the form. If showing the error or closing the
                    // form throws, that second exception is logged and closing is attempted once
                    // more.
                    try
                    {
                        View.NotifyError(@"入居者情報照会に失敗しました。");
                        View.CloseForm();
                    }
                    catch (Exception exception)
                    {
                        Log?.WriteException(exception, MethodBase.GetCurrentMethod(), false);
                        View.NotifyError(@"エラークリーンアップ処理に失敗しました。");
                        View.CloseForm();
                    }
                }
                finally
                {
                    View.InvisibleProgress();
                }
            }

            /// <summary>
            /// Returns false with a null model on a non-success status, so callers must check
            /// result before using model.
            /// </summary>
            private async Task<(bool result, JahisResidentRestOutDto model)> LoadResidentAsync(long residentRowNo)
            {
                var jahisResidentResult = await Repository.ResidentLoadAsync(CurrentFacilityId, residentRowNo, CancellationToken.None);
                if (!jahisResidentResult.IsSuccessfulStatusCode)
                {
                    return (result: false, model: null);
                }

                return (
                    result: true,
                    model: jahisResidentResult.Result
                );
            }

            /// <summary>
            /// Returns false with a null array on a non-success status. Otherwise the array may be
            /// empty when the resident has no lump allocations.
            /// </summary>
            private async Task<(bool result, JahisLiteHistoriesRestItem[] histories)> LoadHistoriesAsync(long residentRowNo)
            {
                //  履歴一覧
                var historyResult = await Repository.BookHistoriesLoadAsync(CurrentFacilityId, residentRowNo, CancellationToken.None);
                if (!historyResult.IsSuccessfulStatusCode)
                {
                    return (result: false, histories: null);
                }

                // Only lump allocations are kept; entries of other allocation kinds
                // never appear in this history list.
                var histories = historyResult.Result.Histories
                    .Where(x => x.AllocationKind == JahisLiteAllocationKind.Lump)
                    .ToArray();
                // The tuple element takes its name, histories, from the local variable.
                return (result: true, histories);
            }

            /// <summary>
            /// チェック中にJAHIS情報を読み込む
            /// </summary>
            /// <param name="jahisQrText"></param>
            /// <returns></returns>
            public async Task<bool> ExecuteLoadJahis(string jahisQrText)
            {
                try
                {
                    // Without a selected resident, a warning is shown. Progress was not shown yet,
                    // but the finally block still calls InvisibleProgress.
                    if (!HasResident)
                    {
                        View.NotifyWarning(Resource.JahisQrReadButNotResidentSelect);
                        return false;
                    }

                    // The register-mode strategy can forbid QR reading, for example while in
                    // manual input, and then only a warning is shown.
                    if (!_registerModeStrategy.CanReadJahisQr)
                    {
                        View.NotifyWarning(Resource.CanNotReadJahisQrWithManualInput);
                        return false;
                    }
                
                    View.VisibleProgress();

                    // The server parses the QR text for the current resident and returns a result
                    // type along with the record as JSON.
                    var parseResult = await Repository.ParseAsync(CurrentFacilityId, ResidentRowNo, new JahisLiteParseRestInDto { Qr = jahisQrText }, CancellationToken.None);
                    // A non-success HTTP status returns false without a message.
                    if (!parseResult.IsSuccessfulStatusCode) { return false; }

                    // The JSON is deserialised before the switch, so a deserialisation failure
                    // goes to the catch whatever the result type would have been.
                    var jahisInfo = JsonNetHelper.FromJson<JahisInfo>(parseResult.Result.DataJson);
                    JahisConverter.MapToObjectReferences(jahisInfo);

                    // Only NothingJahisInfo returns true. Every other known type shows a message
                    // and falls through to the false at the end, and an unknown value throws
                    // ArgumentOutOfRangeException, which the catch turns into the QR-read error
                    // message.
                    switch (parseResult.Result.ResultType)
                    {
                        case ParseJahisLiteResultType.Undefined:
                            View.NotifyError(Resource.JahisParserResultIsUndefinedMessage);
                            break;
                        case ParseJahisLiteResultType.NothingJahisInfo:
                            // The parsed record becomes a new Add record that keeps the raw QR
                            // text and the register type current at read time.
                            jahisInfo.EditState = ObjectEditState.Add;
                            jahisInfo.QrRawData = jahisQrText;
                            jahisInfo.RegisterType = CurrentRegisterType;

                            // The allocation kind is set to Lump, the same kind LoadHistoriesAsync
                            // keeps when it filters histories.
                            jahisInfo.LiteAllocation.AllocationKind = JahisLiteAllocationKind.Lump;
                            
                            //  既定値変更
                            var maxDosage = JahisHelper.MaxDosageQuantity(jahisInfo); // Qr量一覧の内、最も多い投与量を取得
                            // The record-level condition gets defaults from the largest quantity.
                            // If the Rps give a maximum of 14 while one Rp has 7, the lump
                            // condition is defaulted for 14 and that Rp's own condition for 7,
                            // through the callback on the next line.
                            _defaultAllocationParameter.SetDefault(jahisInfo.LiteAllocation.Condition, maxDosage);
                            jahisInfo.DoAction((JahisRp rp) => { _defaultAllocationParameter.SetDefault(rp.JahisLiteAllocation.Condition, rp.DispensingQuantity); });

                            // The lump condition is pushed into the view model before
                            // SetJahisInternal applies the record.
                            SetLumpAllocation(jahisInfo.LiteAllocation.Condition);
                            
                            SetJahisInternal(jahisInfo);
                            return true;
                        case ParseJahisLiteResultType.Registered:
                            // ToLongDateString formats the registered date with the current
                            // culture.
                            var registerDateText = jahisInfo.RegisterDate.ToLongDateString();
                            var cautionMessage = string.Format(Resource.JahisParserRegisteredMessage, registerDateText);
                            View.NotifyWarning(cautionMessage);
                            break;
                        case ParseJahisLiteResultType.ParserFailed:
                            // A null resource string is replaced with an empty message.
                            View.NotifyError(Resource.JahisParserErrorMessage ?? "");
                            break;
                        case ParseJahisLiteResultType.Error:
                            View.NotifyError(Resource.JahisParseSystemErrorMessage ?? "");
                            break;
                        case ParseJahisLiteResultType.OtherResident:
                            View.NotifyError(Resource.JahisParseOtherResidentMessage);
                            break;
                        default:
                            // Caught below and reported as a QR-read exception.
                            throw new ArgumentOutOfRangeException();
                    }
                }
                catch (Exception e)
                {
                    Log?.WriteException(e, MethodBase.GetCurrentMethod(), false);
                    View.NotifyError(Resource.JahisQrReadException);
                }
                finally
                {
                    View.InvisibleProgress();
                }
                return false;
            }

            /// <summary>
            /// 登録済みのJAHISをロードする。
            /// </summary>
            /// <param name="residentRowNo"></param>
            /// <param name="jahisInfoRowNo"></param>
            public async Task ExecuteLoadRegistered(long residentRowNo, long jahisInfoRowNo)
            {
                try
                {
                    View.VisibleProgress();

                    //  存在判定
                    if (!await SearchResidentInternal(residentRowNo))
                    {
                        View.CloseForm();
                        return;
                    }

                    //  過去情報の取得
                    var registeredResult = await Repository.BookLoadAsync(CurrentFacilityId, residentRowNo, jahisInfoRowNo, CancellationToken.None);
                    // A non-success status for the stored record also closes the form. There is no
                    // catch, so exceptions reach the caller after progress is hidden.
                    if (!registeredResult.IsSuccessfulStatusCode)
                    {
                        View.CloseForm();
                        return;
                    }

                    // The stored record goes through the same deserialisation and reference
                    // mapping as a freshly parsed QR.
                    var jahisInfo = JsonNetHelper.FromJson<JahisInfo>(registeredResult.Result.DataJson);
                    JahisConverter.MapToObjectReferences(jahisInfo);
                    // A record loaded from storage is marked Exist, which disables switching
                    // the register mode.
                    jahisInfo.EditState = ObjectEditState.Exist;;
                    
                    // The Exist state is set before SetJahisInternal applies the record.
                    SetJahisInternal(jahisInfo);
                }
                finally
                {
                    View.InvisibleProgress();
                }
            }

            /// <summary>
            /// 登録モードの相互切替を実行する
            /// </summary>
            public void ExecuteSwitchRegisterType()
            {
                // The guard repeats the property check, so calls from outside the command binding
                // also respect it.
                if (!CanExecuteSwitchRegisterType)
                {
                    return;
                }

                // The strategy gives the opposite mode: manual registration from QR reading, and
                // QR reading from manual registration.
                var newRegisterType = _registerModeStrategy.NextSwitchedMode;
                
                // The notice is shown before any state changes and cannot be cancelled.
                View.NotifyInfo("登録モードが切り替わったため、既存のJAHIS内容を初期化します");
                    
                // ① 新規登録から QR読取 or QR読取から 新規登録
                CurrentRegisterType = newRegisterType;
                // ClearJahis takes the new register type and discards the current JAHIS content.
                ClearJahis(CurrentRegisterType);
                // ③ (Lite 独自) 新規登録側で患者氏名・生年月日を自動転記
                CopyFullNameAndBirthdayIfLiteManual();
            }

            /// <summary>
            /// 登録モード切り替えが可能かどうか
            /// </summary>
            public bool CanExecuteSwitchRegisterType =>
                _callModeStrategy.Mode == CallMode.Register &&
                (CurrentJahisInfo.EditState == ObjectEditState.Add || CurrentJahisInfo.EditState == ObjectEditState.Invalid);


            /// <summary>
            /// 「仮登録表示」が実行可能かどうか
            /// </summary>
            public bool CanExecuteHistoryView =>
                _callModeStrategy.Mode == CallMode.Register &&
                HasResident;

            /// <summary>
            /// 「一括配薬状態」が実行可能かどうか
            /// </summary>
            public bool CanExecuteEditLumpAllocation =>
                EditState.IsAdd() ||
                EditState.IsInvalid() ||
                EditState.IsExist();

            /// <summary>
            /// 「履歴一覧再読込」が実行可能かどうか
            /// </summary>
            public bool CanExecuteReFleshHistorySummary => HasResident;

            /// <summary>
            /// 履歴一覧を再読込する
            /// </summary>
            public async Task ExecuteReFleshHistorySummary()
            {
                // Errors are caught and reported here, unlike the resident lookups. This method is
                // also called at the end of ExecuteRemoveByHistories.
                try
                {
                    View.VisibleProgress();
                    // Uses the row number of the resident currently held by the view model.
                    var historiesResult = await LoadHistoriesAsync(ResidentRowNo);
                    // On failure, the existing history list stays unchanged and no message is
                    // shown.
                    if (!historiesResult.result) { return; }
                    // Replaces only the history list. Resident data and the loaded record stay as
                    // they are.
                    SetHistoryInternal(JahisLiteHistoriesViewModel.Convert(historiesResult.histories));
                }
                catch (Exception e)
                {
                    Log?.WriteException(e, MethodBase.GetCurrentMethod(), false);
                    View.NotifyError(@"履歴一覧の更新処理に失敗しました。");
                }
                finally
                {
                    View.InvisibleProgress();
                }
            }

            /// <summary>
            /// 一括配薬状態設定を実行する
            /// </summary>
            /// <param name="isAllocation"></param>
            /// <param name="fromKind"></param>
            /// <param name="fromDate"></param>
            /// <param name="toKind"></param>
            /// <param name="toDate"></param>
            /// <param name="isOldDeallocate"></param>
            /// <param name="oldDeallocateExpireToDate"></param>
            public void ExecuteEditLumpAllocation(bool isAllocation, JahisLiteExpireAllocation.ExpireAllocationKindEnum fromKind, DateTime fromDate, JahisLiteExpireAllocation.ExpireAllocationKindEnum toKind, DateTime toDate, bool isOldDeallocate, DateTime oldDeallocateExpireToDate)
            {
                // No guard runs inside this method. The five values are written one by one, and
                // change notifications are raised only after all of them are set.
                LumpAllocation.IsAllocation = isAllocation;
                LumpAllocation.FromKind = fromKind;
                LumpAllocation.FromDate = fromDate;
                LumpAllocation.ToKind = toKind;
                LumpAllocation.ToDate = toDate;
                OnPropertyChanged("LumpAllocation");
                OnPropertyChanged("LumpAllocationSummaryDisplay");

                // The old-deallocation settings are written after the lump notifications, through
                // their own properties.
                IsOldDeallocate = isOldDeallocate;
                OldDeallocateExpireToDate = oldDeallocateExpireToDate;
            }

            /// <summary>
            /// 「用法ごと配薬状態」が実行可能かどうか
            /// </summary>
            public bool CanExecuteEditUsageAllocationAtAny => false;

            /// <summary>
            /// Dispense details are editable only in LiteManual registration, while adding a new
            /// record, with a resident selected.
            /// </summary>
            public bool CanExecuteEditDispense => CurrentRegisterType == RegisterType.LiteManual && EditState.IsAdd() && HasResident;

            public void ExecuteEditDispense(string dispenseFacility, DateTime dispenseDate)
            {
                // The guard is checked again, so a direct call outside these conditions changes
                // nothing.
                if (!CanExecuteEditDispense) { return; }

                ManualInputDispenseFacility = dispenseFacility;
                ManualInputDispenseDate = dispenseDate;
            }

            /// <summary>
            /// Combines the strategy flag with resident selection. All manual-input Can properties
            /// return this value.
            /// </summary>
            bool CanExecuteEditManualInput => _registerModeStrategy.CanEditManualInput && HasResident;
            
            /// <summary>
            /// マニュアル登録:用法追加可能かどうか
            /// </summary>
            public bool CanExecuteAddUsageManualInput => CanExecuteEditManualInput;
            /// <summary>
            /// マニュアル登録:用法追加
            /// </summary>
            public void ExecuteAddUsageManualInput()
            {
                // This command checks only IsManualInput, not HasResident.
                if (!_registerModeStrategy.IsManualInput) { return; }
                
                // The dialog opens with an empty usage, a quantity of zero and an empty unit.
                var dialogResult = View.ShowEditUsageDialog(String.Empty, 0, string.Empty);
                if (!dialogResult.result) { return; }

                // The new item gets a fresh Guid and row number 0.
                var item = new JahisLiteRegisterUsageItemViewModel(
                    Guid.NewGuid(),
                    0,
                    dialogResult.usage)
                {
                    DispensingQuantity = dialogResult.dispensingQuantity,
                    DispensingUnit = dialogResult.dispensingUnit,
                    DispenseFacility = ManualInputDispenseFacility,
                    DispenseDate = ManualInputDispenseDate,
                };
                // The allocation defaults are derived from the quantity entered in the dialog.
                _defaultAllocationParameter.SetDefault(item.Allocation, dialogResult.dispensingQuantity);
                UsageList.Add(item);
                OnPropertyChanged("UsageList");
            }
            /// <summary>
            /// マニュアル登録:用法編集可能かどうか
            /// </summary>
            public bool CanExecuteEditUsageManualInput => CanExecuteEditManualInput;
            /// <summary>
            /// マニュアル登録:用法編集
            /// </summary>
            public void ExecuteEditUsageManualInput()
            {
                // This command checks only the strategy flag, not HasResident.
                if (!_registerModeStrategy.CanEditManualInput) { return; }

                var current = View.CurrentUsageItem();
                // With no usage selected in the view, nothing happens.
                if (current == null) { return; }
                
                var dialogResult = View.ShowEditUsageDialog(current.Usage, current.DispensingQuantity, current.DispensingUnit);
                if (!dialogResult.result) { return; }

                // The selected item is changed in place, and no change notification is raised from
                // this method.
                current.Usage = dialogResult.usage;
                current.DispensingQuantity = dialogResult.dispensingQuantity;
                current.DispensingUnit = dialogResult.dispensingUnit;
            }
            /// <summary>
            /// マニュアル登録:用法削除可能かどうか
            /// </summary>
            public bool CanExecuteRemoveUsageManualInput => CanExecuteEditManualInput;

            /// <summary>
            /// マニュアル登録:用法削除
            /// </summary>
            public void ExecuteRemoveUsageManualInput()
            {
                // Resident selection is required here, unlike in ExecuteAddUsageManualInput.
                if (!CanExecuteEditManualInput) { return; }

                var current = View.CurrentUsageItem();
                if (current == null) { return; }
                
                // Removing a usage also drops the medicines it holds from the list.
                UsageList.Remove(current);
                OnPropertyChanged("UsageList");
            }
            
            /// <summary>
            /// マニュアル登録:薬剤追加可能かどうか
            /// </summary>
            public bool CanExecuteAddMedicationManualInput => CanExecuteEditManualInput;
            /// <summary>
            /// マニュアル登録:薬剤追加
            /// </summary>
            public void ExecuteAddMedicationManualInput()
            {
                if (!CanExecuteEditManualInput) { return; }

                var usageItem = View.CurrentUsageItem();
                // A medicine can only be added under the usage currently selected in the view.
                if (usageItem == null) { return; }
                
                // The drug search opens with an empty code and name, a dosage of zero and an empty
                // unit.
                var dialogResult = View.SearchDrug(String.Empty, String.Empty, 0, String.Empty);
                if (!dialogResult.result) { return; }

                // A new medicine gets a fresh Guid with row and sequence numbers 0, and its code
                // type is always Yj.
                var med = new JahisLiteRegisterMedicationItemViewModel(
                    Guid.NewGuid(), // Guid
                    0, // RowNo
                    0, // SequenceNo
                    dialogResult.medicine, 
                    dialogResult.dosage, 
                    dialogResult.dosageUnit, 
                    JahisMedicineCodeType.Yj, 
                    dialogResult.medicineCode)
                {
                    UsageItemViewModel = usageItem
                };
                
                // The UsageItemViewModel back link set above is what
                // ExecuteRemoveMedicationManualInput uses later to find the owning usage.
                usageItem.AddMedicine(med);
                OnPropertyChanged("MedicineList");
            }
            /// <summary>
            /// マニュアル登録:剤追加可能かどうか
            /// </summary>
            public bool CanExecuteEditMedicationManualInput => CanExecuteEditManualInput;
            /// <summary>
            /// マニュアル登録:剤編集
            /// </summary>
            public void ExecuteEditMedicationManualInput()
            {
                if (!CanExecuteEditManualInput) { return; }

                // Edits the medicine selected in the view, independent of which usage is selected.
                var current = View.CurrentMedicineItem();
                if (current == null) { return; }
                
                var dialogResult = View.SearchDrug(current.MedicineCode, current.Medicine, current.Dosage , current.DosageUnit);
                if (!dialogResult.result) { return; }

                // The selected medicine is changed in place, and no change notification is raised
                // here.
                current.MedicineCode = dialogResult.medicineCode;
                current.Medicine = dialogResult.medicine;
                current.Dosage = dialogResult.dosage;
                current.DosageUnit = dialogResult.dosageUnit;
            }
            /// <summary>
            /// マニュアル登録:剤削除可能かどうか
            /// </summary>
            public bool CanExecuteRemoveMedicationManualInput => CanExecuteEditManualInput;

            /// <summary>
            /// マニュアル登録:剤削除
            /// </summary>
            public void ExecuteRemoveMedicationManualInput()
            {
                if (!CanExecuteEditManualInput) { return; }

                var current = View.CurrentMedicineItem();
                if (current == null) { return; }
                
                // Finds the owning usage by the Guid of the back link. Single throws if no usage
                // in UsageList, or more than one, carries that Guid.
                var usage = UsageList.Single(x => x.Guid == current.UsageItemViewModel.Guid);
                usage.MedicineList.Remove(current);
            
                OnPropertyChanged("MedicineList");
            }

            /// <summary>
            /// Jahis設定情報を保存する
            /// </summary>
            /// <param name="p"></param>
            public void ExecuteSetSettingsParameter(Common.Parameters.JahisLiteParameter p)
            {
                // The defaults helper is updated before the parameter object is stored, so later
                // default conditions use the new settings.
                _defaultAllocationParameter.SetParameter(p);
                _settingParameter = p;
            }

            /// <summary>
            /// 調剤情報から用法一覧の表示モデルを生成する
            /// </summary>
            /// <param name="dispenseList"></param>
            /// <returns></returns>
            internal static IEnumerable<JahisLiteRegisterUsageItemViewModel> ToUsageItemViewModels(IEnumerable<JahisDispense> dispenseList)
            {
                // Flattens dispenses, then their prescriptions, then their Rps, into one usage
                // item per Rp, in nested order. Two dispenses, each with one prescription of three
                // Rps, yield six items. The iterator is lazy, so every enumeration builds new item
                // instances.
                foreach (var dispense in dispenseList)
                {
                    foreach (var prescription in dispense.JahisDoctorsPrescription)
                    {
                        foreach (var rp in prescription.JahisRp)
                        {
                            var item = new JahisLiteRegisterUsageItemViewModel(rp.Guid, rp.RowNo, rp.Usage)
                            {
                                DispenseDate = dispense.DispenseDate,
                                DispenseFacility = dispense.DispenseFacility,
                                DispenseGuid = dispense.Guid,
                                DispenseRowNo = dispense.RowNo,
                                DispensingQuantity = rp.DispensingQuantity,
                                DispensingUnit = rp.DispensingUnit,
                                PrescriptionFacility = dispense.PrescribeFacility,
                                PrescriptionGuid = prescription.Guid,
                                RpNo = rp.RpNo,
                                UsageCode = rp.UsageCode,
                                JahisDoctorPrescriptionRowNo = prescription.RowNo,
                            };
                            // The allocation view model is built from the allocation of the Rp.
                            item.Allocation = new JahisLiteEditAllocationConditionViewModel(rp.JahisLiteAllocation);
                            // The medicine list is built eagerly with ToList, so each yielded item
                            // owns its own list.
                            item.MedicineList = rp.JahisMedicine
                                .Select(x => new JahisLiteRegisterMedicationItemViewModel(x.Guid, x.RowNo, x.SequenceNo, x.Medicine, x.Dosage, x.DosageUnit, x.MedicineCodeType, x.MedicineCode))
                                .ToList();
                            yield return item;
                        }
                    }
                }
            }
        }
    }
}
