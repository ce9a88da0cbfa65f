/*
 * Turns a HeatPumpOperationMode into its localized GUI label from the Resources strings, covering
 * Standard and PvOptimized.
 */
namespace BravoMex.PV.Models
{
    using System;
    using BravoMex.Infrastructure.Resources.Properties;

    public static class HeadPumpOperationModeHelper
    {
        public static string GetGuiText(HeatPumpOperationMode mode)
        {
            switch (mode)
            {
                case HeatPumpOperationMode.Standard:
                    return Resources.RS_Standard;
                case HeatPumpOperationMode.PvOptimized:
                    return Resources.RS_PV_optimiert;
                // Any other value, such as an undefined integer cast to the enum, throws
                // ArgumentOutOfRangeException naming the mode parameter.
                default:
                    throw new ArgumentOutOfRangeException("mode", mode, null);
            }
        }
    }
}
