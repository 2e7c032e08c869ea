using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>power-up-mobile-facility-d-allocation-permissions.REQ.md
    /// REST入力DTO: MobileFacilityAllocationPermissionsSaveRestInDto
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// 入力元："#Bodyからのmodelbind or formからのmodelbind"
    /// </summary>
    public class MobileFacilityAllocationPermissionsSaveRestInDto
    {
        /// <summary>
        /// 許可を保存する権限ID群
        /// </summary>
        [JsonProperty("allowPermissions")]
        public Guid[] AllowPermissions {get;set;} = null!;

        /// <summary>
        /// 拒否を保存する権限ID群
        /// </summary>
        [JsonProperty("denyPermissions")]
        public Guid[] DenyPermissions {get;set;} = null!;
    }
}
