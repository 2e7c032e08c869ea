using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>power-up-mobile-facility-d-allocation-permissions.REQ.md
    /// REST出力DTO: MobileFacilityAllocationPermissionsRestOutDto
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// 出力先：Controller
    /// </summary>
    public class MobileFacilityAllocationPermissionsRestOutDto
    {
        /// <summary>
        /// メンテナンス対象の施設ID
        /// </summary>
        [JsonProperty("facility_id")]
        public Guid FacilityId { get; set; }

        /// <summary>
        /// 入力データを保存するか
        /// </summary>
        [JsonProperty("canSave")]
        public bool CanSave { get; set; }

        /// <summary>
        /// Permission categories for the facility. No initializer, so the array is null until the
        /// controller fills it, and a null array serializes as "categories": null rather than an
        /// empty list. This property has no JsonProperty attribute, so Newtonsoft writes it under
        /// the member name "Categories".
        /// </summary>
        public CategoryRestItem[] Categories { get; set; }

        /// <summary>
        /// REST出力DTO: MobileFacilityAllocationPermissionsCategoryRestItem
        /// 配置ディレクトリ: WebService/Rest/Dto
        /// 出力先：MobileFacilityAllocationPermissionsRestOutDto
        /// </summary>
        public class CategoryRestItem
        {
            /// <summary>
            /// 権限カテゴリ名
            /// </summary>
            [JsonProperty("name")]
            public string Name { get; set; } = null!;

            /// <summary>
            /// Permissions in this category. No initializer, so it stays null unless it is set.
            /// Each item carries its own allow flag, and the save request sends IDs split into
            /// allow and deny arrays.
            /// </summary>
            [JsonProperty("permissions")]
            public PermissionRestItem[] Permissions { get; set; }
        }

        /// <summary>
        /// REST出力DTO: MobileFacilityAllocationPermissionsPermissionRestItem
        /// 配置ディレクトリ: WebService/Rest/Dto
        /// 出力先：MobileFacilityAllocationPermissionsCategoryRestItem
        /// </summary>
        public class PermissionRestItem
        {
            /// <summary>
            /// 権限ID
            /// </summary>
            [JsonProperty("id")]
            public Guid Id { get; set; }

            /// <summary>
            /// 権限名
            /// </summary>
            [JsonProperty("name")]
            public string Name { get; set; } = null!;

            /// <summary>
            /// 許可するか
            /// </summary>
            [JsonProperty("isAllow")]
            public bool IsAllow { get; set; }
        }
    }
}
