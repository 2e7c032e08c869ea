/*
 * Holds one supplementary dosage text for a JahisRp parent, with row, sequence and Rp numbers and
 * an author; the parent is kept out of JSON and its RowNo is copied into JahisRpRowNo when
 * assigned.
 */
using System;
using Newtonsoft.Json;

namespace PrescribeCommon.Jahis.Models
{

    [Serializable()]
    public class JahisDosageSupplementary
    {
        private JahisRp jahisRp;

        public long RowNo { get; set; }

        public long JahisRpRowNo { get; set; }

        public int SequenceNo { get; set; }

        public int RpNo { get; set; }

        public JahisAuthor Author { get; set; }



        public JahisDosageSupplementary()
            : this(null)
        {

        }

        public System.Guid Guid = System.Guid.NewGuid();

        public string Supplementary { get; set; } = string.Empty;




        public JahisDosageSupplementary(JahisRp parentObj)
        {
            JahisRp = parentObj;
        }



        [JsonIgnore]
        public virtual JahisRp JahisRp
        {
            get
            {
                return jahisRp;
            }

            set
            {
                jahisRp = value;
                // Copied at assignment: a null parent, as the parameterless constructor passes,
                // gives 0.
                JahisRpRowNo = value == null ? 0 : value.RowNo;
            }
        }
    }
}
