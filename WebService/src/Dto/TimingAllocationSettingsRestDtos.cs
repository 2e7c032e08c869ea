/*
 * JSON bodies for assigning timings to taking points. The load response bundles the timing rows,
 * the current allocations and the permission flags. The save request sends the allocations to set
 * and those to remove, each as a pair of a taking point ID and a timing ID.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace WebService.Rest.Dto
{
    public class TimingAllocationSettingsLoadRestOutDto
    {
        [JsonProperty("timings")]
        public TimingMasterRestSharedItem[] Timings { get; set; }

        [JsonProperty("allocations")]
        public AllocationRestItem[] Allocations { get; set; }

        [JsonProperty("permission")]
        public TimingAllocationSettingsPermissionRestItem Permission { get; set; }

        /// <summary>
        /// TimingId and TimingName may be null, so a taking point can be listed with no timing;
        /// From and To are TimeSpan values, which Newtonsoft writes as strings such as 08:30:00.
        /// </summary>
        public class AllocationRestItem
        {
            [JsonProperty("takingPointId")]
            public Guid TakingPointId { get; set; }

            [JsonProperty("takingPointName")]
            public string TakingPointName { get; set; }

            [JsonProperty("from")]
            public TimeSpan From { get; set; }

            [JsonProperty("to")]
            public TimeSpan To { get; set; }

            [JsonProperty("timingId")]
            public Guid? TimingId { get; set; }

            [JsonProperty("timingName")]
            public string TimingName { get; set; }
        }

        public class TimingAllocationSettingsPermissionRestItem
        {
            [JsonProperty("allocationUpdate")]
            public bool AllocationUpdate { get; set; }

            /// <summary>
            /// The key timingCreate is bound to the property MasterCreate, so the C# name and the
            /// JSON key differ.
            /// </summary>
            [JsonProperty("timingCreate")]
            public bool MasterCreate { get; set; }

            [JsonProperty("timingEdit")]
            public bool TimingEdit { get; set; }

            [JsonProperty("timingRemove")]
            public bool TimingRemove { get; set; }
        }
    }

    public class TimingAllocationSettingsSaveRestInDto
    {
        [JsonProperty("allocations")]
        public SaveAllocationRestItem[] Allocations { get; set; }

        [JsonProperty("removes")]
        public SaveAllocationRestItem[] Removes { get; set; }
        /// <summary>
        /// TimingId is a non-nullable Guid here, unlike in AllocationRestItem, so each saved or
        /// removed entry carries a timing ID.
        /// </summary>
        public class SaveAllocationRestItem
        {
            [JsonProperty("takingPointId")]
            public Guid TakingPointId { get; set; }

            [JsonProperty("timingId")]
            public Guid TimingId { get; set; }
        }
    }

    public class TimingAllocationSettingsSaveRestOutDto
    {
    }
}
