/*
 * Report document configurations with fixed numbers and id strings; UserCreated sits apart at
 * 2000, and no member is zero.
 */
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Models
{
    public enum ReportDocumentConfigType
    {
        [EnumIdString("CustomerExtended")]
        CustomerExtended = 1,
        [EnumIdString("SystemPlanner")]
        SystemPlanner = 2,
        [EnumIdString("UserCreated")]
        UserCreated = 2000
    }
}
