/*
 * Extension helpers for ProductsBatterySystemOngrid. They build its efficiency curve from five
 * optional points and compute the usable battery energy from the battery's capacity, voltage and
 * configured SoC window.
 */
namespace BravoMex.PV.Models
{
    using QuareTix.Common;

    public static class ProductsBatterySystemOngridExtension
    {
        public static void SetEfficiencyPoints(this ProductsBatterySystemOngrid batterySystem, double? e0, double? e25, double? e50, double? e75, double? e100)
        {
            e0 ??= 0.8;
            e25 ??= 0.87;
            e50 ??= 0.95;
            e75 ??= 0.97;
            e100 ??= 0.98;

            // a is the slope per percent from 0 to 25, and b is the slope from 25 to 50. c is the
            // intercept that puts the second line through e25, so E30 = e25 + 5b. With the
            // defaults, a = 0.0028 gives E5 = 0.814, E10 = 0.828 and E20 = 0.856, and b = 0.0032
            // gives E30 = 0.886.
            var a = (e25.Value - e0.Value) / 25;

            var b = ((e50.Value - e25.Value) / 25);

            var c = e25.Value - (b * 25);

            batterySystem.E0 = e0.Value;
            batterySystem.E5 = e0.Value + (a * 5);
            batterySystem.E10 = e0.Value + (a * 10);
            batterySystem.E20 = e0.Value + (a * 20);
            batterySystem.E30 = c + (b * 30);
            batterySystem.E50 =  e50.Value;
            batterySystem.E75 = e75.Value;
            batterySystem.E100 = e100.Value;
        }

        public static double GetUsableBatteryEnergy(this ProductsBatterySystemOngrid batterySystem)
        {
            var batteryCapacityPerString = batterySystem.Battery.CapacityAt10;
            // Per-battery voltage times batteries in series gives the voltage of one string.
            var batteryVoltageSerialSingleString = batterySystem.Battery.GetVoltage() * batterySystem.NumberOfBatteriesPerString;

            // Capacity times string voltage times string count, divided by 1000, then scaled by
            // the SocBoostEnd − SocMin window.
            return (batteryCapacityPerString * batteryVoltageSerialSingleString * batterySystem.NumberOfBatteryStrings / 1000.0 * (batterySystem.SocBoostEnd - batterySystem.SocMin)).Round(2);
        }
    }
}
