using System;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Values are bit flags and may be combined, e.g. 3 means NoHeading plus NotVisibleInOptions.
    /// </summary>
    [Flags]
    public enum ReportConfigItemFlags : UInt32
    {
        None = 0,
        NoHeading = 1, // Überschrift nicht anzeigen
        NotVisibleInOptions = 2, // Nicht im Optionen-Dialog anzeigen
    }
}
