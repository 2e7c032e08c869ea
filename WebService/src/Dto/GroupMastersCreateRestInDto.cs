/*
 * Receives the name for a new group from the JSON field groupName.
 */
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    public class GroupMastersCreateRestInDto
    {
        [JsonProperty("groupName")]
        public string GroupName { get; set; }
    }
}
