/*
 * Receives a group row number and a group name from the JSON fields groupRowNo and groupName.
 */
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
   public class GroupMastersUpdateRestInDto
    {
        [JsonProperty("groupRowNo")]
        public long GroupRowNo { get; set; }

        [JsonProperty("groupName")]
        public string GroupName { get; set; }
    }
}
