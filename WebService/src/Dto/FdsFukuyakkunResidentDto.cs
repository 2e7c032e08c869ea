/*
 * Holds one resident row read from JSON for the other side of the matching.
 * FdsResidentCleansingDto compares its names, birthday and DeleteFlag against FdsApiResidentDto
 * records and checks for duplicates by RowNo.
 */
using Newtonsoft.Json;
using System;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 突合時実施する利用者リストと福家匠利用者を判別するためのDTO
    /// </summary>
    public class FdsFukuyakkunResidentDto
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
        [JsonProperty("lastNamePhonetic")]
        public string LastNamePhonetic { get; set; }
        [JsonProperty("firstNamePhonetic")]
        public string FirstNamePhonetic { get; set; }
        [JsonProperty("room")]
        public string Room { get; set; }
        /// <summary>
        /// Birthday may be null, and BirthdayCompare then treats the birthday as matching any date.
        /// </summary>
        [JsonProperty("birthday")]
        public DateTime? Birthday { get; set; }
        [JsonProperty("deleteFlag")]
        public bool DeleteFlag { get; set; }
    }
}
