using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>power-up-roles-load.3.findRoles.md
    /// 役割一覧ロードREST出力DTO(改2)
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// 出力先：Controller
    /// </summary>
    public class RolesLoadRev2RestOutDto
    {
        /// <summary>
        /// 編集出来るか
        /// </summary>
        [JsonProperty("canEdit")]
        public bool CanEdit { get; set; }

        #region プロパティ(REST出力値)

        /// <summary>
        /// 役割一覧
        /// </summary>
        [JsonProperty("roles")]
        public RoleRev2[] Roles { get; set; }=null!;

        #endregion

        /// <summary>
        /// Role row. Unlike KindStr, Name has no initializer, so it serializes null when unset.
        /// Order carries the display order, but the array itself is not guaranteed to be sorted by
        /// it.
        /// </summary>
        public class RoleRev2
        {
            /// <summary>
            /// 権限ロールのID
            /// </summary>
            [JsonProperty("id")]
            public Guid Id { get; set; }

            /// <summary>
            /// 表示名
            /// </summary>
            [JsonProperty("name")]
            public string Name { get; set; }

            /// <summary>
            /// 並び順
            /// </summary>
            [JsonProperty("order")]
            public int Order { get; set; }

            /// <summary>
            /// 種別文字列
            /// </summary>
            [JsonProperty("kindStr")]
            public string KindStr { get; set; } = string.Empty;
        }
    }
}
