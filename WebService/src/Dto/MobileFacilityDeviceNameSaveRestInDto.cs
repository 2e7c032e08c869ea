using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>power-up-mobile-facility-d-write.tasks.md
    /// REST入力DTO: 配置モバイル配置更新
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// 入力元："#Bodyからのmodelbind or formからのmodelbind"
    /// </summary>
    public class MobileFacilityDeviceNameSaveRestInDto
    {
        /// <summary>
        /// 配置名
        /// </summary>
        [JsonProperty("name")]
        public string Name{get;set;}=null!;
    }
}
