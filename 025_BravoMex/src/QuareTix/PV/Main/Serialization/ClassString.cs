/*
 * Gives each list of DatabaseEntries a compile-time constant holding the property's own name.
 * Renaming a property in DatabaseEntries therefore changes the string with it, keeping lookups by
 * name in step.
 */
using BravoMex.PV.Main.ProjectManagement.Serialization;

namespace QuareTix.PV.Main.Serialization
{
    /// <summary>
    /// Names of the lists of DatabaseEntries as they stand in its JSON.
    /// </summary>
    internal static class ClassString
    {
        /// <summary>
        /// The constant's name is singular while nameof yields the plural property name, so Battery
        /// holds "Batteries".
        /// </summary>
        public const string Battery = nameof(DatabaseEntries.Batteries);
        public const string PowerOptimizer = nameof(DatabaseEntries.PowerOptimizers);
        public const string PVModule = nameof(DatabaseEntries.PVModules);
        public const string PVInverter = nameof(DatabaseEntries.PVInverters);
        public const string BatteryInverterOffgrid = nameof(DatabaseEntries.BatteryInvertersOffgrid);
        public const string Generator = nameof(DatabaseEntries.Generators);
        public const string BatterySystem = nameof(DatabaseEntries.BatterySystems);
        public const string CarsAndStations = nameof(DatabaseEntries.CarsAndStations);
        public const string DemandTariffs = nameof(DatabaseEntries.DemandTariffs);
        public const string NetMeteringTariffs = nameof(DatabaseEntries.NetMeteringTariffs);
        public const string ProductionTariffs = nameof(DatabaseEntries.ProductionTariffs);
    }
}
