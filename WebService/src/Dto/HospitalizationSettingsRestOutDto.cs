/*
 * Response describing the settings: an Enabled flag plus one nested Period whose In is a required
 * value and whose Out may be null.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class HospitalizationSettingsRestOutDto
    {
        [JsonProperty("enabled")]
        public bool Enabled { get; set; }

        [JsonProperty("period")]
        public HospitalizationSettingsRestItem Period { get; set; }

        public class HospitalizationSettingsRestItem
        {
            [JsonProperty("in")]
            public DateTimeOffset In { get; set; }

            [JsonProperty("out")]
            public DateTimeOffset? Out { get; set; }
        }
    }
}
