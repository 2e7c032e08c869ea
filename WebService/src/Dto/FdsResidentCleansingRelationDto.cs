/*
 * Holds one pairing made by FdsResidentCleansingDto.ExecuteMatching. FukuyakkunResident is null
 * when no row matched, and the parameterless constructor leaves both properties null until they
 * are set.
 */
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    public class FdsResidentCleansingRelationDto
    {
        [JsonProperty("fdsResident")]
        public FdsApiResidentDto FdsResident { get; set; }

        [JsonProperty("fukuyakkunResident")]
        public FdsFukuyakkunResidentDto FukuyakkunResident { get; set; }

        public FdsResidentCleansingRelationDto()
        {

        }
        public FdsResidentCleansingRelationDto(FdsApiResidentDto fdsApiResident, FdsFukuyakkunResidentDto fukuyakkunResident)
        {
            FdsResident = fdsApiResident;
            FukuyakkunResident  = fukuyakkunResident;
        }
    }
}
