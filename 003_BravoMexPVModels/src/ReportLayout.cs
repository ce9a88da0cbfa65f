/*
 * Uses the same two names as ReportDocumentConfigType but numbers them from zero, so numeric casts
 * between the two enums shift meaning.
 */
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Models
{
    public enum ReportLayout
    {
        [EnumIdString("CustomerExtended")]
        CustomerExtended = 0,
        [EnumIdString("SystemPlanner")]
        SystemPlanner = 1
    }
}
