/*
 * Response for initializing reason allocation: the reason master rows with id, row number, name
 * and order. It adds flags for whether a staff member is required, whether the masters may be
 * edited and whether the allocation may be saved.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class ReasonAllocationInitializeRestOutDto
    {
        [JsonProperty("items")]
        public ReasonMastersRestItem[] Items { get; set; }

        [JsonProperty("requiredStaff")]
        public bool RequiredStaff { get; set; }

        [JsonProperty("canEditMaster")]
        public bool CanEditMaster { get; set; }

        [JsonProperty("canSave")]
        public bool CanSave { get; set; }

        public class ReasonMastersRestItem
        {
            [JsonProperty("id")]
            public Guid Id { get; set; }

            [JsonProperty("row")]
            public long Row { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("order")]
            public int Order { get; set; }
        }
    }
}
