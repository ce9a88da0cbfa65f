/*
 * Maps a ReportLayout value to its localized display text from Resources.
 */
using System;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    public static class ReportLayoutHelper
    {
        public static string GuiText(ReportLayout layout)
        {
            switch (layout)
            {
                case ReportLayout.CustomerExtended:
                    return Resources.RS_Kundenpraesentation;
                case ReportLayout.SystemPlanner:
                    return Resources.RS_Dokumentation;
                default:
                    // Any other layout value, including an undefined numeric one, throws instead
                    // of returning text.
                    throw new ArgumentOutOfRangeException("layout", layout, null);
            }
        }
    }
}
