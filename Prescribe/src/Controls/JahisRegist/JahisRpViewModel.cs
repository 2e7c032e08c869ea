/*
 * Represents one JAHIS Rp row on the registration screen, with its dispensing, taking-period and
 * facility data and its child medicine rows, and it answers which fields the user may change. The
 * Can* properties combine the shared JahisEditViewModel's register type, edit state and
 * dosing-time kind with this row's Valid flag, dates and TakingPeriodRowNo. They are recomputed on
 * each read. The nested Converter turns JahisRp models into view models: it copies the stored
 * values, picks FromDate from the registration or from a computed default, and then builds the
 * medicine rows, which point back to the new Rp view model.
 */
using System;
using System.Collections.Generic;
using Prescribe.Config;
using JetBrains.Annotations;
using Velnelin.Fukuyakkun.DataModels;
using PrescribeCommon;
using PrescribeCommon.Jahis;
using PrescribeCommon.Jahis.Models;


namespace Prescribe.Controls.JahisRegist
{
    [Serializable]
    public class JahisRpViewModel
    {
        [NotNull]
        public JahisEditViewModel JahisEditViewModel { get; set; }
        /// <summary>
        /// Initialised to a fresh Guid so that a row made only through the constructor has its own
        /// identity; Converter overwrites it with the model's Guid.
        /// </summary>
        public Guid Guid = Guid.NewGuid();
        public long RowNo { get; set; }
        public long TakingPeriodRowNo { get; set; }
        public DateTime DispenseDate { get; set; }
        public string DispenseFacility { get; set; } = String.Empty;
        public long DispenseRowNo{ get; set; }
        public Guid DispenseGuid { get; set; }
        public long JahisDoctorPrescriptionRowNo { get; set; }
        public Guid PrescriptionGuid { get; set; }
        public int RpNo { get; set; }
        public string Usage { get; set; } = String.Empty;
        public int DispensingQuantity { get; set; }
        public int ApplicationRegistrationDays { get; set; }
        public string DispensingUnit { get; set; } = String.Empty;
        public JahisDosageFormType DosageFormCode { get; set; }
        public JahisUsageType UsageCodeType { get; set; }
        public string UsageCode { get; set; } = String.Empty;
        public bool Valid { get; set; }
        public RegistrationStateOfTakingPeriod OtherRegistrationState { get; set; }
        
        // DispenseDBに入力に使うデータ
        public string PrescriptionFacility { get; set; } = String.Empty;
        
        /// <summary>
        /// Null-safe fallback to Invalid. The CanEdit properties below still dereference
        /// JahisEditViewModel directly, so they need it set.
        /// </summary>
        public ObjectEditState ObjectEditState 
            => JahisEditViewModel?.EditState ?? ObjectEditState.Invalid;


        /// <summary>
        /// A valid row can always be switched off. An invalid row can be made valid only when the
        /// edit state validates and the dispense date is no more than 7 days before today. On the
        /// 10th, for example, a row dispensed on the 3rd passes and one dispensed on the 2nd does
        /// not.
        /// </summary>
        public bool CanValidRp
        {
            get
            {
                // 有効ステータスは無効にできる
                if (Valid) { return true; }

                // A missing edit view model returns false here, before the edit state is
                // consulted.
                if (JahisEditViewModel == null)
                {
                    return false;
                }

                // 編集対象は[追加]の行のみ有効状態を変更できる
                if (ObjectEditState.Validate())
                {
                    return (System.DateTime.Today.AddDays(-7) <= this.DispenseDate);
                }

                return false;
            }
        }

        /// <summary>
        /// An invalid row always passes. A valid row can be invalidated when the dosing time is set
        /// by interval, and otherwise only while FromDate is today or later. Unlike CanValidRp,
        /// this property reads JahisEditViewModel without a null check, so a valid row needs it
        /// set.
        /// </summary>
        public bool CanInvalidRp
        {
            get
            {
                if (!Valid)
                {
                    return true;
                }

                if (JahisEditViewModel.DosingTimeKindType.IsIntervalSet())
                {
                    return true;
                }

                return FromDate >= DateTime.Today;
            }
        }

        // 用法以外の編集可能
        public bool CanEditDetail
        {
            get
            {
                // Requires manual registration, a newly added object and a valid row; existing
                // objects are excluded here but are allowed for days.
                return JahisEditViewModel.RegisterType.IsJManual()
                       && ObjectEditState.IsAdd()
                       && Valid;
            }
        }

        // 調剤数量の編集可能
        public bool CanEditDispenseQuantity
        {
            get
            { 
                // Uses the same condition as CanEditDetail, kept as its own property;
                // CanEditDispenseUnit follows it.
                return JahisEditViewModel.RegisterType.IsJManual()
                       && ObjectEditState.IsAdd()
                       && Valid;
            }
        }

        // 調剤単位の編集可能
        public bool CanEditDispenseUnit
        {
            get { return this.CanEditDispenseQuantity; }
        }
        
        // 処方日数の編集可能
        public bool CanEditApplicationRegistrationDays
        {
            get
            {
                // Unlike the detail checks, any register type that validates is enough, and
                // existing objects as well as added ones may edit the days, but still only on a
                // valid row.
                if (JahisEditViewModel.RegisterType.Validate() &&
                    (ObjectEditState.IsAdd() || ObjectEditState.IsExist()))
                {
                    return Valid;
                }
                return false;
            }
        }

        // 服用期間の編集可能
        public bool CanEditTakePeriod
        {
            // A nonzero TakingPeriodRowNo, which Converter copies from TakingPeriod.RowNo, locks
            // the taking period even on a valid row.
            get { return JahisEditViewModel.RegisterType.Validate() && Valid && TakingPeriodRowNo == 0; }
        }
        
        /// <summary>
        /// 適用開始年月日の入力初期値を返す
        /// </summary>
        public DateTime GetDefaultFromDate()
        {
            // The default comes from the shared edit view model's PlanDate, not from this row's
            // dispense date.
            return this.JahisEditViewModel.PlanDate;
        }

        public DateTime FromDate { get; set; }

        public int IntervalDay { get; set; }

        public PlanDateConditionType ConditioType { get; set; }
        public UsageStringAutoMapped AutoMappedEx { get; set; } = UsageStringAutoMapped.Empty;
        /// <summary>
        /// Starts empty so that a row made directly by the constructor can be enumerated; Converter
        /// replaces the list.
        /// </summary>
        public IList<JahisMedicineViewModel> MedicineViewModels { get; set; } = new List<JahisMedicineViewModel>();

        public JahisRpViewModel(
            bool valid,
            JahisEditViewModel jahisEditViewModel)
        {
            // Only the parent and Valid are set here. Every other member keeps its default until
            // Converter or the caller fills it.
            JahisEditViewModel = jahisEditViewModel;
            Valid = valid;
        }
        
        public class Converter
        {
            private Converter() { }

            /// <summary>
            /// JahisRp型からViewModel型に変換する静的メソッド
            /// </summary>
            public static IList<JahisRpViewModel> Convert(
                IEnumerable<JahisRp> rp,
                JahisEditViewModel jahisEditViewModel,
                IEnumerable<string> allocationOfJamiRelationOriginCodes)
            {
                var vmList = new List<JahisRpViewModel>();
                // Each JahisRp yields one view model, in input order, and an empty sequence gives
                // an empty list. TakingPeriod and JahisDoctorsPrescription, together with its
                // JahisDispense, are dereferenced without checks, so the models must have them
                // loaded.
                foreach (var r in rp)
                {
                    var viewModel = new JahisRpViewModel(r.Valid, jahisEditViewModel);
                    viewModel.RowNo = r.RowNo;
                    viewModel.TakingPeriodRowNo = r.TakingPeriod.RowNo;
                    viewModel.JahisDoctorPrescriptionRowNo = r.JahisDoctorsPrescription.RowNo;
                    viewModel.Guid = r.Guid;
                    viewModel.RpNo = r.RpNo;
                    viewModel.Usage = r.Usage;
                    viewModel.DispensingQuantity = r.DispensingQuantity;
                    viewModel.ApplicationRegistrationDays = r.TakingPeriod.ApplicationRegistrationDays;
                    viewModel.DispensingUnit = r.DispensingUnit;
                    viewModel.DosageFormCode = r.DosageFormCode;
                    viewModel.UsageCodeType = r.UsageCodeType;
                    viewModel.UsageCode = r.UsageCode;
                    viewModel.IntervalDay = r.TakingPeriod.Interval;
                    viewModel.ConditioType = r.TakingPeriod.IntervalOfType;

                    // Valid was already passed to the constructor, so this branch and the Can*
                    // rules read the same flag.
                    if (r.Valid)
                    {
                        // 登録済みの場合、登録情報から設定
                        viewModel.FromDate = r.TakingPeriod.SettingFromDate;
                    }
                    else
                    {
                        // An unregistered row gets a default FromDate chosen by the edit session's
                        // dosing-time kind: TimeSet combines PlanDate with the dispense date,
                        // while IntervalSet uses the dispense date alone.
                        switch (jahisEditViewModel.DosingTimeKindType)
                        {
                            case DosingTimeSettingKind.TimeSet:
                                // 服用時間が設定されていない場合、予定日から初期値を算出する
                                viewModel.FromDate = PlanDateHelper.CalcDefaultFromDateWithTimeSet(jahisEditViewModel.PlanDate, r.JahisDoctorsPrescription.JahisDispense.DispenseDate);
                                break;
                            case DosingTimeSettingKind.IntervalSet:
                                // 服用時間間隔が設定されている場合、日付取得した日付をそのまま設定する
                                viewModel.FromDate = PlanDateHelper.CalcDefaultFromDateWithIntervalSet(r.JahisDoctorsPrescription.JahisDispense.DispenseDate);
                                break;
                            default:
                                // Any other kind is passed to this JahisHelper method, and
                                // FromDate is not set on this path.
                                JahisHelper.ThrowExceptionWithInvalidDosingTimeKind();
                                break;
                        }
                    }

                    viewModel.PrescriptionFacility = r.JahisDoctorsPrescription.JahisDispense.PrescribeFacility;
                    viewModel.DispenseDate = r.JahisDoctorsPrescription.JahisDispense.DispenseDate;
                    viewModel.DispenseFacility = r.JahisDoctorsPrescription.JahisDispense.DispenseFacility;
                    viewModel.DispenseRowNo = r.JahisDoctorsPrescription.JahisDispense.RowNo;
                    viewModel.DispenseGuid = r.JahisDoctorsPrescription.JahisDispense.Guid;
                    viewModel.PrescriptionGuid = r.JahisDoctorsPrescription.Guid;
                    // The medicine rows are built after the Rp fields are filled and are given
                    // this new view model, so each row's CanEditDetail reads this Rp's FromDate,
                    // quantity and interval.
                    viewModel.MedicineViewModels = JahisMedicineViewModel.Converter.FromJahisRp(viewModel, r);

                    // 用法の自動マップ
                    viewModel.AutoMappedEx = r.AutoMappedEx;
                    viewModel.OtherRegistrationState = r.RegistrationStateOfTakingPeriod;

                    vmList.Add(viewModel);
                }
                return vmList;
            }
        }
    }
}
