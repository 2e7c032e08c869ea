/*
 * String identifiers, one for each column of the staff master grid, used as keys for per-column
 * visibility. Every value begins with the staff.master.column prefix.
 */
namespace Common {
    /// <summary>
    /// 列ごとの表示制御用 StaffMaster column id
    /// </summary>
    public class StaffMasterColumnVisibleIds {
        /// <summary>
        /// Being const, these values are compiled into each caller, so changing one requires
        /// rebuilding those callers.
        /// </summary>
        public const string PrintSelect = "staff.master.column.print.select";
        public const string RowNo = "staff.master.column.row.no";
        public const string LocalId = "staff.master.column.local.id";
        public const string LastNamePhonetic = "staff.master.column.lastname.phonetic";
        public const string FirstNamePhonetic = "staff.master.column.firstname.phonetic";
        public const string Job = "staff.master.column.job";
        public const string ConfirmStatus = "staff.master.column.confirm.status";
        public const string ApprovalStatus = "staff.master.column.approval.status";
        public const string NfcStatus = "staff.master.column.nfc.status";
        public const string Account = "staff.master.column.account.status";
    }
}
