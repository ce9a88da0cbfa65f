/*
 * Converts an integer battery construction code to a BatteryType through a fixed table, falling
 * back to the lead acid vented type.
 */
namespace BravoMex.PV.Models.Enums
{
    public static class BatteryTypeHelper
    {
        public static BatteryType GetBatteryTypeFromConstruction(int batteryConstruction)
        {
            // Codes 1 to 3 give lead acid types, 5 to 10 give lithium-ion types and 11 gives
            // saltwater; 4 has no case.
            switch (batteryConstruction)
            {
                case 1:
                    return BatteryType.LeadAcidVentedType;
                case 2:
                    return BatteryType.LeadAcidEnclosedGel;
                case 3:
                    return BatteryType.LeadAcidEnclosedAGM;
                case 5:
                    return BatteryType.LithiumIonsLithiumIronPhosphate;
                case 6:
                    return BatteryType.LithiumIonsLithiumNickelOxide;
                case 7:
                    return BatteryType.LithiumIonsLithiumNickelCobaltOxide;
                case 8:
                    return BatteryType.LithiumIonsLithiumTitanate;
                case 9:
                    return BatteryType.LithiumIonsLithiumNickelCobaltOxideTitanate;
                case 10:
                    return BatteryType.LithiumIonsLithiumNickelManganeseCobaltOxideGraphite;
                case 11:
                    return BatteryType.SaltwaterAquionAspen;
                // Code 4, zero, negative codes and codes above 11 land here and return the same
                // value as code 1, so a result can't show whether its code was known.
                default:
                    return BatteryType.LeadAcidVentedType;
            }
        }
    }
}
