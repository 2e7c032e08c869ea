using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>power-up-role-settings-save.2.upsertRoleSettings.md
    /// 役割保存REST入力DTO
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// 入力元："#Bodyからのmodelbind or formからのmodelbind"
    /// </summary>
    public class RoleSettingsSaveRestInDto
    {
        /// <summary>
        /// 役割名
        /// </summary>
        [JsonProperty("roleName")]
        public string RoleName { get; set; } = null!;

        /// <summary>
        /// 権限
        /// </summary>
        [JsonProperty("permissions")]
        public RoleSettingsSaveRestItem[] Permissions { get; set; } = null!;

        /// <summary>
        /// One permission entry of the save request. PermissionId is a string here, whereas the
        /// allocation-permissions DTOs use Guid. IsAllocation set to false is sent explicitly to
        /// mean "not granted" rather than being omitted.
        /// </summary>
        public class RoleSettingsSaveRestItem
        {
            /// <summary>
            /// 権限ID
            /// </summary>
            [JsonProperty("permissionId")]
            public string PermissionId { get; set; } = null!;

            /// <summary>
            /// 権限付与フラグ
            /// </summary>
            [JsonProperty("isAllocation")]
            public bool IsAllocation { get; set; }
        }

    }
}
