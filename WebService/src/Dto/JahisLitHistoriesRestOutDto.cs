/*
 * Carries a permission set of four flags and an array of history items. Both properties start
 * non-null, so a result built without setting them serializes with every permission false and an
 * empty histories array.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    public class JahisLiteHistoriesRestOutDto
    {
        [JsonProperty("permission")]
        public JahisLiteHistoriesPermissionItem Permission { get; set; } = new JahisLiteHistoriesPermissionItem();

        [JsonProperty("histories")]
        public JahisLiteHistoriesRestItem[] Histories { get; set; } = Array.Empty<JahisLiteHistoriesRestItem>();
    }

    public class JahisLiteHistoriesPermissionItem
    {
        [JsonProperty("editAllocate")]
        public bool EditAllocate { get; set; }

        [JsonProperty("remove")]
        public bool Remove { get; set; }

        [JsonProperty("report")]
        public bool Report { get; set; }

        [JsonProperty("dataMart")]
        public bool DataMart { get; set; }
    }
}
