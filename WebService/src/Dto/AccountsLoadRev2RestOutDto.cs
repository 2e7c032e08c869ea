/*
 * Defines the JSON body for a list of accounts: a top-level "accounts" array whose entries each
 * carry an id, an alive flag, a login id, a filter string, nested staff and pharmacy objects and a
 * roles array. The nested classes exist only to give that shape, and each property's JsonProperty
 * name sets the key the client reads. Properties initialized with null! are in fact null until the
 * caller assigns them. Roles and the name strings get real defaults, so they are never null on a
 * freshly built object.
 */
using System;
using Newtonsoft.Json;

namespace WebService.Rest.Dto
{
    /// <summary>
    /// power-up-single-account-management.3.findAccounts.md
    /// ユーザ一覧ロードREST出力DTO(改2)
    /// 配置ディレクトリ: WebService/Rest/Dto
    /// 出力先：Controller
    /// </summary>
    public class AccountsLoadRev2RestOutDto
    {
        /// <summary>
        /// 出力対象ユーザ情報一覧
        /// </summary>
        [JsonProperty("accounts")]
        public AccountViewRev2Dto[] Accounts { get; set; } = null!;

        /// <summary>
        /// One account entry. Staff and Pharmacy start as null, so the code filling this object
        /// must assign both or they are emitted as null.
        /// </summary>
        public class AccountViewRev2Dto
        {
            /// <summary>
            /// ユーザId
            /// </summary>
            [JsonProperty("id")]
            public Guid Id { get; set; }

            /// <summary>
            /// 生存状態
            /// </summary>
            [JsonProperty("alive")]
            public bool Alive { get; set; }

            /// <summary>
            /// ログインId
            /// </summary>
            [JsonProperty("loginId")]
            public string LoginId { get; set; } = null!;

            /// <summary>
            /// 絞り込み用文字列
            /// </summary>
            [JsonProperty("categoryStr")]
            public string CategoryStr { get; set; } = null!;

            /// <summary>
            /// 職員情報
            /// </summary>
            [JsonProperty("staff")]
            public AccountViewStaffRev2Dto Staff { get; set; } = null!;

            /// <summary>
            /// 施設情報
            /// </summary>
            [JsonProperty("pharmacy")]
            public AccountViewPharmacyRev2Dto Pharmacy { get; set; } = null!;

            /// <summary>
            /// Defaults to an empty array, so an account built without roles still exposes a
            /// non-null collection.
            /// </summary>
            [JsonProperty("roles")]
            public AccountViewRoleRev2Dto[] Roles { get; set; } = Array.Empty<AccountViewRoleRev2Dto>();
        }

        /// <summary>
        /// One role attached to an account. Name defaults to an empty string, while KindStr stays
        /// null until it is set.
        /// </summary>
        public class AccountViewRoleRev2Dto
        {
            /// <summary>
            /// 権限ロールのId
            /// </summary>
            [JsonProperty("id")]
            public Guid Id { get; set; }

            /// <summary>
            /// 権限ロールの種類文字列
            /// </summary>
            [JsonProperty("kindStr")]
            public string KindStr { get; set; } = null!;

            /// <summary>
            /// 権限ロールの表示名
            /// </summary>
            [JsonProperty("name")]
            public string Name { get; set; } = string.Empty;
        }

        /// <summary>
        /// Wrapper holding only the staff name, so the JSON reads "staff": {"name": ...} rather
        /// than a flat string.
        /// </summary>
        public class AccountViewStaffRev2Dto
        {
            /// <summary>
            /// 職員名
            /// </summary>
            [JsonProperty("name")]
            public string Name { get; set; } = string.Empty;
        }

        /// <summary>
        /// Wrapper holding only the facility name, so the JSON reads "pharmacy": {"name": ...},
        /// matching the staff shape.
        /// </summary>
        public class AccountViewPharmacyRev2Dto
        {
            /// <summary>
            /// 施設名
            /// </summary>
            [JsonProperty("name")]
            public string Name { get; set; } = string.Empty;
        }
    }
}
