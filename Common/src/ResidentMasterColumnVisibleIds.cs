/*
 * String identifiers, one for each column of the resident master grid, used as keys for per-column
 * visibility. Every value begins with the resident.master.column prefix and is unique within the
 * class.
 */
namespace Common {
    /// <summary>
    /// 列ごとの表示制御用 ResidentMaster column id
    /// </summary>
    public class ResidentMasterColumnVisibleIds {
        /// <summary>
        /// As const strings, these are copied into each calling assembly at compile time, so
        /// changing a value requires rebuilding those callers.
        /// </summary>
        public const string PrintSelect = "resident.master.column.print.select";
        public const string RowNo = "resident.master.column.row.no";
        public const string LocalId = "resident.master.column.local.id";
        public const string PharmacySettings = "resident.master.column.pharmacy.id.settings";
        public const string Room = "resident.master.column.room";
        public const string LastNamePhonetic = "resident.master.column.lastname.phonetic";
        public const string FirstNamePhonetic = "resident.master.column.firstname.phonetic";
        public const string Birthday = "resident.master.column.birthday";
        public const string PhotoStatus = "resident.master.column.photo.status";
        public const string Nfc = "resident.master.column.nfc.status";
        public const string ViewAuth = "resident.master.column.view.auth";
    }
}
