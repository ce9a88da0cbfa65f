/*
 * Collects the outputs of a simulation run. These are CSV text and a table, notifications, model
 * strings with and without shading, and result objects for meteo, consumption, thermal, battery,
 * electric car, PV modules, inverters, PV fields, module areas, energy balances, off-grid and
 * clusters. The internal constructor fills the strings with empty values and the collections and
 * result objects with new empty instances. Readers of a fresh instance therefore meet no null in
 * those members.
 */
namespace BravoMex.PV.Models {
    using System.Collections.Generic;
    using System.Data;
    using Common.UnitConversion;

    public class SimulationResultsModelData {
        /// <summary>
        /// Summe der theoretisch möglichen AC-Energieabgabe des PV-Systems ohne Verschattung, mit der installierten Anzahl an PV-Modulen und an der
        /// tatsächlichen Einbauposition am Dach.
        /// </summary>
        public double AvailablePVEnergyWithoutShadow;

        private string csv;

        private DataTable csvDataTable;

        private List<SimulationNotification> simulationNotifications;

        private string modelString;

        private string modelStringWithoutShadow;


        public List<ResultsCluster> ResultsCluster;

        public SimulationResult ResultsEnEV;

        public List<EnergiebilanzResultsPVFeld> ResultsEnergyBalanceMeteo;

        public List<ResultsEnergyBalanceConfiguration> ResultsEnergyBalanceConfiguration;

        public List<ResultsEnergyBalanceInverter> ResultsEnergyBalanceInverter;

        public List<ResultsInverter> ResultsInverter;

        public List<ResultsPVFeld> ResultsPVFeld;

        /// <summary>
        /// Area results are keyed by Guid, and a Dictionary holds one entry per key, so Add with a
        /// Guid already present throws ArgumentException.
        /// </summary>
        public Dictionary<System.Guid, ResultsModuleArea> ResultsModuleAreas;

        public ResultsBatterySystem ResultsBatterySystem;

        public ResultsBatterySystem ResultsElectricCar;

        public ResultsMeteo ResultsMeteo;

        public ResultsOffGrid ResultsOffGrid;

        public List<ResultsPVModule> ResultsPVModule;

        public ResultsConsumption ResultsConsumption;

        public ResultsThermal ResultsThermal;

        /// <summary>
        /// The properties only wrap their backing fields with no checks, so a setter can store null
        /// in place of the empty default.
        /// </summary>
        public string CSV {
            get { return csv; }
            set { csv = value; }
        }

        public DataTable CSVDataTable {
            get { return csvDataTable; }
            set { csvDataTable = value; }
        }

        public List<SimulationNotification> SimulationNotifications {
            get { return simulationNotifications; }
            set { simulationNotifications = value; }
        }

        public string ModelString {
            get { return modelString; }
            set { modelString = value; }
        }

        public string ModelStringWithoutShadow
        {
            get { return modelStringWithoutShadow; }
            set { modelStringWithoutShadow = value; }
        }

        /// <summary>
        /// ResultsEnEV and CSVDataTable are not set here and stay null on a new instance, and
        /// AvailablePVEnergyWithoutShadow stays 0.
        /// </summary>
        internal SimulationResultsModelData() {
            this.ModelString = string.Empty;
            this.ModelStringWithoutShadow = string.Empty;
            this.CSV = string.Empty;
            this.SimulationNotifications = new List<SimulationNotification>();

            this.ResultsMeteo = new ResultsMeteo();
            this.ResultsConsumption = new ResultsConsumption();
            this.ResultsThermal = new ResultsThermal();
            this.ResultsBatterySystem = new ResultsBatterySystem();
            // ResultsElectricCar reuses the ResultsBatterySystem type but gets a separate
            // instance, so the two start with separate lists.
            this.ResultsElectricCar = new ResultsBatterySystem();
            this.ResultsPVModule = new List<ResultsPVModule>();
            this.ResultsInverter = new List<ResultsInverter>();
            this.ResultsPVFeld = new List<ResultsPVFeld>();
            this.ResultsModuleAreas = new Dictionary<System.Guid, ResultsModuleArea>();
            this.ResultsEnergyBalanceMeteo = new List<EnergiebilanzResultsPVFeld>();
            this.ResultsEnergyBalanceConfiguration = new List<ResultsEnergyBalanceConfiguration>();
            this.ResultsEnergyBalanceInverter = new List<ResultsEnergyBalanceInverter>();
            this.ResultsOffGrid = new ResultsOffGrid();
            this.ResultsCluster = new List<ResultsCluster>();
        }
    }
}
