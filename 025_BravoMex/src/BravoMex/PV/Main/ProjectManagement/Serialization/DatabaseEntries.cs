using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    /// <summary>
    /// Processing results of LoadDatabase (from old .xml format or new json format)
    /// </summary>
    public class DatabaseEntries
    {
        /// <summary>
        /// Construction
        /// </summary>
        public DatabaseEntries()
        {
            // Every list starts empty rather than null, so a loader that finds no entries of a
            // kind still leaves a usable empty list and callers can enumerate without null checks.
            Batteries = new List<ProductsBattery>();
            BatteryInvertersOffgrid = new List<ProductsBatteryInverterOffgrid>();
            BatterySystems = new List<ProductsBatterySystemOngrid>();
            CarsAndStations = new List<ProductsCarAndStation>();
            Generators = new List<ProductsGenerator>();
            PowerOptimizers = new List<ProductsPowerOptimizer>();
            PVModules = new List<ProductsPVModule>();
            PVInverters = new List<ProductsPVInverter>();

            DemandTariffs = new List<DemandTariff>();
            NetMeteringTariffs = new List<NetMeteringTariff>();
            ProductionTariffs = new List<ProductionTariff>();

            // The 3D lists are kept apart from PVModules, PVInverters and PowerOptimizers; entries
            // for the roof 3D calculation go here and do not mix with the database lists.
            PVModulesFrom3D = new List<ProductsPVModule>();
            PVInvertersFrom3D = new List<ProductsPVInverter>();
            PowerOptimizersFrom3D = new List<ProductsPowerOptimizer>();
            // Defaults to Json; a loader reading the old XML format has to set Xml itself, since
            // nothing in this class switches it.
            Source = DataSource.Json;
        }

        /// <summary>
        /// Data source (xml or json)
        /// </summary>
        public DataSource Source { get; set; }

        /// <summary>
        /// Data source (xml or json)
        /// </summary>
        public enum DataSource
        {
            /// <summary>
            /// Only two sources exist, so anything that is not Xml is treated as Json.
            /// </summary>
            Xml,
            Json
        }

        /// <summary>
        /// Database Products_Batteries / products
        /// </summary>
        public List<ProductsBattery> Batteries { get; set; }
        /// <summary>
        /// Database InverterOffgrid / tools
        /// </summary>
        public List<ProductsBatteryInverterOffgrid> BatteryInvertersOffgrid { get; set; }
        /// <summary>
        /// Database Products_PVBatterySystem/ products
        /// </summary>
        public List<ProductsBatterySystemOngrid> BatterySystems { get; set; }
        /// <summary>
        /// Database ChargingStations and EVs / Tools 
        /// </summary>
        public List<ProductsCarAndStation> CarsAndStations { get; set; }
        /// <summary>
        /// Database GensetEfficiencies / tools
        /// </summary>
        public List<ProductsGenerator> Generators { get; set; }
        /// <summary>
        /// Database PowerOptimizers / products
        /// </summary>
        public List<ProductsPowerOptimizer> PowerOptimizers { get; set; }
        /// <summary>
        /// Database Products_PVModule / products
        /// </summary>
        public List<ProductsPVModule> PVModules { get; set; }
        /// <summary>
        /// Database Products_PVInverters / products
        /// </summary>
        public List<ProductsPVInverter> PVInverters { get; set; }
        /// <summary>
        /// Database DemandTariffs / tools
        /// </summary>
        public List<DemandTariff> DemandTariffs { get; set; }
        /// <summary>
        /// Database NetMeteringTariffs / tools
        /// </summary>
        public List<NetMeteringTariff> NetMeteringTariffs { get; set; }
        /// <summary>
        /// Database ProductionTariffs / tools
        /// </summary>
        public List<ProductionTariff> ProductionTariffs { get; set; }

        /// <summary>
        /// Modules for roof 3D calculation
        /// </summary>
        public List<ProductsPVModule> PVModulesFrom3D { get; set; }
        /// <summary>
        /// Inverters for roof 3D calculation
        /// </summary>
        public List<ProductsPVInverter> PVInvertersFrom3D { get; set; }
        /// <summary>
        /// Power Optimizers for roof 3D calculation
        /// </summary>
        public List<ProductsPowerOptimizer> PowerOptimizersFrom3D { get; set; }
    }
}
