/*
 * Restores parent back-references throughout a JahisInfo tree. Parent links such as
 * JahisAdvertisementInformation.JahisDispense are marked JsonIgnore, so a tree built from JSON
 * lacks them until this runs. The walk goes down four levels: JahisInfo's five child collections,
 * then each JahisDispense's collections, then each prescription's JahisRp, then each Rp's
 * medicines and their precautions and supplements. Where a parent setter works like
 * JahisAdvertisementInformation's, assigning the parent also copies the parent's RowNo into the
 * child's foreign-key property.
 */
using PrescribeCommon.Jahis.Models;

namespace PrescribeCommon.Jahis
{
    public class JahisConverter
    {
        /// <summary>
        /// JahisInfo配下のオブジェクトに親オブジェクト参照をマッピングする
        /// </summary>
        /// <param name="jahisInfo"></param>
        public static void MapToObjectReferences(JahisInfo jahisInfo)
        {
            // Only a null root is tolerated; every child collection is enumerated directly, so a
            // null collection anywhere below throws NullReferenceException.
            if (jahisInfo == null) { return; }
            foreach (var item in jahisInfo.JahisFamilyPharmacist)
            {
                item.JahisInfo = jahisInfo;
            }
            foreach (var item in jahisInfo.JahisMemo)
            {
                item.JahisInfo = jahisInfo;
            }
            foreach (var item in jahisInfo.JahisOtcMedicine)
            {
                item.JahisInfo = jahisInfo;
            }
            foreach (var item in jahisInfo.JahisPatientSpecialReport)
            {
                item.JahisInfo = jahisInfo;
            }
            foreach (var item in jahisInfo.JahisDispense)
            {
                // Each dispense is linked to the root before its own children are linked to it, so
                // every level points at an already-connected parent.
                item.JahisInfo = jahisInfo;
                foreach (var item2 in item.JahisAdvertisementInformation)
                {
                    item2.JahisDispense = item;
                }
                foreach (var item2 in item.JahisDoctorsPrescription)
                {
                    item2.JahisDispense = item;
                }
                foreach (var item2 in item.JahisEntryInfo)
                {
                    item2.JahisDispense = item;
                }
                foreach (var item2 in item.JahisPrecautions)
                {
                    item2.JahisDispense = item;
                }
                foreach (var item2 in item.JahisRemarks)
                {
                    item2.JahisDispense = item;
                }
                // Descends through each prescription into its Rp entries, and each Rp into its
                // medicines, so that the deeper parent links are set as well.
                foreach (var item2 in item.JahisDoctorsPrescription)
                {
                    item2.JahisDispense = item;
                    foreach (var item3 in item2.JahisRp)
                    {
                        item3.JahisDoctorsPrescription = item2;
                        foreach (var item4 in item3.JahisDosageSupplementary)
                        {
                            item4.JahisRp = item3;
                        }
                        foreach (var item4 in item3.JahisPrescriptionPrecautions)
                        {
                            item4.JahisRp = item3;
                        }
                        foreach (var item4 in item3.JahisMedicine)
                        {
                            // Each medicine gets its Rp before its precaution and supplement
                            // children are pointed back at the medicine.
                            item4.JahisRp = item3;
                            foreach (var item5 in item4.JahisMedicinePrecautions)
                            {
                                item5.JahisMedicine = item4;
                            }
                            foreach (var item5 in item4.JahisMedicineSupplementary)
                            {
                                item5.JahisMedicine = item4;
                            }
                        }
                    }
                }
            }
        }
    }
}
