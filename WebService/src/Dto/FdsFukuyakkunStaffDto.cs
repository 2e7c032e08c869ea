/*
 * Holds one staff row read from JSON that FdsStaffCleansingRelationDto pairs with an
 * FdsApiStaffDto record. JobCategoryRowNo is nullable, so a row may carry no job category.
 */
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 突合時実施する職員リストと福家匠利用者を判別するためのDTO
    /// </summary>
    public class FdsFukuyakkunStaffDto
    {
        /// <summary>
        /// データベースの行No
        /// </summary>
        [JsonProperty("rowNo")]
        public long RowNo { get; set; }
        [JsonProperty("localId")]
        public string LocalId { get; set; }
        [JsonProperty("lastName")]
        public string LastName { get; set; }
        [JsonProperty("firstName")]
        public string FirstName { get; set; }
        [JsonProperty("jobCategoryRowNo")]
        public long? JobCategoryRowNo { get; set; }
        [JsonProperty("deleteFlag")]
        public bool DeleteFlag { get; set; }
    }
}
