/*
 * Runs the plant simulation and, unless it is aborted, the follow-up economy calculations on
 * ProjectController.ProjectModel. StartSimulation holds the autosave lock for the whole run,
 * chooses off-grid or on-grid simulation from the system type, and then calls
 * StartEconomyCalculation. That method branches the same way: off-grid projects only get their
 * product and price list updated, while on-grid projects get the energy account, tariffs and PVSOL
 * economy calculated.
 */
#region Usings
using QuareTix.PV.Plantbuilder;
using QuareTix.PV.Main.Updater;
using QuareTix.PV.Main.Serialization;
using BravoMex.PV.Main;
using QuareTix.PV.Main.EconomyPVSOL;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
#endregion

namespace QuareTix.PV.Main.Simulation
{
    public class SimulationController : ISimulationController
    {
        #region Properties

        public IMainPresenter MainPresenter { get; set; }
        
        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Starts the Simulation process
        /// </summary>
        /// <param name="withwindow">Flag indicating whether a window should be displayed</param>
        /// <returns>true, if the Simulation has been aborted, otherwise false</returns>
        public bool StartSimulation(bool withwindow = true)
        {
            // Other code locking on SerializationManager.AutosaveLockObject waits until both the
            // simulation and the economy calculation are finished.
            lock (SerializationManager.AutosaveLockObject)
            {
                // Any off-grid part makes the whole run an off-grid simulation.
                var simType = ProjectController.ProjectModel.SystemTypeInfo.HasOffGrid ? SimulationType.OffGrid : SimulationType.OnGrid;  

                var simulationFrameworkController = new SimulationFrameworkController(MainPresenter);
                simulationFrameworkController.SimulatePlant(simType, withwindow);

                // wenn nicht abgebrochen wurde --> WITA / NVP Simulation
                if (!simulationFrameworkController.SimulationAborted)
                {
                    StartEconomyCalculation();
                }
                // True means the run was aborted, in which case the economy step was skipped.
                return simulationFrameworkController.SimulationAborted;
            }
        }

        /// <summary>Starts the economy calculation.</summary>
        public void StartEconomyCalculation()
        {
            if (ProjectController.ProjectModel.SystemTypeInfo.HasOffGrid)
            {
                CalculateOffgridSavings();
            }
            else
            {
                // The energy account is computed from the hourly results first, and with an
                // electric car the economy calculation runs once before the tariffs and again
                // after them.
                CalculateEnergieKonto();
                if (ProjectController.ProjectModel.SystemTypeInfo.HasElectricCar)
                {
                    CalculateEconomy();   
                }

                CalculateTariffs();
                CalculateEconomy();
            }            
        }

        /// <summary>
        /// Berechnet die PVSOL Wirtschaftlichkeit.
        /// </summary>
        public void CalculateEconomy()
        {
            var ec = new EconomyController();
            ec.CalculateResults();
        }


        /// <summary>
        /// Berechnet die Wirtschaftlichkeit der Tarife.
        /// </summary>
        public void CalculateTariffs()
        {
            var calculator = new TariffCalculator(ProjectController.ProjectModel);
            calculator.Calculate();
        }

        /// <summary>
        /// Berechnet die Kenndaten des Energiekontos.
        /// </summary>
        public void CalculateEnergieKonto()
        {
            // Folder of hourly simulation output that the balance calculator reads.
            var sourceFolderPath = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
            var calculator = new BilanzierungCalculator(ProjectController.ProjectModel);
            calculator.Calculate(sourceFolderPath);
        }

        public void CalculateOffgridSavings()
        {
            new PreisListeController().UpdateProductAndPriceList(ProjectController.ProjectModel); 
        }

        private void SetThermal()
        {
            // Heat load or heating energy is set only when the system has both PV consumption and
            // thermal parts.
            if (ProjectController.ProjectModel.SystemHasPvConsumptionAndThermal)
            {
                new ThermalSystemService().SetHeatLoadOrHeatingEnergy(ProjectController.ProjectModel.ThermalModel);
            }
        }
        #endregion Public Methods
    }
}
