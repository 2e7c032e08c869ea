/*
 * Supplies the nested data-binding models and strategy objects that the JahisLiteRegisterForm
 * register screen uses. A usage row carries dispense and prescription keys, an allocation
 * condition and a list of medication rows. The condition model edits a JahisLiteCondition in
 * place. History rows are built from REST items, and a resident model is built from a REST
 * resident. Call-mode strategies record the facility and row numbers the screen was opened with.
 * Register-mode strategies switch between QR reading and manual input and decide label colour,
 * text, editability and the blank JahisInfo skeleton. DefaultAllocationParameter turns the stored
 * settings into an initial condition that starts today.
 */
using PrescribeCommon.Jahis;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PrescribeCommon.Jahis.Models;
using Prescribe.JahisLite.Helper;
using Common;
using WebService.Rest.Dto;
using PrescribeCommon.Jahis.Lite.Helper;
using PrescribeCommon.Jahis.Lite.Models;
using static PrescribeCommon.Jahis.Lite.Models.JahisLiteExpireAllocation;


namespace Prescribe.JahisLite.View.Register
{
    public partial class JahisLiteRegisterForm : BaseClass, IJahisLiteRegisterView
    {
        /// <summary>
        /// 利用者選択モードラベルのバックコードを取得します
        /// </summary>
        public static Color QrReadModeLabelBackColor = Color.PaleGreen;
        /// <summary>
        /// 手入力モードラベルのバックコードを取得します
        /// </summary>
        public static Color ManualInputModeLabelBackColor = Color.Orange;

        /// <summary>
        /// 訪問診療の服薬情報(JAHIS FORMAT!)登録フォームで使用する服用用量クラスです
        /// </summary>
        [Serializable]
        public class JahisLiteRegisterUsageItemViewModel : ViewModelBase
        {
            /// <summary>
            /// 画面IDを取得、設定します
            /// </summary>
            public Guid Guid { get; set; }
            /// <summary>
            /// 行Noを取得、設定します
            /// </summary>
            public long RowNo
            {
                get => _rowNo;
                set
                {
                    // The guard means that assigning the value already held raises no
                    // PropertyChanged. Most setters in the usage, medication, condition and
                    // resident models follow this pattern, so bindings refresh only on real
                    // changes.
                    if (_rowNo == value)
                        return;

                    _rowNo = value;
                    OnPropertyChanged(nameof(RowNo));
                }
            }
            private long _rowNo;
            /// <summary>
            /// 調剤日を取得、設定します
            /// </summary>
            public DateTime DispenseDate
            {
                get => _dispenseDate;
                set
                {
                    // DateTime equality compares ticks only and ignores Kind, so replacing a value
                    // with the same instant but a different Kind counts as no change and raises no
                    // notice.
                    if (_dispenseDate == value)
                        return;

                    _dispenseDate = value;
                    OnPropertyChanged(nameof(DispenseDate));
                }
            }
            private DateTime _dispenseDate;
            /// <summary>
            /// 調剤施設を取得、設定します
            /// </summary>
            public string DispenseFacility
            {
                get => _dispenseFacility;
                set
                {
                    // String equality here compares values, and null differs from empty. The field
                    // starts as an empty string, so assigning null does raise a notice and later
                    // reads return null.
                    if (_dispenseFacility == value)
                        return;

                    _dispenseFacility = value;
                    OnPropertyChanged(nameof(DispenseFacility));
                }
            }
            /// <summary>
            /// Because of this initializer, a freshly constructed row reads as an empty string
            /// rather than null until something assigns the property.
            /// </summary>
            private string _dispenseFacility = string.Empty;
            /// <summary>
            /// 調剤情報行Noを取得、設定します
            /// </summary>
            public long DispenseRowNo
            {
                get => _dispenseRowNo;
                set
                {
                    if (_dispenseRowNo == value)
                        return;

                    _dispenseRowNo = value;
                    OnPropertyChanged(nameof(DispenseRowNo));
                }
            }
            private long _dispenseRowNo;

            /// <summary>
            /// 調剤情報画面Idを取得、設定します
            /// </summary>
            public Guid DispenseGuid
            {
                get => _dispenseGuid;
                set
                {
                    if (_dispenseGuid == value)
                        return;

                    _dispenseGuid = value;
                    OnPropertyChanged(nameof(DispenseGuid));
                }
            }
            /// <summary>
            /// Every instance gets its own new Guid. Two rows therefore never share a dispense key
            /// unless one is assigned to the other explicitly.
            /// </summary>
            private Guid _dispenseGuid = Guid.NewGuid();
            /// <summary>
            /// 処方せん情報行Noを取得、設定します
            /// </summary>
            public long JahisDoctorPrescriptionRowNo
            {
                get => _jahisDoctorPrescriptionRowNo;
                set
                {
                    if (_jahisDoctorPrescriptionRowNo == value)
                        return;

                    _jahisDoctorPrescriptionRowNo = value;
                    OnPropertyChanged(nameof(JahisDoctorPrescriptionRowNo));
                }
            }
            private long _jahisDoctorPrescriptionRowNo;

            /// <summary>
            /// 処方せん情報画面Idを取得、設定します
            /// </summary>
            public Guid PrescriptionGuid
            {
                get => _prescriptionGuid;
                set
                {
                    if (_prescriptionGuid == value)
                        return;

                    _prescriptionGuid = value;
                    OnPropertyChanged(nameof(PrescriptionGuid));
                }
            }
            /// <summary>
            /// As with DispenseGuid, each row starts with a distinct prescription key until a
            /// caller overwrites it.
            /// </summary>
            private Guid _prescriptionGuid = Guid.NewGuid();

            /// <summary>
            /// RP番号を取得、設定します
            /// </summary>
            public int RpNo
            {
                get => _rpNo;
                set
                {
                    if (_rpNo == value)
                        return;

                    _rpNo = value;
                    OnPropertyChanged(nameof(RpNo));
                }
            }
            private int _rpNo;
            /// <summary>
            /// 服用方法(使用説明)を取得、設定します
            /// </summary>
            public string Usage
            {
                get => _usage;
                set
                {
                    if (_usage == value)
                        return;

                    _usage = value;
                    OnPropertyChanged(nameof(Usage));
                }
            }
            /// <summary>
            /// This field has no initializer, so it holds whatever the constructor's usage argument
            /// was, null included.
            /// </summary>
            private string _usage;
            /// <summary>
            /// 服用数を取得、設定します
            /// </summary>
            public int DispensingQuantity
            {
                get => _dispensingQuantity;
                set
                {
                    if (_dispensingQuantity == value)
                        return;

                    // A negative or zero count is stored as given, because the setter checks only
                    // whether the value changed.
                    _dispensingQuantity = value;
                    OnPropertyChanged(nameof(DispensingQuantity));
                }
            }
            private int _dispensingQuantity;
            /// <summary>
            /// 服用用量単位を取得、設定します
            /// </summary>
            public string DispensingUnit
            {
                get => _dispensingUnit;
                set
                {
                    if (_dispensingUnit == value)
                        return;

                    _dispensingUnit = value;
                    OnPropertyChanged(nameof(DispensingUnit));
                }
            }
            private string _dispensingUnit = string.Empty;

            /// <summary>
            /// 用法コードを取得、設定します
            /// </summary>
            public string UsageCode
            {
                get => _usageCode;
                set
                {
                    if (_usageCode == value)
                        return;

                    _usageCode = value;
                    OnPropertyChanged(nameof(UsageCode));
                }
            }
            private string _usageCode = string.Empty;
            /// <summary>
            /// 処方施設を取得、設定します
            /// </summary>
            public string PrescriptionFacility
            {
                get => _prescriptionFacility;
                set
                {
                    if (_prescriptionFacility == value)
                        return;

                    _prescriptionFacility = value;
                    OnPropertyChanged(nameof(PrescriptionFacility));
                }
            }
            private string _prescriptionFacility = string.Empty;
            /// <summary>
            /// 有効期限を取得、設定します
            /// </summary>
            public JahisLiteEditAllocationConditionViewModel Allocation
            {
                // The getter hands back the live condition object. Changing its dates or kinds
                // raises notices on that object, not an Allocation notice on this row.
                get => _allocation;
                set
                {
                    // The check uses Equals on the current instance rather than EqualsCondition.
                    // Whether a different instance holding identical dates counts as a change
                    // therefore depends on that Equals.
                    if (_allocation.Equals(value))
                        return;

                    // AllocationRowNo and AllocationGridValue read through the field on every
                    // access. Only Allocation itself is announced here, so bindings on those two
                    // values must re-read after a replacement.
                    _allocation = value;
                    OnPropertyChanged(nameof(Allocation));
                }
            }
            /// <summary>
            /// The default condition comes from its parameterless constructor, so both its start
            /// and end dates are today until a caller replaces or edits it.
            /// </summary>
            private JahisLiteEditAllocationConditionViewModel _allocation = new JahisLiteEditAllocationConditionViewModel();

            /// <summary>
            /// 服用方法行Noを取得します
            /// </summary>
            public long AllocationRowNo => Allocation.AllocationRowNo;

            /// <summary>
            /// 服用方法表示用文字列を取得します
            /// </summary>
            public string AllocationGridValue => Allocation.ConditionGridValue;

            /// <summary>
            /// 医薬品リストを取得、設定します
            /// </summary>
            public IList<JahisLiteRegisterMedicationItemViewModel> MedicineList
            {
                // The getter returns the list itself, so callers can add or remove items directly.
                // Such edits raise no notice unless they go through AddMedicine.
                get => _medicineList;
                set
                {
                    if (_medicineList.Equals(value))
                        return;

                    _medicineList = value;
                    OnPropertyChanged(nameof(MedicineList));
                }
            }
            /// <summary>
            /// The list starts empty rather than null, so AddMedicine and iteration work on a newly
            /// constructed row.
            /// </summary>
            private IList<JahisLiteRegisterMedicationItemViewModel> _medicineList = new List<JahisLiteRegisterMedicationItemViewModel>();

            /// <summary>
            /// 指定した要素で医薬品情報項目モデルを初期化します
            /// </summary>
            /// <param name="guid">保持する画面を一意に特定するGuid</param>
            /// <param name="rowNo">行No</param>
            /// <param name="usage">服用方法</param>
            public JahisLiteRegisterUsageItemViewModel(Guid guid, long rowNo, string usage)
            {
                // Values go through the setters, so a notice fires only when the value differs
                // from the field default. For example, a rowNo of 0 matches the default 0 and
                // raises nothing, while a rowNo of 3 raises RowNo.
                Guid = guid;
                RowNo = rowNo;
                Usage = usage;
            }

            /// <summary>
            /// 医薬品を追加します
            /// </summary>
            /// <param name="m">追加する医薬品</param>
            public void AddMedicine(JahisLiteRegisterMedicationItemViewModel m)
            {
                // The list is mutated in place, which bypasses the MedicineList setter, so the
                // next line raises the notice by hand. m.UsageItemViewModel is left as it is.
                MedicineList.Add(m);
                OnPropertyChanged(nameof(MedicineList));
            }
        }

        /// <summary>
        /// 訪問診療の服薬情報(JAHIS FORMAT!)登録フォームの医薬品情報画面に表示する医薬品情報項目クラスです
        /// </summary>
        [Serializable]
        public class JahisLiteRegisterMedicationItemViewModel : ViewModelBase
        {
            /// <summary>
            /// Backing field for Guid. Unlike the usage row, this model routes Guid through a
            /// change-guarded setter.
            /// </summary>
            private Guid _guid;
            /// <summary>
            /// 画面Guidを取得、設定します
            /// </summary>
            public Guid Guid
            {
                get => _guid;
                set
                {
                    if (_guid == value)
                        return;

                    _guid = value;
                    OnPropertyChanged(nameof(Guid));
                }
            }

            /// <summary>
            /// A link to the owning usage row. The constructor never sets it, so it stays null
            /// until assigned.
            /// </summary>
            private JahisLiteRegisterUsageItemViewModel _usageItemViewModel;
            /// <summary>
            /// 医薬品使用方法モデルを取得、設定します
            /// </summary>
            public JahisLiteRegisterUsageItemViewModel UsageItemViewModel
            {
                get => _usageItemViewModel;
                set
                {
                    // The guard compares with the == operator, which for this class type checks
                    // whether both refer to the same object.
                    if (_usageItemViewModel == value)
                        return;

                    _usageItemViewModel = value;
                    OnPropertyChanged(nameof(UsageItemViewModel));
                }
            }
            private long _rowNo;
            /// <summary>
            /// ROW番号を取得、設定します
            /// </summary>
            public long RowNo
            {
                get => _rowNo;
                set
                {
                    if (_rowNo == value)
                        return;

                    _rowNo = value;
                    OnPropertyChanged(nameof(RowNo));
                }
            }
            /// <summary>
            /// SecuenceNo is fed from the constructor's sequenceNo argument.
            /// </summary>
            private int _secuenceNo;
            /// <summary>
            /// 医薬品情報管理連番を取得、設定します
            /// </summary>
            public int SecuenceNo
            {
                get => _secuenceNo;
                set
                {
                    if (_secuenceNo == value)
                        return;

                    _secuenceNo = value;
                    OnPropertyChanged(nameof(SecuenceNo));
                }
            }
            private string _medicine;
            /// <summary>
            /// 医薬品名を取得、設定します
            /// </summary>
            public string Medicine
            {
                get => _medicine;
                set
                {
                    if (_medicine == value)
                        return;

                    _medicine = value;
                    OnPropertyChanged(nameof(Medicine));
                }
            }
            /// <summary>
            /// Decimal equality compares numeric value, not scale. Replacing 1.0m with 1.00m
            /// therefore raises no notice and keeps the old scale.
            /// </summary>
            private decimal _dosage;
            /// <summary>
            /// 服用用量を取得、設定します
            /// </summary>
            public decimal Dosage
            {
                get => _dosage;
                set
                {
                    if (_dosage == value)
                        return;

                    _dosage = value;
                    OnPropertyChanged(nameof(Dosage));
                }
            }
            private string _dosageUnit;
            /// <summary>
            /// 服用用量単位を取得、設定します
            /// </summary>
            public string DosageUnit
            {
                get => _dosageUnit;
                set
                {
                    if (_dosageUnit == value)
                        return;

                    _dosageUnit = value;
                    OnPropertyChanged(nameof(DosageUnit));
                }
            }
            /// <summary>
            /// An enum-typed code kind that is stored alongside the free-text MedicineCode. Nothing
            /// here checks that the two agree.
            /// </summary>
            private JahisMedicineCodeType _medicineCodeType;
            /// <summary>
            /// 医薬品コード種別を取得、設定します
            /// </summary>
            public JahisMedicineCodeType MedicineCodeType
            {
                get => _medicineCodeType;
                set
                {
                    if (_medicineCodeType == value)
                        return;

                    _medicineCodeType = value;
                    OnPropertyChanged(nameof(MedicineCodeType));
                }
            }
            private string _medicineCode;
            /// <summary>
            /// 医薬品コードを取得、設定します
            /// </summary>
            public string MedicineCode
            {
                get => _medicineCode;
                set
                {
                    if (_medicineCode == value)
                        return;

                    _medicineCode = value;
                    OnPropertyChanged(nameof(MedicineCode));
                }
            }

            /// <summary>
            /// 指定した要素で医薬品情報項目モデルを初期化します
            /// </summary>
            /// <param name="guid">GUID</param>
            /// <param name="rowNo">ROW番号</param>
            /// <param name="sequenceNo">医薬品情報連番</param>
            /// <param name="medicine">医薬品名</param>
            /// <param name="dosage">服用用量</param>
            /// <param name="dosageUnit">服用用量単位</param>
            /// <param name="medicineCodeType">医薬品コード種別</param>
            /// <param name="medicineCode">医薬品コード</param>
            public JahisLiteRegisterMedicationItemViewModel(
                Guid guid,
                long rowNo,
                int sequenceNo,
                string medicine,
                decimal dosage,
                string dosageUnit,
                JahisMedicineCodeType medicineCodeType,
                string medicineCode)
            {
                // Each argument passes through its guarded setter in this order. Only values that
                // differ from the field defaults raise notices, and strings default to null here.
                Guid = guid;
                RowNo = rowNo;
                SecuenceNo = sequenceNo;
                Medicine = medicine;
                Dosage = dosage;
                DosageUnit = dosageUnit;
                MedicineCodeType = medicineCodeType;
                MedicineCode = medicineCode;
            }
        }

        /// <summary>
        /// 訪問診療の服薬情報(JAHIS FORMAT!)登録フォームの編集用有効期限条件クラスです
        /// </summary>
        [Serializable]
        public class JahisLiteEditAllocationConditionViewModel : ViewModelBase
        {
            /// <summary>
            /// All five condition properties read and write this one instance. Because it is
            /// readonly, an edit always changes this object and never swaps in a new one.
            /// </summary>
            private readonly JahisLiteCondition _condition = new JahisLiteCondition();

            /// <summary>
            /// 服用方法行Noを取得、設定します
            /// </summary>
            public long AllocationRowNo
            {
                // The row number is kept on the view model and not in _condition, so Set and
                // EqualsCondition both leave it untouched.
                get => _allocationRowNo;
                set
                {
                    if (_allocationRowNo == value)
                        return;

                    _allocationRowNo = value;
                    OnPropertyChanged(nameof(AllocationRowNo));
                }
            }
            private long _allocationRowNo;

            /// <summary>
            /// 有効期限有無を取得、設定します
            /// </summary>
            public bool IsAllocation
            {
                // The getter and setter delegate straight to _condition.ExpireAllocation, so the
                // view model holds no copy that could drift from the condition.
                get => _condition.ExpireAllocation;
                set
                {
                    if (_condition.ExpireAllocation == value)
                        return;

                    _condition.ExpireAllocation = value;
                    OnPropertyChanged(nameof(IsAllocation));
                }
            }
            /// <summary>
            /// 有効期限開始指定を取得、設定します
            /// </summary>
            public ExpireAllocationKindEnum FromKind
            {
                // This reads and writes through _condition.From. Changing the kind does not touch
                // FromDate, so a stored date survives a switch away from a date kind and back.
                get => _condition.From.ExpireAllocationKind;
                set
                {
                    if (_condition.From.ExpireAllocationKind == value)
                        return;

                    _condition.From.ExpireAllocationKind = value;
                    OnPropertyChanged(nameof(FromKind));
                }
            }
            /// <summary>
            /// 有効期限開始日を取得、設定します
            /// </summary>
            public DateTime FromDate
            {
                // This setter writes into _condition.From.ExpireDate. Only the FromDate notice is
                // raised, because no derived property depends on the start date.
                get => _condition.From.ExpireDate;
                set
                {
                    if (_condition.From.ExpireDate == value)
                        return;

                    _condition.From.ExpireDate = value;
                    OnPropertyChanged(nameof(FromDate));
                }
            }
            /// <summary>
            /// 有効期限終了指定を取得、設定します
            /// </summary>
            public ExpireAllocationKindEnum ToKind
            {
                get => _condition.To.ExpireAllocationKind;
                set
                {
                    // Changing ToKind affects what ToDateOrNull returns, but only ToKind is
                    // announced here. Bindings on ToDateOrNull refresh when ToDate or Set raises
                    // it.
                    if (_condition.To.ExpireAllocationKind == value)
                        return;

                    _condition.To.ExpireAllocationKind = value;
                    OnPropertyChanged(nameof(ToKind));
                }
            }
            /// <summary>
            /// 有効終了日を取得、設定します
            /// </summary>
            public DateTime ToDate
            {
                get => _condition.To.ExpireDate;
                set
                {
                    if (_condition.To.ExpireDate == value)
                        return;

                    // The date is stored even when ToKind is not a date kind. ToDateOrNull then
                    // hides it rather than the value being cleared.
                    _condition.To.ExpireDate = value;
                    OnPropertyChanged(nameof(ToDate));
                    // ToDateOrNull is derived from ToDate, so it is announced together with it.
                    OnPropertyChanged(nameof(ToDateOrNull));
                }
            }
            /// <summary>
            /// 指定日を持つ場合は有効終了日を、 そうでない場合は <c>null</c> を取得します。
            /// </summary>
            public DateTime? ToDateOrNull
            {
                get
                {
                    // For example, with ToKind Date and ToDate set to the first of a month, that
                    // date is returned. With any other kind, null is returned even though ToDate
                    // still holds a value.
                    if (ToKind != ExpireAllocationKindEnum.Date)
                        return null;

                    return ToDate;
                }
            }

            /// <summary>
            /// 現在のオブジェクトが指定された条件と等しいか否かを判定します
            /// </summary>
            /// <param name="m">判定対象の条件オブジェクト</param>
            /// <returns>
            /// 等しい場合は<c>true</c>
            /// </returns>
            public bool EqualsCondition(JahisLiteEditAllocationConditionViewModel m)
            {
                // A null argument compares as not equal instead of throwing.
                if (m == null)
                    return false;

                // AllocationRowNo is left out of the comparison. Two conditions from different
                // rows with the same flag, kinds and dates therefore count as equal, and dates
                // compare to the tick.
                return
                    IsAllocation == m.IsAllocation &&
                    FromKind == m.FromKind &&
                    FromDate == m.FromDate &&
                    ToKind == m.ToKind &&
                    ToDate == m.ToDate;
            }

            /// <summary>
            /// 既定値で<c>JahisLiteEditAllocationConditionViewModel</c>クラスのインスタンスを初期化します
            /// </summary>
            public JahisLiteEditAllocationConditionViewModel()
            {
                // The dates are set after the _condition field initializer has run, so they write
                // into that instance. A notice fires only if today differs from the condition's
                // initial dates.
                FromDate = DateTime.Today;
                ToDate = DateTime.Today;
            }

            /// <summary>
            /// <c>JahisLiteAllocation</c>モデルで<c>JahisLiteEditAllocationConditionViewModel</c>クラスのインスタンスを初期化します
            /// </summary>
            /// <param name="m">有効期限情報</param>
            public JahisLiteEditAllocationConditionViewModel(JahisLiteAllocation m)
            {
                // Each value is copied into the view model's own _condition, leaving m.Condition
                // unchanged. A null m or m.Condition throws NullReferenceException on the first
                // access.
                AllocationRowNo = m.RowNo;
                IsAllocation = m.Condition.ExpireAllocation;
                FromKind = m.Condition.From.ExpireAllocationKind;
                FromDate = m.Condition.From.ExpireDate;
                ToKind = m.Condition.To.ExpireAllocationKind;
                ToDate = m.Condition.To.ExpireDate;
            }
            /// <summary>
            /// <c>JahisLiteRpAllocataion</c>モデルで<c>JahisLiteEditAllocationConditionViewModel</c>クラスのインスタンスを初期化します
            /// </summary>
            /// <param name="m">有効期限情報</param>
            public JahisLiteEditAllocationConditionViewModel(JahisLiteRpAllocataion m)
            {
                // This follows the same copy order as the JahisLiteAllocation overload but reads
                // from a JahisLiteRpAllocataion. It does not chain to the default constructor, so
                // the dates come only from m.
                AllocationRowNo = m.RowNo;
                IsAllocation = m.Condition.ExpireAllocation;
                FromKind = m.Condition.From.ExpireAllocationKind;
                FromDate = m.Condition.From.ExpireDate;
                ToKind = m.Condition.To.ExpireAllocationKind;
                ToDate = m.Condition.To.ExpireDate;
            }

            /// <summary>
            /// 入力条件を適用します
            /// </summary>
            /// <param name="isAllocation">有効期限設定有無</param>
            /// <param name="fromKind">開始指定条件種別</param>
            /// <param name="toKind">終了指定条件種別</param>
            /// <param name="fromDate">開始日</param>
            /// <param name="quantity">服用数</param>
            public void Set(bool isAllocation, ExpireAllocationKindEnum fromKind, ExpireAllocationKindEnum toKind, DateTime fromDate, int quantity = 1)
            {
                // The argument order differs from this method's own: _condition.Set receives the
                // from kind, from date, to kind and then the end date. That end date is derived
                // from fromDate and quantity by JahisLiteAllocationHelper.CalcToDate rather than
                // passed in. AllocationRowNo is not touched.
                _condition.Set(isAllocation, fromKind, fromDate, toKind, JahisLiteAllocationHelper.CalcToDate(fromDate, quantity));
                // All six notices are raised unconditionally because _condition was changed
                // directly, bypassing the guarded setters. They fire even when the values ended up
                // unchanged.
                OnPropertyChanged(nameof(IsAllocation));
                OnPropertyChanged(nameof(FromKind));
                OnPropertyChanged(nameof(FromDate));
                OnPropertyChanged(nameof(ToKind));
                OnPropertyChanged(nameof(ToDate));
                OnPropertyChanged(nameof(ToDateOrNull));
            }

            /// <summary>
            /// 有効期限を取得します
            /// </summary>
            public string ConditionGridValue => AllocationDisplayHelper.ConditionGridValue(IsAllocation, FromKind, FromDate, ToKind, ToDate);
        }

        /// <summary>
        /// 訪問診療の服薬情報(JAHIS FORMAT!)登録フォームの履歴情報表示クラスです
        /// </summary>
        [Serializable]
        public class JahisLiteHistoriesViewModel : ViewModelBase
        {
            /// <summary>
            /// 現在のフォームに表示中の訪問診療の服薬情報(JAHIS FORMAT!)が参照する利用者情報を取得、設定します
            /// </summary>
            public long CalledResidentRowNo
            {
                get => _calledResidentRowNo;
                set
                {
                    // No equality guard is used here, so every assignment, including the same
                    // value, raises a notice.
                    _calledResidentRowNo = value;
                    OnPropertyChanged(nameof(CalledResidentRowNo));
                }
            }
            private long _calledResidentRowNo;

            /// <summary>
            /// 履歴情報リストを取得、設定します
            /// </summary>
            public IList<History> Histories
            {
                get => _histories;
                set
                {
                    // Replacing the list raises a notice. Mutating the existing list, as Clear
                    // does, does not.
                    _histories = value;
                    OnPropertyChanged(nameof(Histories));
                }
            }
            /// <summary>
            /// The list starts empty rather than null, so Clear can run on a new instance.
            /// </summary>
            IList<History> _histories = new List<History>();

            /// <summary>
            /// 値を初期化します
            /// </summary>
            public void Clear()
            {
                // Setting 0 goes through the setter and always raises CalledResidentRowNo, even
                // when the value was already 0.
                CalledResidentRowNo = 0;
                // The list is emptied in place, so no Histories notice fires. If Histories was
                // replaced with a read-only list, Clear throws here.
                Histories.Clear();
            }

            /// <summary>
            /// 通信API取得用の訪問診療の服薬情報(JAHIS FORMAT!)履歴モデルリストをアプリケーションで使用する画面に適用する履歴取得モデルへ変換します
            /// </summary>
            /// <param name="list">変換対象の訪問診療の服薬情報(JAHIS FORMAT!)履歴モデルリスト</param>
            /// <returns>変換後の履歴取得モデルリスト</returns>
            public static IList<History> Convert(IList<JahisLiteHistoriesRestItem> list)
            {
                // Each returned History shares the same Condition instance as the source item
                // rather than copying it. Every item, and its Condition, must be non-null. All
                // items are marked as LiteQrRead regardless of how they were registered.
                return list.Select(x => new History
                {
                    JahisInfoRowNo = x.JahisInfoRowNo,
                    JahisLiteAllocationRowNo = x.RowNo,
                    RegisterType = RegisterType.LiteQrRead,
                    RegisteredDateTime = x.RegisteredDateTime,
                    FromDate = GetExpireDateOrNull(x.Condition.From),
                    ToDate = GetExpireDateOrNull(x.Condition.To),
                    TodayState = x.TodayState,
                    Condition = x.Condition
                }).ToList();
            }
            /// <summary>
            /// Convert calls this for both the start and the end side. The argument itself is not
            /// null-checked, so a null side throws NullReferenceException.
            /// </summary>
            internal static DateTime? GetExpireDateOrNull(JahisLiteExpireAllocation a)
            {
                // A kind of Infinity means no limit on that side, so the stored date is ignored and
                // null is returned. Every other kind yields the stored date.
                if (a.ExpireAllocationKind == ExpireAllocationKindEnum.Infinity)
                    return null;

                return a.ExpireDate;
            }
        }

        /// <summary>
        /// 服薬情報登録フォームで使用する、服薬情報単位の過去履歴情報管理モデルです
        /// </summary>
        [Serializable]
        public class History : ViewModelBase
        {
            /// <summary>
            /// None of History's setters compare before assigning, so every assignment raises its
            /// notice, including repeats of the same value.
            /// </summary>
            bool _select;
            long _jahisInfoRowNo;
            long _jahisLiteAllocationRowNo;
            DateTime _registeredDateTime;
            DateTime? _fromDate;
            DateTime? _toDate;
            RegisterType _registerType;
            JahisLiteAllocationTodayState _todayState;

            /// <summary>
            /// 選択状態を取得、設定します
            /// </summary>
            public bool Select
            {
                get => _select;
                set
                {
                    // Select is a screen-only flag. Convert never sets it, so converted rows start
                    // unselected.
                    _select = value;
                    OnPropertyChanged(nameof(Select));
                }
            }
            /// <summary>
            /// JAHIS情報テーブルRow番号を取得、設定します
            /// </summary>
            public long JahisInfoRowNo
            {
                get => _jahisInfoRowNo;
                set
                {
                    _jahisInfoRowNo = value;
                    OnPropertyChanged(nameof(JahisInfoRowNo));
                }
            }
            /// <summary>
            /// 訪問診療の服薬情報(Lite)テーブルRow番号を取得、設定します
            /// </summary>
            public long JahisLiteAllocationRowNo
            {
                get => _jahisLiteAllocationRowNo;
                set
                {
                    _jahisLiteAllocationRowNo = value;
                    OnPropertyChanged(nameof(JahisLiteAllocationRowNo));
                }
            }
            /// <summary>
            /// 入力画面で登録が行われた日時を取得、設定します
            /// </summary>
            public DateTime RegisteredDateTime
            {
                get => _registeredDateTime;
                set
                {
                    _registeredDateTime = value;
                    OnPropertyChanged(nameof(RegisteredDateTime));
                }
            }
            /// <summary>
            /// 有効期限開始日を取得、設定します
            /// </summary>
            public DateTime? FromDate
            {
                get => _fromDate;
                set
                {
                    _fromDate = value;
                    OnPropertyChanged(nameof(FromDate));
                }
            }
            /// <summary>
            /// 有効期限終了日を取得、設定します
            /// </summary>
            public DateTime? ToDate
            {
                get => _toDate;
                set
                {
                    _toDate = value;
                    OnPropertyChanged(nameof(ToDate));
                }
            }
            /// <summary>
            /// 情報登録形式情報区分を取得、設定します
            /// </summary>
            public RegisterType RegisterType
            {
                get => _registerType;
                set
                {
                    // RegisterTypeForDisplay is computed from RegisterType through ToAlias, so
                    // both are announced whenever the type is assigned.
                    _registerType = value;
                    OnPropertyChanged(nameof(RegisterType));
                    OnPropertyChanged(nameof(RegisterTypeForDisplay));
                }
            }
            /// <summary>
            /// GUIへ表示する用の登録形情報区分表示文字列を取得します
            /// </summary>
            public string RegisterTypeForDisplay => RegisterType.ToAlias();
            /// <summary>
            /// 本日に限り有効であるか否かを取得、設定します
            /// </summary>
            public JahisLiteAllocationTodayState TodayState
            {
                get => _todayState;
                set
                {
                    // TodayStateForDisplay is derived through ToAlias, so it is announced
                    // alongside TodayState.
                    _todayState = value;
                    OnPropertyChanged(nameof(TodayState));
                    OnPropertyChanged(nameof(TodayStateForDisplay));
                }
            }
            /// <summary>
            /// 本日に限り有効であるか否かの表示文字列を取得します
            /// </summary>
            public string TodayStateForDisplay => TodayState.ToAlias();
            /// <summary>
            /// 有効期限を取得、設定します
            /// </summary>
            public JahisLiteCondition Condition { get; set; }
        }

        /// <summary>
        /// 訪問診療の服薬情報(JAHIS FORMAT!)登録フォームの利用者情報編集クラスです
        /// </summary>
        [Serializable]
        public class JahisLiteEditResidentViewModel : ViewModelBase
        {
            /// <summary>
            /// Resident fields all default to null. The parameterless constructor then replaces the
            /// strings with empty ones through the guarded setters.
            /// </summary>
            private long _rowNo;
            /// <summary>
            /// 利用者行Noを取得、設定します
            /// </summary>
            public long RowNo
            {
                get => _rowNo;
                set
                {
                    if (_rowNo == value)
                        return;

                    _rowNo = value;
                    OnPropertyChanged(nameof(RowNo));
                }
            }
            private string _residentLocalId;
            /// <summary>
            /// 利用者ローカルIdを取得、設定します
            /// </summary>
            public string ResidentLocalId
            {
                get => _residentLocalId;
                set
                {
                    if (_residentLocalId == value)
                        return;

                    _residentLocalId = value;
                    OnPropertyChanged(nameof(ResidentLocalId));
                }
            }
            private string _facilityName;
            /// <summary>
            /// 施設名を取得、設定します
            /// </summary>
            public string FacilityName
            {
                get => _facilityName;
                set
                {
                    if (_facilityName == value)
                        return;

                    _facilityName = value;
                    OnPropertyChanged(nameof(FacilityName));
                }
            }
            private string _fullName;
            /// <summary>
            /// 氏名を取得、設定します
            /// </summary>
            public string FullName
            {
                get => _fullName;
                set
                {
                    if (_fullName == value)
                        return;

                    _fullName = value;
                    OnPropertyChanged(nameof(FullName));
                }
            }
            private string _birthday;
            /// <summary>
            /// 生年月日を取得、設定します
            /// </summary>
            public string Birthday
            {
                get => _birthday;
                set
                {
                    if (_birthday == value)
                        return;

                    _birthday = value;
                    OnPropertyChanged(nameof(Birthday));
                }
            }
            private string _fullNamePhonetic;
            /// <summary>
            /// 氏名(フリガナ)を取得、設定します
            /// </summary>
            public string FullNamePhonetic
            {
                get => _fullNamePhonetic;
                set
                {
                    if (_fullNamePhonetic == value)
                        return;

                    _fullNamePhonetic = value;
                    OnPropertyChanged(nameof(FullNamePhonetic));
                }
            }
            private string _room;
            /// <summary>
            /// 部屋を取得、設定します
            /// </summary>
            public string Room
            {
                get => _room;
                set
                {
                    if (_room == value)
                        return;

                    _room = value;
                    OnPropertyChanged(nameof(Room));
                }
            }

            /// <summary>
            /// 既定値で利用者情報編集モデルを初期化します
            /// </summary>
            public JahisLiteEditResidentViewModel()
                : this(0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty)
            {
            }

            /// <summary>
            /// 指定した要素で利用者情報編集モデルを初期化します
            /// </summary>
            /// <param name="rowNo">利用者行No</param>
            /// <param name="residentLocalId">利用者ローカルId</param>
            /// <param name="facilityName">施設名</param>
            /// <param name="fullName">氏名</param>
            /// <param name="birthday">生年月日</param>
            /// <param name="fullNamePhonetic">氏名(フリガナ)</param>
            /// <param name="room">部屋</param>
            public JahisLiteEditResidentViewModel(
                long rowNo,
                string residentLocalId,
                string facilityName,
                string fullName,
                string birthday,
                string fullNamePhonetic,
                string room)
            {
                // Each value passes through a guarded setter. From the parameterless constructor,
                // rowNo 0 raises nothing, while each empty string differs from the null default
                // and raises a notice.
                RowNo = rowNo;
                ResidentLocalId = residentLocalId;
                FacilityName = facilityName;
                FullName = fullName;
                Birthday = birthday;
                FullNamePhonetic = fullNamePhonetic;
                Room = room;
            }

            /// <summary>
            /// 通信API取得用の利用者情報で利用者情報編集モデルを初期化します
            /// </summary>
            /// <param name="ri">利用者情報</param>
            public JahisLiteEditResidentViewModel(JahisResidentRestItem ri)
                : this(
                    ri.Row,
                    ri.LocalId,
                    string.Empty,
                    ri.LastName + "\u3000" + ri.FirstName,
                    ri.Birthday.HasValue ? ri.Birthday.Value.ToLongDateString() : string.Empty,
                    ri.LastNamePhonetic + "\u3000" + ri.FirstNamePhonetic,
                    ri.Room)
            {
            }
        }

        /// <summary>
        /// 画面遷移時の種別、編集種別、画面状態を参考に、訪問診療の服薬情報(JAHIS LITE)」の登録を行うために、
        /// 画面表示方式を決定するストラテジーの抽象クラスです
        /// </summary>
        public abstract class CallModeStrategy
        {
            /// <summary>
            /// 画面表示方式を取得します
            /// </summary>
            public abstract CallMode Mode { get; }
            /// <summary>
            /// 施設Idを取得します
            /// </summary>
            public Guid FacilityId { get; }
            /// <summary>
            /// ジェイヒス情報行Noを取得します
            /// </summary>
            public long JahisInfoRowNo { get; }
            /// <summary>
            /// 利用者情報テーブル行Noを取得します
            /// </summary>
            public long ResidentRowNo { get; }
            /// <summary>
            /// 新規入力モードに渡せられた引数情報で初期化します
            /// </summary>
            /// <param name="facilityId">施設Id</param>
            /// <param name="residentRowNo">利用者行No</param>
            /// <param name="jahisInfoRowNo">ジェイヒス行No</param>
            protected CallModeStrategy(Guid facilityId, long residentRowNo, long jahisInfoRowNo)
            {
                // The values are stored once and exposed read-only, so a strategy never changes
                // after construction. A new mode means a new strategy object.
                FacilityId = facilityId;
                JahisInfoRowNo = jahisInfoRowNo;
                ResidentRowNo = residentRowNo;
            }
        }
        /// <summary>
        /// 画面遷移時引数種別が、新規登録を示す場合の、画面表示方式を決定するストラテジーの実装クラスです
        /// </summary>
        public class RegisterCallModeStrategy : CallModeStrategy
        {
            /// <summary>
            /// 施設Idで初期化します
            /// </summary>
            /// <param name="facilityId">施設Id</param>
            public RegisterCallModeStrategy(Guid facilityId) : base(facilityId, 0, 0) { }
            /// <summary>
            /// 画面表示方式を取得します
            /// </summary>
            public override CallMode Mode => CallMode.Register;
        }
        /// <summary>
        /// 画面遷移時引数種別が、有効期限条件単体編集を示す場合の、画面表示方式を決定するストラテジーの実装クラスです
        /// </summary>
        public class EditCallModeStrategy : CallModeStrategy
        {
            /// <summary>
            /// 初期化します
            /// </summary>
            /// <param name="facilityId">施設Id</param>
            /// <param name="residentRowNo">利用者情報Row番号</param>
            /// <param name="jahisInfoRowNo">JAHIS情報Row番号</param>
            public EditCallModeStrategy(Guid facilityId, long residentRowNo, long jahisInfoRowNo) : base(facilityId, residentRowNo, jahisInfoRowNo) { }
            /// <summary>
            /// 画面表示方式を取得します
            /// </summary>
            public override CallMode Mode => CallMode.EditAllocationConditionOnly;
        }

        /// <summary>
        /// 訪問診療の服薬情報(JAHIS FORMAT!)登録画面の、現在の操作モードに合わせたラベルの文字列、背景色の変更を行う抽象クラスです
        /// </summary>
        public abstract class RegisterModeStrategy
        {
            /// <summary>
            /// 手入力モードか否かを取得します
            /// </summary>
            public abstract bool IsManualInput { get; }
            /// <summary>
            /// ラベルの背景色を取得します
            /// </summary>
            public abstract Color LabelBackColor { get; }
            /// <summary>
            /// ラベルに表示する文字列を取得します
            /// </summary>
            public abstract string DisplayString { get; }
            /// <summary>
            /// 始めて登録イベントが行われた場合の、訪問診療の服薬情報(JAHIS FORMAT!)に保存するレコードの登録形式情報区分
            /// </summary>
            public abstract RegisterType CurrentRegisterType { get; }
            /// <summary>
            /// 登録形式ラベルがクリックされた場合に、次に（切り替えて）遷移するモード
            /// </summary>
            public abstract RegisterType NextSwitchedMode { get; }
            /// <summary>
            /// 医薬品情報一覧の手入力を許容するか否かを取得します
            /// </summary>
            public abstract bool CanEditManualInput { get; }
            /// <summary>
            /// 訪問診療の服薬情報受信モデルの空インスタンスを取得必要がある場合に使用する
            /// </summary>
            /// <param name="residentRowNo">利用者情報テーブル行No</param>
            /// <param name="defaultAllocationParameter">初期有効期限設定</param>
            /// <returns>受信モデルの空オブジェクト</returns>
            public abstract JahisInfo CreateJahisInfoEmpty(long residentRowNo, DefaultAllocationParameter defaultAllocationParameter);
            /// <summary>
            /// QRによる読み取りを許容するか否か
            /// </summary>
            public abstract bool CanReadJahisQr { get; }

            /// <summary>
            /// 訪問診療の服薬情報(JAHIS FORMAT!)の編集状態を取得、設定します
            /// </summary>
            public ObjectEditState EditState { get; set; }

            /// <summary>
            /// 施設名のテキストボックスの背景色を取得します
            /// </summary>
            public Color FullNameTextBoxBackColor
            {
                get
                {
                    // For the QR strategy CanEditManualInput is always false, so this is always
                    // White. For manual input it is LightSkyBlue only while EditState.IsAdd() is
                    // true.
                    if (CanEditManualInput == false)
                        return Color.White;

                    return Color.LightSkyBlue;
                }
            }
            /// <summary>
            /// 調剤施設名のテキストボックスの背景色を取得します
            /// </summary>
            public Color DispenseFacilityNameTextBoxBackColor
            {
                get
                {
                    // This applies the same rule as FullNameTextBoxBackColor. Both colours follow
                    // CanEditManualInput alone and ignore which text box they are used for.
                    if (CanEditManualInput == false)
                        return Color.White;

                    return Color.LightSkyBlue;
                }
            }
        }

        /// <summary>
        /// QR読み取りモードの操作形式です
        /// </summary>
        public class QrReadModeStrategy : RegisterModeStrategy
        {
            /// <summary>
            /// 手入力モードか否かを取得します
            /// </summary>
            /// <remarks>
            /// QR読取モードの手入力判定制約
            /// </remarks>
            public override bool IsManualInput => false;
            /// <summary>
            /// QR読み取りモード指定状態時のラベルの背景色
            /// </summary>
            /// <remarks>
            /// QR読取モードのラベルの背景色
            /// </remarks>
            public override Color LabelBackColor => QrReadModeLabelBackColor;
            /// <summary>
            /// 服薬情報登録画面のQR読取モード指定状態時のラベルに表示する文字列を取得します
            /// </summary>
            public override string DisplayString => QrReadModeLabelText;
            /// <summary>
            /// 訪問診療の服薬情報(JAHIS FORMAT!)に保存する情報登録区分
            /// </summary>
            public override RegisterType CurrentRegisterType => RegisterType.LiteQrRead;
            /// <summary>
            /// 次に指定されるモード
            /// </summary>
            public override RegisterType NextSwitchedMode => RegisterType.LiteManual;
            /// <summary>
            /// 医薬品情報一覧の手入力を許容するか否か。※ QR読取モードは参照のみの許容なので常に偽となる
            /// </summary>
            public override bool CanEditManualInput => false;
            /// <summary>
            /// 訪問診療の服薬情報受信モデルの空インスタンスを取得必要がある場合に使用する
            /// </summary>
            /// <param name="residentRowNo">利用者情報テーブル行No</param>
            /// <param name="defaultAllocationParameter">初期有効期限設定</param>
            /// <returns>受信モデルの空オブジェクト</returns>
            public override JahisInfo CreateJahisInfoEmpty(long residentRowNo, DefaultAllocationParameter defaultAllocationParameter)
            {
                // The blank QR-mode record is marked ObjectEditState.Invalid and gets no dispense
                // rows. Its content is expected to come from a read QR code rather than from
                // typing.
                var i = new JahisInfo
                {
                    RegisterType = RegisterType.LiteQrRead,
                    ResidentRowNo = residentRowNo,
                    EditState = ObjectEditState.Invalid
                };
                // The resident row number is written both on the JahisInfo and on its
                // LiteAllocation, so the allocation carries the resident link on its own.
                i.LiteAllocation.ResidentRowNo = residentRowNo;
                // This applies the configured default condition with today as the start date and a
                // quantity of 0.
                defaultAllocationParameter.SetDefault(i.LiteAllocation.Condition, 0);
                return i;
            }
            /// <summary>
            /// QRによる読み取りを許容するか否か
            /// </summary>
            public override bool CanReadJahisQr => true;
        }
        /// <summary>
        /// 手入力モードの操作形式です
        /// </summary>
        public class ManualInputModeStrategy : RegisterModeStrategy
        {
            /// <summary>
            /// 手入力モードにおいて手入力状態に遷移させる制約
            /// </summary>
            public override bool IsManualInput => true;
            /// <summary>
            /// 手入力入力モード指定状態時のラベルの背景色
            /// </summary>
            public override Color LabelBackColor => ManualInputModeLabelBackColor;
            /// <summary>
            /// 服薬情報登録画面の手入力入力モード指定状態時のラベルに表示する文字列を取得します
            /// </summary>
            public override string DisplayString => ManualInputModeLabelText;
            /// <summary>
            /// 訪問診療の服薬情報(JAHIS FORMAT!)に保存する情報登録区分
            /// </summary>
            public override RegisterType CurrentRegisterType => RegisterType.LiteManual;
            /// <summary>
            /// 次に指定されるモード
            /// </summary>
            public override RegisterType NextSwitchedMode => RegisterType.LiteQrRead;
            /// <summary>
            /// 利用者操作により各項目に手入力を許容するか否か
            /// </summary>
            public override bool CanEditManualInput => EditState.IsAdd();

            /// <summary>
            /// 訪問診療の服薬情報受信モデルの空インスタンスを取得必要がある場合に使用する
            /// </summary>
            /// <param name="residentRowNo">利用者情報テーブル行No</param>
            /// <param name="defaultAllocationParameter">初期有効期限設定パラメータ</param>
            /// <returns>受信モデルの空オブジェクト</returns>
            public override JahisInfo CreateJahisInfoEmpty(long residentRowNo, DefaultAllocationParameter defaultAllocationParameter)
            {
                // Unlike the QR strategy, the record starts as ObjectEditState.Add. This also
                // makes CanEditManualInput true once that state reaches the strategy's EditState.
                var i = new JahisInfo
                {
                    RegisterType = RegisterType.LiteManual,
                    ResidentRowNo = residentRowNo,
                    EditState = ObjectEditState.Add
                };
                i.LiteAllocation.ResidentRowNo = residentRowNo;
                defaultAllocationParameter.SetDefault(i.LiteAllocation.Condition, 0);
                // One dispense dated today is created and linked to i through the constructor
                // argument. The next line also adds it to i.JahisDispense, so the blank form shows
                // one row to fill in.
                var jahisDispense = new JahisDispense(i)
                {
                    DispenseDate = DateTime.Today
                };
                i.JahisDispense.Add(jahisDispense);
                // The fully qualified name picks the JahisDoctorsPrescription type from
                // Prescribe.Jahis.Models. It is linked to the dispense through the constructor
                // argument.
                var jahisDoctorsPrescription = new Prescribe.Jahis.Models.JahisDoctorsPrescription(jahisDispense);
                // The result is a chain of one JahisInfo, one dispense and one prescription, ready
                // for manual entry.
                jahisDispense.JahisDoctorsPrescription.Add(jahisDoctorsPrescription);
                return i;
            }
            /// <summary>
            /// QRによる読み取りを許容するか否か
            /// </summary>
            public override bool CanReadJahisQr => false;
        }

        /// <summary>
        /// 初期有効期限を設定するクラスです
        /// <para>
        /// パラメータクラスから情報の取得、一時保存を行うクラスです
        /// </para>
        /// </summary>
        public class DefaultAllocationParameter
        {
            /// <summary>
            /// 設定パラメータ
            /// </summary>
            Common.Parameters.JahisLiteParameter _settingParameter;

            /// <summary>
            /// 有効期限設定有無を取得します
            /// </summary>
            public bool IsAllocation => _settingParameter.InitialIsAllocation;

            /// <summary>
            /// 有効期限開始指定を取得します
            /// </summary>
            public ExpireAllocationKindEnum FromAllocationKind => (ExpireAllocationKindEnum)_settingParameter.InitialFromKind;

            /// <summary>
            /// 有効期限終了指定を取得します
            /// </summary>
            public ExpireAllocationKindEnum ToAllocationKind => (ExpireAllocationKindEnum)_settingParameter.InitialToKind;

            /// <summary>
            /// パラメーターを指定して<c>DefaultAllocationParameter</c>クラスのインスタンスを初期化します
            /// </summary>
            /// <param name="settingParameter">JAHIS LITE情報設定</param>
            public DefaultAllocationParameter(Common.Parameters.JahisLiteParameter settingParameter)
            {
                // A null setting is replaced with a default-constructed JahisLiteParameter, so the
                // three getters never dereference null.
                _settingParameter = settingParameter ?? new Common.Parameters.JahisLiteParameter();
            }
            /// <summary>
            /// 初期条件を適用します
            /// </summary>
            /// <param name="condition">条件を適用する有効期限条件</param>
            /// <param name="maxQuantity">服用数</param>
            public void SetDefault(JahisLiteCondition condition, int maxQuantity)
            {
                // The start date is always today at midnight, local time. The settings supply only
                // the flag and the two kinds.
                var fromDate = CalcFromDate();
                // This passes the same five values as the view-model overload, in the same order,
                // but targets a plain JahisLiteCondition.
                condition.Set(IsAllocation, FromAllocationKind, ToAllocationKind, fromDate, maxQuantity);
            }

            /// <summary>
            /// 初期条件を適用します
            /// </summary>
            /// <param name="condition">条件を適用する有効期限条件</param>
            /// <param name="maxQuantity">服用数</param>
            public void SetDefault(JahisLiteEditAllocationConditionViewModel condition, int maxQuantity)
            {
                // Here the target is the editing view model. Its Set derives the end date from
                // fromDate and maxQuantity through CalcToDate and raises all six change notices.
                var fromDate = CalcFromDate();
                condition.Set(IsAllocation, FromAllocationKind, ToAllocationKind, fromDate, maxQuantity);
            }
            /// <summary>
            /// 条件の開始日を計算して返します
            /// </summary>
            /// <returns>開始日の値</returns>
            DateTime CalcFromDate() => System.DateTime.Today;

            /// <summary>
            /// 引数情報に合わせて初期条件を上書きする
            /// </summary>
            /// <param name="settingParameter">JAHIS LITE情報設定</param>
            public void SetParameter(Common.Parameters.JahisLiteParameter settingParameter)
            {
                // Replacing the setting affects only later SetDefault calls. Conditions already
                // set keep their values, and null again falls back to a default-constructed
                // parameter.
                _settingParameter = settingParameter ?? new Common.Parameters.JahisLiteParameter();
            }
        }

        /// <summary>
        /// <c>JahisLiteRegisterForm</c>フォームのVMです
        /// </summary>
        public partial class JahisLiteRegisterViewModel : ViewModelBase
        {
            /// <summary>
            /// ジェイヒス型の訪問診療の服薬情報受信電文リストを取得、設定します
            /// </summary>
            public PrescribeCommon.Jahis.Models.JahisInfo CurrentJahisInfo
            {
                get => _currentJahisInfo;
                set
                {
                    // The setter has no equality guard, so assigning the same object still raises
                    // both notices.
                    _currentJahisInfo = value;
                    OnPropertyChanged(nameof(CurrentJahisInfo));
                    // JahisInfoRowNo is also announced, so bindings on it re-read whenever the
                    // info object is replaced.
                    OnPropertyChanged(nameof(JahisInfoRowNo));
                }
            }
            PrescribeCommon.Jahis.Models.JahisInfo _currentJahisInfo;

            /// <summary>
            /// ログ出力クラスを取得、設定します
            /// </summary>
            public Velnelin.Common.Tools.LogOutput Log { get; set; }

            /// <summary>
            /// VCを取得、設定します
            /// </summary>
            public IJahisLiteRegisterView View { get; set; }

            /// <summary>
            /// リポジトリ（通信カスタムAPI画面層）を取得、設定します
            /// </summary>
            public WebService.Rest.Repository.IJahisLiteRepository Repository { get; set; }

            bool _isOldDeallocate;

            /// <summary>
            /// 訪問診療の服薬情報(JAHIS FORMAT!)登録画面を新規登録モードに切り替えます
            /// </summary>
            public void SetRegisteredCallMode(Guid facilityId)
            {
                // This replaces the strategy that CurrentFacilityId reads. Register mode records 0
                // for both the resident row number and the JAHIS info row number.
                _callModeStrategy = new RegisterCallModeStrategy(facilityId);
            }
            /// <summary>
            /// 指定の行を持つ訪問診療の服薬情報(JAHIS FORMAT!)画面を編集用モードに切り替えます
            /// </summary>
            public void SetEditCallMode(Guid facilityId, long residentRowNo, long jahisInfoRowNo)
            {
                // This replaces the call-mode strategy with one for editing only the allocation
                // condition of the given JAHIS row. CurrentFacilityId then reports this
                // facilityId.
                _callModeStrategy = new EditCallModeStrategy(facilityId, residentRowNo, jahisInfoRowNo);
            }

            /// <summary>
            /// 現在のフォームで参照する施設Idを取得します
            /// </summary>
            /// <returns>施設Id</returns>
            public Guid CurrentFacilityId => _callModeStrategy.FacilityId;
        }
    }
}
