// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// The data of the JAHIS lite routes: the drug list of the data mart (お薬辞典), loaded from seed.json,
// and the JAHIS prescriptions the register screen saves (none at start).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using PrescribeCommon.Jahis;
using PrescribeCommon.Jahis.Models;

namespace BffServer
{
    internal sealed partial class Store
    {
        /// <summary>The drugs the dictionary searches and describes.</summary>
        public List<DataMartDrug> DataMartDrugs { get; set; } = new List<DataMartDrug>();

        /// <summary>The saved JAHIS prescriptions of every facility; a removed one keeps EditState Remove.</summary>
        [JsonIgnore]
        public List<JahisInfo> JahisBooks { get; } = new List<JahisInfo>();

        /// <summary>The saved prescriptions of the residents of the facility.</summary>
        public IEnumerable<JahisInfo> JahisBooksOf(Guid facilityId)
        {
            return JahisBooks.Where(b => Residents.Any(r => r.RowNo == b.ResidentRowNo && r.FacilityId == facilityId));
        }

        /// <summary>The drug whose code of the given kind is the code; null when there is none.</summary>
        public DataMartDrug FindDrug(JahisMedicineCodeType codeType, string code)
        {
            return DataMartDrugs.FirstOrDefault(d =>
                codeType == JahisMedicineCodeType.Receipt ? d.ReceiptCode == code
                : codeType == JahisMedicineCodeType.Yj || codeType == JahisMedicineCodeType.Kosei ? d.YjCode == code
                : false);
        }

        /// <summary>
        /// Gives a new record and every part under it its row numbers, each the next after the highest
        /// stored one of its kind, and stores it as existing.
        /// </summary>
        public void AddJahisBook(JahisInfo info)
        {
            long Next(IEnumerable<long> used) => used.DefaultIfEmpty(0).Max() + 1;
            var rps = JahisBooks.SelectMany(b => b.JahisDispense).SelectMany(d => d.JahisDoctorsPrescription).SelectMany(p => p.JahisRp).ToList();
            var dispenseNo = Next(JahisBooks.SelectMany(b => b.JahisDispense).Select(d => d.RowNo));
            var prescriptionNo = Next(JahisBooks.SelectMany(b => b.JahisDispense).SelectMany(d => d.JahisDoctorsPrescription).Select(p => p.RowNo));
            var rpNo = Next(rps.Select(rp => rp.RowNo));
            var rpAllocationNo = Next(rps.Select(rp => rp.JahisLiteAllocation.RowNo));
            var medicineNo = Next(rps.SelectMany(rp => rp.JahisMedicine).Select(m => m.RowNo));

            info.RowNo = Next(JahisBooks.Select(b => b.RowNo));
            info.LiteAllocation.RowNo = Next(JahisBooks.Select(b => b.LiteAllocation.RowNo));
            info.LiteAllocation.JahisInfoRowNo = info.RowNo;
            info.LiteAllocation.ResidentRowNo = info.ResidentRowNo;
            foreach (var dispense in info.JahisDispense)
            {
                dispense.RowNo = dispenseNo++;
                foreach (var prescription in dispense.JahisDoctorsPrescription)
                {
                    prescription.RowNo = prescriptionNo++;
                    foreach (var rp in prescription.JahisRp)
                    {
                        rp.RowNo = rpNo++;
                        rp.JahisLiteAllocation.RowNo = rpAllocationNo++;
                        rp.JahisLiteAllocation.JahisRpRowNo = rp.RowNo;
                        rp.JahisLiteAllocation.JahisLiteAllocationRowNo = info.LiteAllocation.RowNo;
                        foreach (var medicine in rp.JahisMedicine)
                        {
                            medicine.RowNo = medicineNo++;
                        }
                    }
                }
            }
            // Setting the parents again copies the new row numbers into the children.
            JahisConverter.MapToObjectReferences(info);
            info.EditState = ObjectEditState.Exist;
            JahisBooks.Add(info);
        }
    }

    /// <summary>A drug of the data mart.</summary>
    internal sealed class DataMartDrug
    {
        public string YjCode { get; set; }

        /// <summary>The receipt (レセプト電算) code.</summary>
        public string ReceiptCode { get; set; }

        /// <summary>The code printed on the tablet (識別コード).</summary>
        public string IdentifyingCode { get; set; }

        public string DrugName { get; set; }

        public string CommonName { get; set; }

        public string Maker { get; set; }

        public string SimpleEffects { get; set; }

        public string Effects { get; set; }

        public string EffectsExplanation { get; set; }

        public string AdverseReaction { get; set; }

        public string Attention { get; set; }

        public bool IsGeneric { get; set; }

        /// <summary>The code a brand drug and its generics share.</summary>
        public string GenericCode { get; set; }

        public string SameDrugCode { get; set; }

        /// <summary>The effect (E...) and efficacy (D...) classes of the drug; drugs that share one are of the same kind.</summary>
        public List<string> EffectCodes { get; set; } = new List<string>();
    }
}
