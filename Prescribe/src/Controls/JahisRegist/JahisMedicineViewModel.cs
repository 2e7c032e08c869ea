/*
 * Holds one medicine row of a JAHIS Rp for the registration screen, tied to its parent
 * JahisRpViewModel. Editability and edit state are not stored on the row. They are read on each
 * access from the parent Rp and, through it, from the edit view model, so a change to the Rp's
 * dates, quantity or state shows at once. The nested Converter builds rows from JahisMedicine
 * models and gives each row the same parent view model.
 */
using System;
using System.Collections.Generic;
using Prescribe.Controls.JahisRegist;
using PrescribeCommon;
using PrescribeCommon.Jahis;
using PrescribeCommon.Jahis.Models;

namespace Prescribe.Controls.JahisRegist
{
    [Serializable]
    public class JahisMedicineViewModel
    {
        public JahisRpViewModel RpViewModel { get; set; }
        public Guid Guid;
        public long RowNo { get; set; }
        public int SecuenceNo { get; set; }
        public string Medicine { get; set; }
        public decimal Dosage { get; set; }
        public string DosageUnit { get; set; }
        public JahisMedicineCodeType MedicineCodeType { get; set; }
        public string MedicineCode { get; set; }

        /// <summary>
        /// Falls back to Invalid when RpViewModel or its edit view model is null, so this property
        /// never throws on a missing parent.
        /// </summary>
        public ObjectEditState EditState
            => RpViewModel?.ObjectEditState ?? ObjectEditState.Invalid;

        /// <summary>
        /// 詳細項目編集可能かどうか
        /// </summary>
        public bool CanEditDetail
        {
            // Checks run in order and return false at the first failure: the register type must be
            // manual, the edit state must be add or existing, and then the planned date must not
            // be past.
            get
            {
                // e薬剤手帳から取得した場合は編集不可能
                if (!RpViewModel.JahisEditViewModel.RegisterType.IsJManual())
                {
                    return false;
                }

                if (!EditState.IsAdd() && !EditState.IsExist())
                {
                    return false;
                }

                // Potion condition types skip the date check entirely. For other types, the last
                // planned date is computed from the Rp's condition type, FromDate,
                // DispensingQuantity and IntervalDay. The row stays editable only while that date
                // is today or later, so a row whose computed last date was yesterday is locked.
                try
                {
                    // 予定日算出
                    return RpViewModel.ConditioType.IsPotion() || PlanDateHelperFacade.CalcLastToPlanDate(RpViewModel.ConditioType,RpViewModel.FromDate, RpViewModel.DispensingQuantity, RpViewModel.IntervalDay) >= DateTime.Today;
                }
                catch (ArgumentException)
                {
                    // An ArgumentException from the date calculation makes the row read-only
                    // instead of propagating to the caller that reads the property.
                    return false;
                }
            }
        }

        public JahisMedicineViewModel(
            Guid guid,
            long rowNo,
            JahisRpViewModel rpViewModel,
            int sequenceNo,
            string medicine,
            decimal dosage,
            string dosageUnit,
            JahisMedicineCodeType medicineCodeType,
            string medicineCode)
        {
            Guid = guid;
            RowNo = rowNo;
            // The row shares its parent Rp, so CanEditDetail and EditState read the Rp's current
            // FromDate, DispensingQuantity, IntervalDay, ConditioType and edit state.
            RpViewModel = rpViewModel;
            SecuenceNo = sequenceNo;
            Medicine = medicine;
            Dosage = dosage;
            DosageUnit = dosageUnit;
            MedicineCodeType = medicineCodeType;
            MedicineCode = medicineCode;
        }
        
        public class Converter
        {
            /// <summary>
            /// The private constructor leaves Converter as a holder of static methods only.
            /// </summary>
            private Converter() { }

            /// <summary>
            /// JahisRp型からViewModel経由で型変換する
            /// </summary>
            public static IList<JahisMedicineViewModel> FromJahisRp(
                JahisRpViewModel rpVm,
                JahisRp rp)
            {
                var medicineList = new List<JahisMedicineViewModel>();
                // rp.JahisMedicine is passed through as is, so a null list would make the foreach
                // in FromJahisMedicine throw.
                medicineList.AddRange(FromJahisMedicine(rpVm, rp.JahisMedicine));
                return medicineList;
            }

            /// <summary>
            /// モデルからViewModel経由で型変換する
            /// </summary>
            public static IList<JahisMedicineViewModel> FromJahisMedicine(
                JahisRpViewModel rpVm,
                IEnumerable<JahisMedicine> jm)
            {
                var vmList = new List<JahisMedicineViewModel>();
                // Rows keep the models' order, Guid and RowNo, and they all share rpVm as their
                // parent. An empty sequence gives an empty list.
                foreach (var medicine in jm)
                {
                    var viewModel = new JahisMedicineViewModel(
                        medicine.Guid,
                        medicine.RowNo,
                        rpVm,
                        medicine.SequenceNo,
                        medicine.Medicine,
                        medicine.Dosage,
                        medicine.DosageUnit,
                        medicine.MedicineCodeType,
                        medicine.MedicineCode);

                    vmList.Add(viewModel);
                }

                return vmList;
            }
        }

    }
}
