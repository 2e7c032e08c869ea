/*
 * Receives group row numbers from the JSON field groupRowNoes, and the array stays null when the
 * field is absent.
 */
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 利用者グループの並び順を変更するためのInput 
    /// </summary>
    public class GroupMastersChangeSortOrderRestInDto
    {
        [JsonProperty("groupRowNoes")]
        public long[] GroupRowNoes { get; set; }
    }
}
