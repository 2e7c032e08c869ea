/*
 * Flags enum for result-status filters, with All as the zero value.
 */
using System;

namespace Velnelin.Fukuyakkun.V1.Shared.ResultSearch
{
    [Flags]
    public enum DosingResultSearchResultStatusFilterKind {
        All = 0,
        NotResult = 1, /*暫定1*/
        ResultIsOk = 2,/*暫定2*/
        ResultIsNg = 4,/*暫定4*/
    }
}
