using System;

namespace Velnelin.Fukuyakkun.V1.Shared.ResultSearch {
    /// <summary>
    /// RoomThenName | NameThenRoom equals 3, a value that names no member.
    /// </summary>
    [Flags]
    public enum DosingResultSearchSortResidentKind {
        /// <summary>
        /// 居室、利用者IDの順で
        /// </summary>
        RoomThenName = 1,/*暫定1*/
        /// <summary>
        /// 利用者ID、居室の順で
        /// </summary>
        NameThenRoom = 2,/*暫定2*/
    }
}
