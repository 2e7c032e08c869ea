/*
 * Pairs a permission identifier with an allow flag. The constructor sets both, and Newtonsoft
 * writes and reads them under the snake_case keys permission_id and is_allow.
 */
using Newtonsoft.Json;
using WebService.Rest.Config;
using Velnelin.Fukuyakkun.DataModels;

namespace WebService.Rest.Dto.Permission
{
    public class PermissionDto
    {
        public PermissionDto(string permissionId, bool isAllow)
        {
            this.PermissionId = permissionId;
            this.IsAllow = isAllow;
        }

        [JsonProperty("permission_id")]
        public string PermissionId { get; set; }

        [JsonProperty("is_allow")]
        public bool IsAllow { get; set; }
    }
}
