/*
 * Bit flags for report items that combine with |; for example, NoHeading |
 * ForcePageBreakBeforeHeading is 9, and None is zero.
 */
using System;

namespace BravoMex.PV.Models
{
    [Flags]
    public enum ReportContentItemFlags : uint
    {
        None = 0,
        NoHeading = 1,
        NotVisibleInOptions = 2,
        IsParentItemThatContainsDataItself = 4,
        ForcePageBreakBeforeHeading = 8
    }
}
