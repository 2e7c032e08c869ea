/*
 * Holds one dispensing record: facility, staff and prescriber details, author and point-code
 * objects, and child lists of prescriptions, entries, remarks, precautions and advertisement data.
 * Every string property starts empty and every list starts as an empty List, so a new instance has
 * no null on those members. The parent JahisInfo is kept out of JSON output, and assigning it
 * copies the parent's RowNo into JahisInfoRowNo.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PrescribeCommon.Jahis.Models
{

    [Serializable()]
    public class JahisDispense
    {
        private JahisInfo jahisInfo;

        public JahisDispense()
            : this(null)
        {

        }
        /// <summary>
        /// Each instance gets a new random Guid from its field initializer; as a public field it
        /// can be overwritten afterwards, for example by a deserializer.
        /// </summary>
        public System.Guid Guid = System.Guid.NewGuid();

        public DateTime DispenseDate { get; set; } = DateTime.MinValue;

        public string DispenseFacility { get; set; } = string.Empty;

        public string DispenseFacilityPrefecture { get; set; } = string.Empty;

        public string DispenseFacilityFacilityCode { get; set; } = string.Empty;

        public string DispenseFacilityZipCode { get; set; } = string.Empty;

        public string DispenseFacilityAddress { get; set; } = string.Empty;

        public string DispenseFacilityTelephone { get; set; } = string.Empty;

        public string DispenseStaffFullName { get; set; } = string.Empty;

        public string DispenseStaffContactAddress { get; set; } = string.Empty;

        public string PrescribeFacility { get; set; } = string.Empty;

        public string PrescribePrefecture { get; set; } = string.Empty;

        public string PrescribeFacilityCode { get; set; } = string.Empty;

        public virtual ICollection<JahisAdvertisementInformation> JahisAdvertisementInformation { get; set; } = new List<JahisAdvertisementInformation>();
        public virtual IList<Prescribe.Jahis.Models.JahisDoctorsPrescription> JahisDoctorsPrescription { get; set; } = new List<Prescribe.Jahis.Models.JahisDoctorsPrescription>();
        public virtual IList<JahisEntryInfo> JahisEntryInfo { get; set; } = new List<JahisEntryInfo>();
        public virtual IList<JahisRemarks> JahisRemarks { get; set; } = new List<JahisRemarks>();
        public virtual IList<JahisPrecautions> JahisPrecautions { get; set; } = new List<JahisPrecautions>();

        public JahisDispense(JahisInfo parentObj)
        {
            // Assigning through the property rather than the field keeps JahisInfoRowNo in step;
            // the parameterless constructor passes null, which leaves it at 0.
            JahisInfo = parentObj;
        }




        public long RowNo { get; set; }

        public long JahisInfoRowNo { get; set; }

        public int SequenceNo { get; set; }

        public JahisAuthor DispenseAuthor { get; set; }

        public JahisPointType DispenseFacilityPointCode { get; set; }

        public JahisAuthor DispenseFacilityAuthor { get; set; }

        public JahisAuthor DispenseStaffAuthor { get; set; }

        public JahisPointType PrescribePointCode { get; set; }

        public JahisAuthor PrescribeAuthor { get; set; }



        [JsonIgnore]
        public virtual JahisInfo JahisInfo
        {
            get
            {
                return jahisInfo;
            }

            set
            {
                jahisInfo = value;
                // The row number is copied once: a parent with RowNo 42 sets 42 here, null sets 0,
                // and later changes to the parent's RowNo are not picked up.
                JahisInfoRowNo = value == null ? 0 : value.RowNo;
            }
        }
    }
}
