/*
 * Request naming what to trash by timing index id, not by receive id.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class PlanReceiveListTrashRestInDto
    {
        [JsonProperty("timingIndexIds")]
        public Guid[] TimingIndexIds { get; set; }
    }
}
