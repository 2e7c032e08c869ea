/*
 * Save result for the daily plan: a success flag and a message for the user.
 */
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    public class PlanByDailySaveRev2RestOutDto
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess { get; set; }

        [JsonProperty("userMessage")]
        public string UserMessage { get; set; }
    }
}
