/*
 * Flags enum of sort orders with no zero member, so default(DosingResultSearchSortKind) matches no
 * name.
 */
using System;

namespace Velnelin.Fukuyakkun.V1.Shared.ResultSearch {
    [Flags]
    public enum DosingResultSearchSortKind {
        ResultAt = 1, /*暫定1*/
        PlanAtThenResultAt = 2,/*暫定2*/
        PlanAtThenResident = 4,/*暫定4*/
        /// <summary>
        ///     Obsolete
        /// </summary>
        [Obsolete]
        Obsolete = 65536,
    }
}
