/*
 * Identifies by row number the group to remove, read from the JSON field rowNo.
 */
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    public class GroupMastersRemoveRestInDto
    {
        [JsonProperty("rowNo")]
        public long RowNo { get; set; }
    }
}
