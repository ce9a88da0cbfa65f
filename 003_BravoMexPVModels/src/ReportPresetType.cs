using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Typ für ein Berichts-Preset
    /// </summary>
    public enum ReportPresetType
    {
        /// <summary>
        /// Kunden-Erweitert
        /// </summary>
        [EnumIdString("CustomerExtended")]
        CustomerExtended = 0,

        /// <summary>
        /// SystemPlaner
        /// </summary>
        [EnumIdString("SystemPlanner")]
        SystemPlanner = 1,
    }
}
