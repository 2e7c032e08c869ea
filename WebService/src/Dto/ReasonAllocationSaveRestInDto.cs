/*
 * Request applying one reason and remarks to several dosings listed by row number; ReasonId and
 * StaffId are nullable, so either may be left out.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class ReasonAllocationSaveRestInDto
    {
        [JsonProperty("dosingRowNoes")]
        public long[] DosingRowNoes { get; set; }

        [JsonProperty("reasonId")]
        public Guid? ReasonId { get; set; }

        [JsonProperty("remarks")]
        public string Remarks { get; set; }

        [JsonProperty("staffId")]
        public Guid? StaffId { get; set; }
    }
}
