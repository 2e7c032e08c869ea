/*
 * Save result for the resident plans: a success flag and a user message.
 */
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    public class PlanByResidentSaveRev2RestOutDto
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("userMessage")]
        public string UserMessage { get; set; }
    }
}
