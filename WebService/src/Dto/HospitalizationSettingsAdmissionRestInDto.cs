/*
 * Request body for an admission period: a required start time and an optional end time.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class HospitalizationSettingsAdmissionRestInDto
    {
        [JsonProperty("in")]
        public DateTimeOffset In { get; set; }

        [JsonProperty("out")]
        public DateTimeOffset? Out { get; set; }
    }
}
