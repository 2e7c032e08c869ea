/*
 * Adds two fields to SuccessFlagBaseRestOutDto: whether an update is possible and the latest
 * version string.
 */
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// 名称はVersionLatestLoadRestOutDtoだと思われるが訂正は行わない
    /// </summary>
    public class LatestVersionLoadRestOutDto : SuccessFlagBaseRestOutDto
    {
        [JsonProperty("canUpdate")]
        public bool CanUpdate { get; set; }

        [JsonProperty("latestVersion")]
        public string LatestVersion { get; set; }
    }
}
