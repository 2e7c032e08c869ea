/*
 * Request naming the receives to start, by receive id.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class PlanReceiveListStartRestInDto
    {
        [JsonProperty("receiveIds")]
        public Guid[] ReceiveIds { get; set; }
    }
}
