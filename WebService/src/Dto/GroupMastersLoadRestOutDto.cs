/*
 * Returns the group list as the JSON array groupMasters, with each item carrying a row number,
 * name, sort order, update time and RegisterCount.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    public class GroupMastersLoadRestOutDto
    {

        [JsonProperty("groupMasters")]
        public GroupMasterLoadRestItem[] GroupMasters { get; set; }

        /// <summary>
        /// The JSON field names of this nested item are set explicitly, so renaming its properties
        /// leaves the wire format unchanged.
        /// </summary>
        public class GroupMasterLoadRestItem
        {

            [JsonProperty("rowNo")]
            public long RowNo { get; set; }

            [JsonProperty("groupName")]
            public string GroupName { get; set; }

            [JsonProperty("sortOrder")]
            public int SortOrder { get; set; }

            [JsonProperty("updateAt")]
            public DateTime UpdateAt { get; set; }

            [JsonProperty("registerCount")]
            public int RegisterCount { get; set; }
        }
    }
}
