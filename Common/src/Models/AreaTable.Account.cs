using System;

namespace Common.Models
{
    /// <summary>
    /// ログインしたアカウントの情報 (アカウント情報読込の結果)
    /// </summary>
    public partial class AreaTable
    {
        /// <summary>アカウントが属する薬局のID (薬局のアカウントでなければnull)</summary>
        public Guid? PharmacyId { get; set; }

        /// <summary>アカウントにひもづく職員のID (職員のアカウントでなければnull)</summary>
        public Guid? StaffId { get; set; }

        /// <summary>権限</summary>
        public PermissionList PermissionList { get; set; } = new PermissionList();

        /// <summary>薬局のアカウントかどうか</summary>
        public bool IsPharmacy => PharmacyId.HasValue;

        /// <summary>職員のアカウントかどうか</summary>
        public bool HasStaffAccount => StaffId.HasValue;
    }
}
