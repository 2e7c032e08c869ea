/*
 * Carries one resident's identity, facility, room, names, birthday and group numbers as JSON with
 * camelCase keys.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto.Shared
{
    public class ResidentRestItem
    {
        [JsonProperty("residentRowNo")]
        public long ResidentRowNo { get; set; }
        [JsonProperty("residentId")]
        public Guid ResidentId { get; set; }
        [JsonProperty("facilityId")]
        public Guid FacilityId { get; set; }
        [JsonProperty("localId")]
        public string LocalId { get; set; } // 施設内 ID
        [JsonProperty("room")]
        public string Room { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("namePhonetic")]
        public string NamePhonetic { get; set; }
        /// <summary>
        /// Nullable, so a JSON null or a missing key leaves it null instead of failing, which a
        /// plain DateTime would do.
        /// </summary>
        [JsonProperty("birthday")]
        public DateTime? Birthday { get; set; }
        [JsonProperty("groupRowNoes")]
        public long[] GroupRowNoes { get; set; }
    }
}
