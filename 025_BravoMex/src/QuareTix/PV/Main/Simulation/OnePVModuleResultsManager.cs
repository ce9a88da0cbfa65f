/*
 * Sets up the results for a single PV module simulation as two result groups, corrected energy and
 * ideal energy, and exposes each group's first logged series as an array. The constructor adds the
 * corrected group first and the ideal group second. The properties read these groups by position,
 * index 0 and index 1, so changing the order of the additions would swap what they return.
 */
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using BravoMex.Common.UnitConversion;
using BravoMex.PV.Calculation.Services;
using BravoMex.Simulation.Core;

namespace QuareTix.PV.Main.Simulation
{
    /// <summary>
    /// Results manager for the one PV module simulation framework
    /// </summary>
    public class OnePVModuleResultsManager : SimulationFrameworkResultsManager
    {
        #region Fields
        #region Description
        /// <summary>
        /// Energy (corrected)
        /// </summary>
        #endregion
        private SimulationResult EnergyCorrResult;
        private SimulationResult EnergyIdealResult;
        #endregion

        #region properties
        public double[] SolarErtragWatt
        {
            // Reads group 0's first logging, which the constructor binds to a PVGenerator's P
            // quantity.
            get { return resultGroups[0].Loggings[0].Values; }
        }

        public double[] PVEideal
        {
            // Reads group 1's first logging, which the constructor binds to a PVGenerator's EIdeal
            // quantity.
            get { return resultGroups[1].Loggings[0].Values; }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public OnePVModuleResultsManager()
        {
            EnergyCorrResult = new SimulationResult(Quantity.Energie);
            EnergyIdealResult = new SimulationResult(Quantity.Energie);
            resultGroups = new List<SimulationManagerResult>();

            SimulationManagerResult EnergyIdeal = new SimulationManagerResult();
            SimulationManagerResult EnergyCorr = new SimulationManagerResult();

            EnergyCorr.DirectResultsList.Add(EnergyCorrResult, null);
            EnergyCorr.Loggings.Add(new SimulationManagerLogging(new PVGenerator(SimDict.PVGenerator, null).P, Resources.Loggings.LogPStart));
            // Added first, so it becomes index 0, the group SolarErtragWatt reads.
            resultGroups.Add(EnergyCorr);

            EnergyIdeal.DirectResultsList.Add(EnergyIdealResult, null);
            EnergyIdeal.Loggings.Add(new SimulationManagerLogging(new PVGenerator(SimDict.PVGenerator, null).EIdeal, Resources.Loggings.EIdealLoggingStart));
            // Added second, so it becomes index 1, the group PVEideal reads.
            resultGroups.Add(EnergyIdeal);

        }
    }
}
