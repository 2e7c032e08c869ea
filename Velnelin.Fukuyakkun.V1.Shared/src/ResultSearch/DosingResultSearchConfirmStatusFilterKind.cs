/*
 * Flags enum for confirm-status filters, with All as the zero value.
 */
using System;

namespace Velnelin.Fukuyakkun.V1.Shared.ResultSearch
{
    [Flags]
    public enum DosingResultSearchConfirmStatusFilterKind {
        All = 0,
        NotConfirm = 1, /*暫定1*/
        Confirmed = 2,/*暫定2*/
        Approved = 4,/*暫定4*/
    }
}
