/*
 * Request body for changing a period: a required start time and a nullable end time.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class HospitalizationSettingsModifiedRestInDto
    {
        [JsonProperty("in")]
        public DateTimeOffset In { get; set; }

        [JsonProperty("out")]
        public DateTimeOffset? Out { get; set; }
    }
}
