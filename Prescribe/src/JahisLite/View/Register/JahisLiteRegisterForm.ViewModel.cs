/*
 * Drives the standalone medication-information registration screen: it holds the selected
 * resident, the medication record being edited, its usage rows, the lump allocation condition and
 * the resident's history list, and raises change notifications so bound controls refresh. A
 * register-mode strategy object (QR read or manual input) owns the edit state and supplies the
 * label text, colours and read-only flags, while a call-mode strategy supplies the IDs the screen
 * was opened with. Initialize must run first because it sets the parameters, repository, log and
 * the View that display properties and notifications call into. Selecting a resident clears
 * everything and loads histories, SetJahisInternal loads one record onto the screen, and
 * ExecuteSave builds a detached copy from the screen, validates it, asks for confirmation, saves
 * it through the repository and reloads the returned record.
 */
using Common;
using static Common.Parameters;
using JetBrains.Annotations;
using Velnelin.Common.Tools;
using Velnelin.Fukuyakkun.DataModels;
using Prescribe.Jahis;
using Prescribe.Jahis.Models;
using Prescribe.Properties;
using PrescribeCommon;
using PrescribeCommon.Jahis;
using PrescribeCommon.Jahis.Lite.Models;
using PrescribeCommon.Jahis.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebService.Rest.Dto;
using WebService.Rest.Repository;

namespace Prescribe.JahisLite.View.Register
{
    /// <summary>
    /// 薬剤情報登録(スタンドアロン版)。
    /// </summary>
    public partial class JahisLiteRegisterForm : BaseClass, IJahisLiteRegisterView
    {
        public partial class JahisLiteRegisterViewModel : Common.ViewModelBase
        {
            #region 入居者

            /// <summary>
            /// 呼出時の入居者ID
            /// </summary>
            public long CalledResidentRowNo => _callModeStrategy.ResidentRowNo;

            /// <summary>
            /// 呼出時の薬剤情報ID
            /// </summary>
            public long CalledJahisInfoRowNo => _callModeStrategy.JahisInfoRowNo;

            /// <summary>
            /// 現在の呼び出しモード
            /// </summary>
            public CallMode CurrentCallMode => _callModeStrategy.Mode;

            /// <summary>
            /// 入居者ViewModel
            /// </summary>
            [CanBeNull]
            public JahisLiteEditResidentViewModel ResidentViewModel
            {
                // Once the setter has run this never returns null, because a null assignment is
                // replaced by a new empty view model; HasResident relies on that by dereferencing
                // without a null check.
                get { return _residentViewModel; }
                set
                {
                    // Substituting an empty view model keeps callers such as HasResident and
                    // CopyFullNameAndBirthdayIfLiteManual from receiving a null resident after a
                    // null assignment.
                    _residentViewModel = value ?? new JahisLiteEditResidentViewModel();
                    OnPropertyChanged(nameof(ResidentViewModel));
                }
            }

            /// <summary>
            /// 入居者情報が選択されているかどうか。
            /// </summary>
            public bool HasResident => ResidentViewModel.RowNo != 0;


            /// <summary>
            /// 現在登録中の入居者IDを取得します。
            /// </summary>
            public long ResidentRowNo => ResidentViewModel?.RowNo ?? 0;

            #endregion

            #region 共通メソッド
            /// <summary>
            /// 入居者情報を消します。
            /// </summary>
            public void ClearResident()
            {
                // Going through the property setter rather than the field raises the
                // ResidentViewModel change so bound resident controls empty themselves.
                ResidentViewModel = new JahisLiteEditResidentViewModel();
            }

            /// <summary>
            /// 一括割当の備考
            /// </summary>
            public string Remarks
            {
                get { return _remarks; }
                set
                {
                    // The comparison runs before the null substitution, so assigning null while
                    // the field already holds an empty string still stores an empty string and
                    // raises a change notification.
                    if (_remarks == value)
                    {
                        return;
                    }
                    // Null is normalised to an empty string so Remarks never hands null to
                    // GetFromModel, which copies it into LiteAllocation.Remarks.
                    _remarks = value ?? string.Empty;
                    OnPropertyChanged(nameof(Remarks));
                }
            }

            public void ClearRemarks()
            {
                // Uses the setter so the Remarks change is raised; when Remarks is already empty
                // the equality check returns early and nothing is raised.
                Remarks = string.Empty;
            }

            /// <summary>
            /// 履歴リスト
            /// </summary>
            public IList<History> Histories
            {
                get { return _histories; }
                set
                {
                    // No equality check here, so assigning the same list instance again still
                    // raises both notifications and forces a grid refresh.
                    _histories = value;
                    OnPropertyChanged(nameof(Histories));
                    // FilterHistories is computed from Histories, so it must be announced too or
                    // the filtered grid keeps showing the old list.
                    OnPropertyChanged(nameof(FilterHistories));
                }
            }

            /// <summary>
            /// 履歴リストの状態で画面表示のフィルターをかける条件
            /// </summary>
            public JahisLiteAllocationTodayState HistoryFilterCondition
            {
                get { return _historyFilterCondition; }
                set
                {
                    // The filter is an enum compared with ==, so a setting that equals the current
                    // value raises nothing.
                    if (_historyFilterCondition == value)
                    {
                        return;
                    }

                    _historyFilterCondition = value;
                    OnPropertyChanged(nameof(HistoryFilterCondition));
                    // FilterHistories keeps each history whose TodayState flags are all contained
                    // in this condition, via HasFlag; for example a condition combining two states
                    // shows entries in either state, and an entry whose TodayState is the zero
                    // value always passes because HasFlag of zero is true.
                    OnPropertyChanged(nameof(FilterHistories));
                }
            }

            /// <summary>
            /// フィルター条件を適用した状態のリスト
            /// </summary>
            public IList<History> FilterHistories =>
                Histories.Where(x => HistoryFilterCondition.HasFlag(x.TodayState)).ToList();


            #endregion


            #region スタンドアロン版用、手動入力

            /// <summary>
            /// 手動入力用、医療機関
            /// </summary>
            public string ManualInputDispenseFacility
            {
                get { return _manualInputDispenseFacility; }
                set
                {
                    // A value equal to the current one returns early, so usage rows are not
                    // rewritten and no notifications are raised.
                    if (_manualInputDispenseFacility == value)
                    {
                        return;
                    }
                    _manualInputDispenseFacility = value;
                    // Only when CanExecuteEditDispense holds is the typed facility pushed into
                    // every usage row; otherwise just the field changes and rows keep their own
                    // facility.
                    if (CanExecuteEditDispense)
                    {
                        foreach (var usage in UsageList)
                        {
                            usage.DispenseFacility = value;
                        }
                    }
                    OnPropertyChanged(nameof(ManualInputDispenseFacility));
                    // The display property reads this field in manual Add mode, so it is announced
                    // alongside the field itself.
                    OnPropertyChanged(nameof(DispenseFacilityForDisplay));
                }
            }

            /// <summary>
            /// 登録区分によって表示する調剤施設名を返します。
            /// </summary>
            public string DispenseFacilityForDisplay
            {
                get
                {
                    // QR-read mode shows the facility of the usage row the View reports as
                    // current; manual mode shows the typed value only while adding and the current
                    // row's facility otherwise; a missing row gives an empty string. View must
                    // already be set by Initialize.
                    return CurrentRegisterType switch
                    {
                        RegisterType.LiteQrRead => View.CurrentUsageItem()?.DispenseFacility ?? string.Empty,
                        RegisterType.LiteManual => EditState switch
                        {
                         ObjectEditState.Add => ManualInputDispenseFacility,
                         _=> View.CurrentUsageItem()?.DispenseFacility ?? string.Empty
                        },
                        _ => string.Empty
                    };
                }
            }
            #endregion

            #region スタンドアロン版用、手動入力

            /// <summary>
            /// 手動入力用、交付日
            /// </summary>
            public DateTime ManualInputDispenseDate
            {
                get { return _manualInputDispenseDate; }
                set
                {
                    // Same early return as the facility setter: an equal date neither touches
                    // usage rows nor raises notifications.
                    if (_manualInputDispenseDate == value)
                    {
                        return;
                    }
                    _manualInputDispenseDate = value;
                    // When CanExecuteEditDispense holds, every usage row receives the typed date
                    // so the rows and the header stay in step.
                    if (CanExecuteEditDispense)
                    {
                        foreach (var usage in UsageList)
                        {
                            usage.DispenseDate = value;
                        }
                    }
                    OnPropertyChanged(nameof(ManualInputDispenseDate));
                    OnPropertyChanged(nameof(DispenseDateForDisplay));
                }
            }

            /// <summary>
            /// 登録区分によって表示する調剤日を返します。
            /// </summary>
            public string DispenseDateForDisplay
            {
                get
                {
                    // The date text depends on the register mode chosen through
                    // CurrentRegisterType.
                    switch (CurrentRegisterType)
                    {
                        case RegisterType.LiteQrRead:
                            // A missing current row and a row holding DateTime.MinValue both
                            // collapse to MinValue, which is then shown as an empty string instead
                            // of the minimum date.
                            var dispenseDate = View.CurrentUsageItem()?.DispenseDate ?? DateTime.MinValue;
                            return dispenseDate == DateTime.MinValue ? string.Empty : dispenseDate.ToLongDateString();
                        case RegisterType.LiteManual:
                            // Manual mode always shows the typed date, whether adding or editing,
                            // and never reads a usage row.
                            return _manualInputDispenseDate.ToLongDateString();
                        default:
                            return string.Empty;
                    }
                }
            }

            #endregion



            #region 状態アクセッサ

            /// <summary>
            /// 現在の薬特情報ID。0は新規情報。
            /// </summary>
            public long JahisInfoRowNo => CurrentJahisInfo?.RowNo ?? 0;

            /// <summary>
            /// 現在作成している薬剤情報の登録日のString表現。
            /// </summary>
            public string RegisterdDateString =>
                CurrentJahisInfo switch
                {
                    null => Resource.WordOfNew,
                    _ when CurrentJahisInfo.RegisterDate == DateTime.MinValue => string.Empty,
                    _ => CurrentJahisInfo.RegisterDate.ToLongDateString()
                };
            #endregion

            #region 見た目＋独自入力系

            /// <summary>
            /// 薬漬袋の氏名
            /// </summary>
            public string JahisFullName
            {
                get { return _jahisFullName; }
                set
                {
                    if (_jahisFullName == value)
                    {
                        return;
                    }
                    // Name and birthday are kept as free text exactly as entered or copied;
                    // SetJahisInfoToUi formats the birthday into this string and
                    // CopyFullNameAndBirthdayIfLiteManual copies the resident's birthday text.
                    _jahisFullName = value;
                    OnPropertyChanged(nameof(JahisFullName));
                }
            }

            /// <summary>
            /// 薬漬袋の誕生日。入力中の値です。
            /// </summary>
            public string JahisBirthday
            {
                get { return _jahisBirthday; }
                set
                {
                    if (_jahisBirthday == value)
                    {
                        return;
                    }
                    _jahisBirthday = value;
                    OnPropertyChanged(nameof(JahisBirthday));
                }
            }

            /// <summary>
            /// 状態表示
            /// </summary>
            public string State
            {
                get
                {
                    // The checks run in order and the first match wins: Invalid, then new, then
                    // registered, then removed, with Unknown as the fallback.
                    switch (EditState)
                    {
                        // Invalid is treated as new before the other checks run.
                        case ObjectEditState.Invalid:
                            return Resource.WordOfNew;
                    }
                    // New requires both a zero record ID and an Add state; for example a record
                    // with ID 5 still in Add state matches neither this nor the registered check
                    // and ends as Unknown unless it is removed.
                    if (JahisInfoRowNo == 0 && EditState.IsAdd())
                    {
                        return Resource.WordOfNew;
                    }
                    if (JahisInfoRowNo > 0 && EditState.IsExist())
                    {
                        return Resource.WordOfRegistered;
                    }
                    // Removed is reported for any record ID, including zero, once the edit state
                    // is a remove state.
                    if (EditState.IsRemove())
                    {
                        return Resource.WordOfRemoved;
                    }
                    return Resource.WordOfUnknown;
                }
            }

            /// <summary>
            /// 薬剤情報の登録番号
            /// </summary>
            public string RegisteredRowNoString => JahisInfoRowNo == 0 ? Resource.WordOfNew : JahisInfoRowNo.ToString();

            /// <summary>
            /// 薬剤情報の一括割当番号
            /// </summary>
            public string AllocationRowNoString => LumpAllocation?.AllocationRowNo == 0 ? Resource.WordOfNew : (LumpAllocation?.AllocationRowNo.ToString() ?? Resource.WordOfNew);


            #endregion

            #region モード

            /// <summary>
            /// 編集状態
            /// </summary>
            public ObjectEditState EditState
            {
                // The edit state lives on the register-mode strategy, so replacing the strategy
                // would lose it unless copied; the CurrentRegisterType setter carries it over for
                // that reason.
                get { return _registerModeStrategy.EditState; }
                set
                {
                    if (_registerModeStrategy.EditState == value)
                    {
                        return;
                    }
                    _registerModeStrategy.EditState = value;
                    OnPropertyChanged(nameof(EditState));
                }
            }


            /// <summary>
            /// 用法リスト
            /// </summary>
            public IList<JahisLiteRegisterUsageItemViewModel> UsageList
            {
                get { return _usageList; }
                set
                {
                    // Equals on two list instances compares references, so assigning a new list
                    // with identical items still counts as a change.
                    if (Equals(_usageList, value))
                    {
                        return;
                    }
                    _usageList = value;
                    OnPropertyChanged(nameof(UsageList));
                    // The display date, facility and facility text read the current usage row, so
                    // they are raised together whenever the list is replaced.
                    OnPropertyChanged(nameof(DispenseDateForDisplay));
                    OnPropertyChanged(nameof(ManualInputDispenseFacility));
                    OnPropertyChanged(nameof(DispenseFacilityForDisplay));
                }
            }

            /// <summary>
            /// 最大総量
            /// </summary>
            public int MaxQuantity => UsageList.Any() ? UsageList.Max(x => x.DispensingQuantity) : 0;

            /// <summary>
            /// ヘッダ部分の背景色
            /// </summary>
            [NotNull]
            public Color HeaderLabelBackColor
            {
                get
                {
                    // A removed record is greyed out first, whatever mode the screen was opened
                    // in.
                    if (EditState.IsRemove())
                    {
                        return Color.DarkGray;
                    }
                    // Register mode uses the configured header colour from settings,
                    // allocation-condition-only editing uses dark green, and every other call mode
                    // falls back to dark gray.
                    return CurrentCallMode switch
                    {
                        CallMode.Register => Properties.Settings.Default.JahisRegisteredSectionHeaderBackgroundColor,
                        CallMode.EditAllocationConditionOnly => Color.DarkGreen,
                        _ => Color.DarkGray
                    };
                }
            }

            /// <summary>
            /// 登録異動区分テキスト
            /// </summary>
            [NotNull] public string RegisterTypeForDisplay => _registerModeStrategy.DisplayString;

            /// <summary>
            /// 登録異動区分ラベルバック色
            /// </summary>
            [NotNull] public Color RegisterTypeLabelBackColor => _registerModeStrategy.LabelBackColor;

            /// <summary>
            /// 一括割当セクション背景色
            /// </summary>
            [NotNull]
            public Color LumpAllocationBackColor => CanExecuteEditLumpAllocation ? Color.White : Color.LightGray;

            /// <summary>
            /// 氏名テキストボックスの読取専用
            /// </summary>
            public bool FullNameTextBoxIsReadonly => !_registerModeStrategy.CanEditManualInput;

            /// <summary>
            /// 氏名テキストボックスの背景色
            /// </summary>
            public Color FullNameTextBoxBackColor => _registerModeStrategy.FullNameTextBoxBackColor;

            /// <summary>
            /// 調剤施設名の読取専用
            /// </summary>
            public bool DispenseFacilityNameIsReadonly => !_registerModeStrategy.CanEditManualInput;

            /// <summary>
            /// 調剤施設名テキストボックスの背景色
            /// </summary>
            public Color DispenseFacilityNameTextBoxBackColor => _registerModeStrategy.DispenseFacilityNameTextBoxBackColor;

            #endregion

            #region 一括割当

            /// <summary>
            /// 一括割当
            /// </summary>
            public JahisLiteEditAllocationConditionViewModel LumpAllocation
            {
                get { return _lumpAllocation; }
                set
                {
                    // No equality check, so every assignment raises both the object and its
                    // summary text, which is read from ConditionGridValue.
                    _lumpAllocation = value;
                    OnPropertyChanged(nameof(LumpAllocation));
                    OnPropertyChanged(nameof(LumpAllocationSummaryDisplay));
                }
            }

            /// <summary>
            /// 一括割当適用
            /// </summary>
            void SetLumpAllocation([NotNull] JahisLiteCondition c)
            {
                // Unpacks the condition's allocation flag and its From and To kind and date pairs
                // into the five-argument overload; the condition and both ends must be non-null.
                SetLumpAllocation(c.ExpireAllocation,
                    c.From.ExpireAllocationKind,
                    c.From.ExpireDate,
                    c.To.ExpireAllocationKind,
                    c.To.ExpireDate);
            }

            /// <summary>
            /// 一括割当適用
            /// </summary>
            void SetLumpAllocation(bool isAllocation, JahisLiteExpireAllocation.ExpireAllocationKindEnum fromKind, DateTime fromDate, JahisLiteExpireAllocation.ExpireAllocationKindEnum toKind, DateTime toDate)
            {
                // Writes onto the existing LumpAllocation object rather than replacing it, so
                // LumpAllocation must already be set, and the property setter never runs; the two
                // notifications are therefore raised explicitly at the end.
                LumpAllocation.IsAllocation = isAllocation;
                LumpAllocation.FromKind = fromKind;
                LumpAllocation.FromDate = fromDate;
                LumpAllocation.ToKind = toKind;
                LumpAllocation.ToDate = toDate;
                OnPropertyChanged(nameof(LumpAllocation));
                OnPropertyChanged(nameof(LumpAllocationSummaryDisplay));
            }

            /// <summary>
            /// 一括割当のサマリ表示内容
            /// </summary>
            [NotNull]
            public string LumpAllocationSummaryDisplay => LumpAllocation?.ConditionGridValue ?? string.Empty;

            /// <summary>
            /// 旧ロジック割当を割当解除する
            /// </summary>
            public bool IsOldDeallocate
            {
                get { return _isOldDeallocate; }
                set
                {
                    if (_isOldDeallocate == value)
                    {
                        return;
                    }
                    // Deallocation of old-logic allocations is sent with the save request as
                    // IsOldDeallocate, together with OldDeallocateExpireToDate.
                    _isOldDeallocate = value;
                    OnPropertyChanged(nameof(IsOldDeallocate));
                }
            }

            /// <summary>
            /// 旧ロジック割当を割当解除するの表示
            /// </summary>
            [NotNull]
            public string OldDeallocateDisplay => IsOldDeallocate ? "割当解除" : "変更なし";

            /// <summary>
            /// 旧ロジック割当を割当解除するのテキストボックスの色
            /// </summary>
            [NotNull]
            public Color OldDeallocateDisplayBackColor => IsOldDeallocate ? Color.Orange : Color.White;

            /// <summary>
            /// 旧ロジック割当を割当解除する=trueのとき、現在の割当をどこまで削除するかの日付
            /// </summary>
            public DateTime OldDeallocateExpireToDate
            {
                get { return _oldDeallocateExpireToDate; }
                set
                {
                    if (_oldDeallocateExpireToDate == value)
                    {
                        return;
                    }

                    // SetFromParameter resets this to one day before today each time the screen is
                    // cleared or initialised.
                    _oldDeallocateExpireToDate = value;
                    OnPropertyChanged(nameof(OldDeallocateExpireToDate));
                }
            }

            /// <summary>
            /// 旧ロジック割当を割当解除するのモード編集可否
            /// </summary>
            public bool CanEditOldDeallocateMode => EditState.IsAdd();

            #endregion

            /// <summary>
            /// 現在の登録モードを取得または設定します。
            /// </summary>
            public RegisterType CurrentRegisterType
            {
                // The register type is read from the active strategy object, so it always matches
                // the strategy's behaviour.
                get { return _registerModeStrategy.CurrentRegisterType; }
                set
                {
                    // Every assignment builds a fresh strategy instance even when the type is
                    // unchanged, copying only EditState from the previous strategy.
                    switch (value)
                    {
                        case RegisterType.LiteQrRead:
                            _registerModeStrategy = new QrReadModeStrategy()
                            {
                                EditState = _registerModeStrategy.EditState
                            };
                            break;
                        case RegisterType.LiteManual:
                            _registerModeStrategy = new ManualInputModeStrategy()
                            {
                                EditState = _registerModeStrategy.EditState
                            };
                            break;
                        default:
                            // Only LiteQrRead and LiteManual are accepted; any other value throws here.
                            throw new ArgumentOutOfRangeException(nameof(value), value, null);
                    }
                    // Raised after the strategy swap so handlers already see the new strategy when
                    // they read mode-dependent values.
                    OnPropertyChanged(nameof(CurrentRegisterType));
                }
            }

            #region 初期処理

            /// <summary>
            /// 初期処理
            /// </summary>
            /// <param name="initialSettingParameter">初期化用の設定パラメータ</param>
            /// <param name="repository">リポジトリインスタンス</param>
            /// <param name="logOutput">ログ出力インスタンス</param>
            /// <param name="parentView">親ビュー</param>
            public void Initialize([NotNull] JahisLiteParameter initialSettingParameter,
                [NotNull] IJahisLiteRepository repository,
                [NotNull] LogOutput logOutput,
                [NotNull] IJahisLiteRegisterView parentView)
            {
                // Settings are applied first, then the initial register type, which throws
                // ArgumentOutOfRangeException for anything other than LiteQrRead or LiteManual,
                // then the old-deallocation defaults taken from the same parameter.
                ExecuteSetSettingsParameter(initialSettingParameter);
                CurrentRegisterType = (RegisterType)initialSettingParameter.InitialRegisterType;
                SetFromParameter(initialSettingParameter);
                Repository = repository;
                Log = logOutput;
                // View is assigned last, so display properties such as DispenseFacilityForDisplay
                // that call View.CurrentUsageItem are only usable after Initialize returns.
                View = parentView;
            }

            /// <summary>
            /// 画面上を初期化します。
            /// </summary>
            void ClearJahis(RegisterType registerType = RegisterType.LiteQrRead)
            {
                CurrentRegisterType = registerType; // 注意：_settingParameterより先に処理する事
                // Restores IsOldDeallocate from the stored setting and resets the deallocation end
                // date to one day before today.
                SetFromParameter(_settingParameter);
                // The empty record is created by the strategy just selected, so it matches the new
                // register type, and is tied to whatever ResidentRowNo is at this moment.
                CurrentJahisInfo = _registerModeStrategy.CreateJahisInfoEmpty(ResidentRowNo, _defaultAllocationParameter);
                ClearRemarks();
                JahisFullName = string.Empty;
                JahisBirthday = string.Empty;
                // These resets run while UsageList still holds the previous rows, so when
                // CanExecuteEditDispense holds the cleared facility and today's date are also
                // pushed into those rows before they are replaced below.
                ManualInputDispenseFacility = string.Empty;
                ManualInputDispenseDate = DateTime.Today;
                // Copying the empty record's state into the strategy keeps State, CanExecuteSave
                // and the colour properties consistent with the new record.
                EditState = CurrentJahisInfo.EditState;
                // The lump allocation editor is rebuilt around the empty record's allocation, so
                // the summary text reflects the cleared condition.
                LumpAllocation = new JahisLiteEditAllocationConditionViewModel(CurrentJahisInfo.LiteAllocation);
                // An empty list rather than null keeps CanExecuteSave, MaxQuantity and the manual
                // setters' loops from failing.
                UsageList = new List<JahisLiteRegisterUsageItemViewModel>();
            }

            /// <summary>
            /// 指定したパラメータから自分に必要なパラメータを反映します
            /// </summary>
            void SetFromParameter([NotNull] JahisLiteParameter p)
            {
                // Only the old-deallocation flag comes from the parameter; the end date is always
                // computed from today's date.
                IsOldDeallocate = p.IsDeallocateOldAllocation;
                OldDeallocateExpireToDate = DateTime.Today.AddDays(-1);
            }

            /// <summary>
            /// 全般を初期化する
            /// </summary>
            void ClearAll()
            {
                // The resident is cleared before ClearJahis so the empty record it builds carries
                // the cleared resident's RowNo, and the current register type is kept.
                ClearResident();
                ClearJahis(CurrentRegisterType);
                ClearHistories();
            }

            /// <summary>
            /// 履歴を初期化する
            /// </summary>
            void ClearHistories()
            {
                // Replaced with an empty list instead of null so FilterHistories can always
                // enumerate it.
                Histories = new List<History>();
            }
            #endregion

            #region 氏名違い警告

            /// <summary>
            /// Warns only when the setting enables the name check and the record is being added;
            /// existing and removed records are never compared.
            /// </summary>
            void CheckResidentMissMatch()
            {
                if (!_settingParameter.IsNotifyFullNameMissMatch)
                {
                    return;
                }

                if (!EditState.IsAdd())
                {
                    return;
                }

                // 氏名差異、警告指定
                if (!JahisHelper.CompareFullName(ResidentViewModel.FullName, JahisFullName))
                {
                    // This is a warning only: registration stays possible and nothing is
                    // cancelled.
                    View.NotifyWarning("入居者情報と薬剤情報の氏名が相違しています。"
                                       + Environment.NewLine
                                       + "登録作業は続行可能ですが、登録内容に問題がないか確認を行ってください。");
                }
            }
            #endregion

            #region 計算プロパティ

            /// <summary>
            /// 入居者と履歴をセットする
            /// </summary>
            bool SetResidentInternal([NotNull] JahisResidentRestItem ri, IList<History> historyViewModel)
            {
                // ClearAll wipes the previous resident, record and histories first, so no state
                // from an earlier resident survives the switch.
                ClearAll();
                ResidentViewModel = new JahisLiteEditResidentViewModel(ri);
                // Must follow the resident assignment because it copies from ResidentViewModel; it
                // does nothing outside manual-input mode.
                CopyFullNameAndBirthdayIfLiteManual();
                SetHistoryInternal(historyViewModel);
                // The result is always true; failures surface only as exceptions from the calls
                // above.
                return true;
            }

            /// <summary>
            /// 履歴をセットする
            /// </summary>
            void SetHistoryInternal(IList<History> historyList)
            {
                // Goes through the Histories setter so the filtered list is re-announced.
                Histories = historyList;
            }

            /// <summary>
            /// 薬漬情報から表示をクリアしてからセットする
            /// </summary>
            void SetJahisInternal(JahisInfo ji)
            {
                // 一括割当、備考を表示対象とする
                if (ResidentRowNo != ji.ResidentRowNo)
                {
                    // The record must belong to the resident currently on screen; a mismatch stops
                    // loading before anything is cleared.
                    throw new InvalidOperationException();
                }

                // Only lump allocation kinds can be shown on this screen; any other kind is
                // rejected before the screen is touched.
                if (ji.LiteAllocation.AllocationKind.IsLump() == false)
                {
                    throw new InvalidOperationException("Bad allocation kind.");
                }

                // Clearing first switches to the record's register type and resets every field;
                // the lines below then overwrite the empty record's allocation, remarks and record
                // with the loaded ones.
                ClearJahis(ji.RegisterType);

                LumpAllocation = new JahisLiteEditAllocationConditionViewModel(ji.LiteAllocation);
                Remarks = ji.LiteAllocation.Remarks;
                // Replaces the empty record ClearJahis created, so JahisInfoRowNo, State and
                // GetFromModel now work on the loaded record.
                CurrentJahisInfo = ji;

                SetJahisInfoToUi(ji);
                // Runs after SetJahisInfoToUi has set EditState and JahisFullName, so the name
                // comparison uses the loaded values and warns only for records in an Add state.
                CheckResidentMissMatch();
            }

            /// <summary>
            /// 薬剤情報を画面へ反映する
            /// </summary>
            void SetJahisInfoToUi([NotNull] JahisInfo ji)
            {
                // EditState is set before CurrentRegisterType because the register-type setter
                // creates a new strategy that copies the edit state from the old one.
                EditState = ji.EditState;
                CurrentRegisterType = ji.RegisterType;
                JahisFullName = ji.FullName;
                // A DateTime.MinValue birthday is treated as unknown and shown as an empty string.
                JahisBirthday = ji.Birthday == DateTime.MinValue ? string.Empty : ji.Birthday.ToLongDateString();
                UsageList = ToUsageItemViewModels(ji.JahisDispense).ToList();
            }

            /// <summary>
            /// 手書き情報の場合は漬け袋の氏名と誕生日を入居者情報からコピーします
            /// </summary>
            void CopyFullNameAndBirthdayIfLiteManual()
            {
                // In QR-read mode the name and birthday come from the scanned record, so nothing
                // is copied from the resident.
                if (_registerModeStrategy.IsManualInput == false)
                {
                    return;
                }

                JahisFullName = ResidentViewModel.FullName;
                JahisBirthday = ResidentViewModel.Birthday;
            }

            /// <summary>
            /// 画面上の薬処方箋詳細を取得
            /// </summary>
            JahisInfo GetFromModel()
            {
                // Only a manual entry being added needs its usage rows built from screen input;
                // every other case copies screen conditions onto a copy of the current record.
                if (CurrentRegisterType == RegisterType.LiteManual && EditState.IsAdd())
                {
                    return GetFromModelForManuaInputAdd();
                }

                return GetFromModelConditionCopy();
            }

            JahisInfo GetFromModelForManuaInputAdd()
            {
                // 直接適用してしまうとデータ前回時があるので、元を汚さないために複製する。
                var jahisInfo = DeepCopyHelper.DeepCopy(CurrentJahisInfo);
                // One timestamp is taken so the record, its allocation and every new usage
                // allocation share the same registration time.
                var nowDate = DateTime.Now;

                // LumpAllocation must be non-null here; its five condition values are copied onto
                // the copied record's allocation, which is also forced to the Lump kind.
                var lumpAllocation = LumpAllocation;
                {
                    jahisInfo.LiteAllocation.ResidentRowNo = ResidentRowNo;
                    jahisInfo.LiteAllocation.AllocationKind = JahisLiteAllocationKind.Lump;

                    jahisInfo.LiteAllocation.Condition.ExpireAllocation = lumpAllocation.IsAllocation;
                    jahisInfo.LiteAllocation.Condition.From.ExpireAllocationKind = lumpAllocation.FromKind;
                    jahisInfo.LiteAllocation.Condition.From.ExpireDate = lumpAllocation.FromDate;
                    jahisInfo.LiteAllocation.Condition.To.ExpireAllocationKind = lumpAllocation.ToKind;
                    jahisInfo.LiteAllocation.Condition.To.ExpireDate = lumpAllocation.ToDate;
                }


                {
                    // The resident and register type are taken from the screen, not from the
                    // copied record.
                    jahisInfo.ResidentRowNo = ResidentRowNo;
                    jahisInfo.RegisterType = CurrentRegisterType;
                    jahisInfo.LiteAllocation.Remarks = Remarks;
                }

                // This checks the copied record's own state, which was set from the empty record
                // or the loaded one, not the view model's EditState.
                if (jahisInfo.EditState.IsAdd())
                {
                    jahisInfo.RegisterDate = nowDate;
                    jahisInfo.LiteAllocation.RegisteredDateTime = nowDate;
                    jahisInfo.FullName = JahisFullName;
                }

                if (CurrentRegisterType == RegisterType.LiteManual && EditState.IsAdd())
                {
                    // The manual template must contain exactly one dispense with exactly one
                    // prescription; Single throws InvalidOperationException when there are none or
                    // several.
                    JahisDoctorsPrescription? jdp;
                    try
                    {
                        jdp = jahisInfo.JahisDispense.Single().JahisDoctorsPrescription.Single();
                    }
                    catch (InvalidOperationException)
                    {
                        View.NotifyError("・入力情報の検証処理でエラーが発生しました。" + "\r\n※医療機関情報の雛形が存在しません。");
                        // The error is shown here and the exception rethrown, so ExecuteSave also
                        // logs it and shows its own pre-update error message.
                        throw;
                    }
                    // The typed date and facility are written onto the template's dispense, not
                    // onto the individual usage rows.
                    jdp.JahisDispense.DispenseDate = ManualInputDispenseDate;
                    jdp.JahisDispense.DispenseFacility = ManualInputDispenseFacility;
                    foreach (var usage in UsageList)
                    {
                        // Each screen usage row becomes a new prescription line keeping the row's
                        // Guid, so later lookups by Guid and RowNo can match it back.
                        JahisRp? rp = new JahisRp(jdp)
                        {
                            Guid = usage.Guid,
                            Usage = usage.Usage,
                            DispensingQuantity = usage.DispensingQuantity,
                            DispensingUnit = usage.DispensingUnit
                        };

                        // The line's allocation gets RowNo 0, the shared timestamp, and a
                        // condition copied from that row's own allocation editor, separate from
                        // the lump allocation.
                        rp.JahisLiteAllocation = new JahisLiteRpAllocataion()
                        {
                            RowNo = 0,
                            RegisteredDateTime = nowDate,
                            JahisRpRowNo = rp.RowNo,
                            JahisLiteAllocationRowNo = jahisInfo.LiteAllocation.RowNo,
                            Condition = new JahisLiteCondition()
                            {
                                ExpireAllocation = usage.Allocation.IsAllocation,
                                From = new JahisLiteExpireAllocation(usage.Allocation.FromKind, usage.Allocation.FromDate),
                                To = new JahisLiteExpireAllocation(usage.Allocation.ToKind, usage.Allocation.ToDate)
                            }
                        };


                        jdp.JahisRp.Add(rp);
                        // Medicines are copied with their existing RowNo and Guid and attached to
                        // the new line they belong to.
                        foreach (var medicine in usage.MedicineList)
                        {
                            JahisMedicine? jm = new JahisMedicine(rp)
                            {
                                JahisRpRowNo = rp.RowNo,
                                RowNo = medicine.RowNo,
                                Guid = medicine.Guid,
                                Medicine = medicine.Medicine,
                                Dosage = medicine.Dosage,
                                DosageUnit = medicine.DosageUnit,
                                MedicineCodeType = medicine.MedicineCodeType,
                                MedicineCode = medicine.MedicineCode
                            };
                            rp.JahisMedicine.Add(jm);
                        }
                    }
                }
                else
                {
                    // 割当条件
                    jahisInfo.DoAction(x =>
                    {
                        // Each line must match exactly one usage row by Guid and RowNo; no match
                        // or a duplicate makes Single throw, which ExecuteSave reports as a
                        // pre-update error.
                        var lt = UsageList
                            .Single(c => c.Guid == x.Guid && c.RowNo == x.RowNo).Allocation;

                        x.JahisLiteAllocation.Condition.ExpireAllocation = lt.IsAllocation;
                        x.JahisLiteAllocation.Condition.From.ExpireAllocationKind = lt.FromKind;
                        x.JahisLiteAllocation.Condition.From.ExpireDate = lt.FromDate;
                        x.JahisLiteAllocation.Condition.To.ExpireAllocationKind = lt.ToKind;
                        x.JahisLiteAllocation.Condition.To.ExpireDate = lt.ToDate;
                    });
                }

                return jahisInfo;
            }

            /// <summary>
            /// 画面上の薬処方箋詳細を取得
            /// </summary>
            JahisInfo GetFromModelConditionCopy()
            {
                // 直接適用してしまうとデータ前回時があるので、元を汚さないために複製する。
                var jahisInfo = DeepCopyHelper.DeepCopy(CurrentJahisInfo);

                // Unlike the manual-add path this keeps the copied record's ResidentRowNo and only
                // overwrites the lump condition and forces the Lump kind.
                var lumpAllocation = LumpAllocation;
                {
                    jahisInfo.LiteAllocation.AllocationKind = JahisLiteAllocationKind.Lump;

                    jahisInfo.LiteAllocation.Condition.ExpireAllocation = lumpAllocation.IsAllocation;
                    jahisInfo.LiteAllocation.Condition.From.ExpireAllocationKind = lumpAllocation.FromKind;
                    jahisInfo.LiteAllocation.Condition.From.ExpireDate = lumpAllocation.FromDate;
                    jahisInfo.LiteAllocation.Condition.To.ExpireAllocationKind = lumpAllocation.ToKind;
                    jahisInfo.LiteAllocation.Condition.To.ExpireDate = lumpAllocation.ToDate;
                }


                {
                    jahisInfo.RegisterType = CurrentRegisterType;
                    jahisInfo.LiteAllocation.Remarks = Remarks;
                }

                // Only records still in an Add state get a fresh registration time; existing
                // records keep their stored dates.
                if (jahisInfo.EditState.IsAdd())
                {
                    var nowDate = DateTime.Now;
                    jahisInfo.RegisterDate = nowDate;
                    jahisInfo.LiteAllocation.RegisteredDateTime = nowDate;
                    // The same timestamp is stamped onto each line allocation passed to the
                    // callback so they all match the record's registration time.
                    jahisInfo.DoAction(rp =>
                    {
                        rp.JahisLiteAllocation.RegisteredDateTime = nowDate;
                    });
                }

                // 割当条件
                jahisInfo.DoAction(x =>
                {
                    // Every line given to the callback needs exactly one usage row with the same
                    // Guid and RowNo; otherwise Single throws InvalidOperationException.
                    var lt = UsageList
                        .Single(c => c.Guid == x.Guid && c.RowNo == x.RowNo).Allocation;

                    x.JahisLiteAllocation.Condition.ExpireAllocation = lt.IsAllocation;
                    x.JahisLiteAllocation.Condition.From.ExpireAllocationKind = lt.FromKind;
                    x.JahisLiteAllocation.Condition.From.ExpireDate = lt.FromDate;
                    x.JahisLiteAllocation.Condition.To.ExpireAllocationKind = lt.ToKind;
                    x.JahisLiteAllocation.Condition.To.ExpireDate = lt.ToDate;
                });
                return jahisInfo;
            }

            #region 保存処理

            /// <summary>
            /// 保存処理が可能かどうか?
            /// </summary>
            public new bool CanExecuteSave
            {
                // Saving needs a selected resident, at least one usage row, and a record in either
                // an Add or an existing state; removed and invalid records cannot be saved. The
                // new modifier hides the base member, so callers using the base type get the base
                // version.
                get
                {
                    if (!HasResident)
                    {
                        return false;
                    }

                    if (UsageList.Any() == false)
                    {
                        return false;
                    }

                    return EditState.IsAdd() || EditState.IsExist();
                }
            }

            /// <summary>
            /// 保存処理
            /// </summary>
            public async Task ExecuteSave()
            {
                // Checked again here because the method can run without CanExecuteSave having been
                // consulted.
                if (HasResident == false)
                {
                    View.NotifyWarning("入居者情報が未選択のため、処理を中止しました。");
                    return;
                }

                JahisInfo jahisInfo;

                try
                {
                    // Building the copy can throw when the manual template is malformed or a line
                    // has no matching usage row; both end here with a log entry and an error
                    // message.
                    jahisInfo = GetFromModel();
                }
                catch (Exception e)
                {
                    Log?.WriteException(e, MethodBase.GetCurrentMethod(), false);
                    View.NotifyError("更新前処理でエラーが発生しました。");
                    return;
                }

                // A record already removed is reported and not sent again.
                if (jahisInfo.EditState.IsRemove())
                {
                    View.NotifyInfo("既に削除済の情報です。");
                    return;
                }

                try
                {
                    // Validate returns a pair whose first item is success and whose second is the
                    // message shown when it fails.
                    var validateResult = new JahisLiteValidater().Validate(jahisInfo);
                    if (validateResult.Item1 == false)
                    {
                        View.NotifyError($"更新前の確認処理でエラーが発生しました。{Environment.NewLine}・{validateResult.Item2}");
                        return;
                    }

                    // Declining the confirmation ends the save with no change; the finally block
                    // below still runs.
                    if (View.ShowConfirm("保存処理を実行しますか？") == false)
                    {
                        return;
                    }

                    // The finally block also runs on the returns above, so InvisibleProgress is
                    // called even when progress was never shown.
                    View.VisibleProgress();

                    var inDto = new JahisLiteSaveRestInDto
                    {
                        JahisInfo = jahisInfo,
                        IsOldDeallocate = IsOldDeallocate,
                        OldDeallocateExpiredToDate = OldDeallocateExpireToDate,
                    };
                    // The resident comes from the built record and the call is not cancellable.
                    var result = await Repository.SaveAsync(CurrentFacilityId, jahisInfo.ResidentRowNo, inDto, CancellationToken.None);
                    // The parent view is told about the update before the local screen is cleared
                    // or reloaded.
                    View.OnUpdateEvent();

                    // エンティティの状態により終了処理が分岐する
                    if (CurrentJahisInfo.EditState == ObjectEditState.Remove)
                    {
                        // This branch reads the on-screen record's state rather than the copy,
                        // then empties the whole screen and refreshes the history summary.
                        ClearAll(); // 削除の場合は全般をクリアして終わり。
                        await ExecuteReFleshHistorySummary();
                        View.NotifyInfo("削除処理が完了しました。");
                    }
                    else
                    {
                        // The saved record comes back as JSON, is deserialised, has its object
                        // references mapped by JahisConverter, and is marked as existing before
                        // being shown.
                        var resultJahisInfo = JsonNetHelper.FromJson<JahisInfo>(result.Result.DataJson);
                        JahisConverter.MapToObjectReferences(resultJahisInfo);
                        resultJahisInfo.EditState = ObjectEditState.Exist;
                        // SetJahisInternal throws if the returned record belongs to another
                        // resident; that exception lands in the catch below as an unexpected
                        // error.
                        SetJahisInternal(resultJahisInfo);

                        await ExecuteReFleshHistorySummary();
                        View.NotifyInfo("保存処理が完了しました。");
                    }
                }
                catch (Exception e)
                {
                    // Any failure during validation, saving or reloading is logged and reported
                    // with a generic message instead of propagating to the caller.
                    Log?.WriteException(e, MethodBase.GetCurrentMethod(), false);
                    View.NotifyError("更新処理で予期しないエラーが発生しました。");
                }
                finally
                {
                    // Hides the progress indicator on every exit from the try block, including
                    // failures and the early returns.
                    View.InvisibleProgress();
                }
            }
            #endregion
        }
    #endregion
    }
}
