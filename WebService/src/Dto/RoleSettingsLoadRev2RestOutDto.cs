using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>power-up-role-settings-load.3.findRoleSettings.md
    /// 役割ロード情報REST出力DTO(改2)
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// 出力先：Controller
    /// </summary>
    public class RoleSettingsLoadRev2RestOutDto
    {
        /// <summary>
        /// 役割情報
        /// </summary>
        [JsonProperty("role")]
        public RoleViewRev2Dto Item { get; set; }=null!;

        /// <summary>
        /// 編集出来るか
        /// </summary>
        [JsonProperty("canEdit")]
        public bool CanEdit { get; set; }

        #region 権限ロール情報DTO(RoleViewRev2Dto)
        /// <summary>
        /// 権限ロール情報
        /// </summary>
        public class RoleViewRev2Dto
        {
            /// <summary>
            /// 権限ロールのID
            /// </summary>
            [JsonProperty("id")]
            public Guid Id { get; set; }

            /// <summary>
            /// 表示名
            /// </summary>
            [JsonProperty("roleName")]
            public string Name { get; set; }

            /// <summary>
            /// 種類文字列
            /// </summary>
            [JsonProperty("kindStr")]
            public string KindStr { get; set; } = null!;

            /// <summary>
            /// 権限付与情報
            /// </summary>
            [JsonProperty("permissionAllocations")]
            public PermissionAllocationRev2Dto[] PermissionAllocations { get; set; } = null!;
        }
        #endregion

        #region 権限付与情報DTO(PermissionAllocationRev2Dto)
        /// <summary>
        /// 権限付与情報
        /// </summary>
        public class PermissionAllocationRev2Dto
        {
            /// <summary>
            /// 権限ID
            /// </summary>
            [JsonProperty("permissionId")]
            public string PermissionId { get; set; } = null!;

            /// <summary>
            /// 作成日時
            /// </summary>
            [JsonProperty("createAt")]
            public DateTimeOffset CreateAt { get; set; }

            /// <summary>
            /// 権限名
            /// </summary>
            [JsonProperty("permissionName")]
            public string PermissionName { get; set; } = null!;

            /// <summary>
            /// 備考
            /// </summary>
            [JsonProperty("remarks")]
            public string Remarks { get; set; } = null!;

            /// <summary>
            /// カテゴリ名
            /// </summary>
            [JsonProperty("categoryName")]
            public string CategoryName { get; set; } = null!;

            /// <summary>
            /// 並び順(権限順)
            /// </summary>
            [JsonProperty("sortOrder")]
            public int SortOrder { get; set; }

            /// <summary>
            /// カテゴリ順(カテゴリ順)
            /// </summary>
            [JsonProperty("categorySortOrder")]
            public int CategorySortOrder { get; set; }

            /// <summary>
            /// 権限付与フラグ
            /// </summary>
            [JsonProperty("isAllocation")]
            public bool IsAllocation { get; set; }
        }
        #endregion
    }
}
