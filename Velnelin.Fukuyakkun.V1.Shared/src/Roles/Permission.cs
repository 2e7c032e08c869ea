using System;

namespace Velnelin.Fukuyakkun.V1.Shared.Roles
{
    /// <summary>
    ///     権限
    /// </summary>
    public class Permission
    {
        /// <summary>
        ///     権限ID
        /// </summary>
        public string PermissionId { get; set; }

        /// <summary>
        ///     テナントID
        /// </summary>
        public Guid TenantId { get; set; }

        /// <summary>
        ///     登録日時
        /// </summary>
        public DateTimeOffset CreateAt { get; set; }

        /// <summary>
        ///     権限名
        /// </summary>
        public string PermissionName { get; set; }

        /// <summary>
        ///     備考
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        ///     カテゴリー名
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        ///     権限一覧ソート順
        /// </summary>
        public int SortOrder { get; set; }

        /// <summary>
        ///     カテゴリーソート順
        /// </summary>
        public int CategorySortOrder { get; set; }
    }
}
