using System;
using Velnelin.Fukuyakkun.V1.Shared.ResultSearch;

namespace Common {
    public static class DosingResultSearchSortResidentKindExtensions {
        /// <summary>
        /// Values not defined in the enum fall back to RoomThenName.
        /// </summary>
        public static DosingResultSearchSortResidentKind Validate(this DosingResultSearchSortResidentKind o) {
            if (!Enum.IsDefined(typeof(DosingResultSearchSortResidentKind), o)) {
                return DosingResultSearchSortResidentKind.RoomThenName;
            }
            return o;
        }
    }
}
