/*
 * Sets up one result group for the project's heating energy demand: the demand result is paired
 * with CalculateSum, and five values from the heating profile generator are logged beside it (its
 * heat output and its north, east, south and west irradiation inputs). The constructor runs
 * ReInit, and ReInit builds both lists anew, so calling it again drops any groups added before.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Main._oldStructure.Model.Simulation.ResultsManager
{
    using QuareTix.PV.Main;
    using QuareTix.PV.Main.Simulation;
    using BravoMex.Simulation.Core;
    using BravoMex.PV.Calculation.Services;
    using BravoMex.PV.Models;

    /// <summary>
    /// Class that is used to manage simulation results in the Site Heating simulationgroup.
    /// </summary>
    internal class HeatProfileFromEnergyResultsManager : SimulationFrameworkResultsManager
    {
        private List<SimulationResult> heatProfile;
        /// <summary>
        /// Gets the heatingwaste profile.
        /// </summary>
        ///
        /// <value>
        /// The heatingwaste profile.
        /// </value>
        public List<SimulationResult> HeatProfile
        {
            get { return heatProfile; }
        }

        public HeatProfileFromEnergyResultsManager()
        {
        ReInit();
    }

        /// <summary>
        /// Both lists are replaced, not cleared, so a list taken earlier from HeatProfile keeps its
        /// old contents.
        /// </summary>
        public void ReInit()
        {
            heatProfile = new List<SimulationResult>();
            resultGroups = new List<SimulationManagerResult>();

            SimulationResult heatEnergyDemand = ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ResultsThermal.HeatingEnergyDemand;
            SimulationManagerResult heatEnergyDemandGroup = new SimulationManagerResult();

            heatEnergyDemandGroup.DirectResultsList.Add(heatEnergyDemand, CalculateSum);
            // Each logging reads its value from its own new ProfileGenerator instance.
            heatEnergyDemandGroup.Loggings.Add(new SimulationManagerLogging(new ProfileGenerator(SimDict.HeatingProfileGenerator, null).OutEHeat, 0));
            heatEnergyDemandGroup.Loggings.Add(new SimulationManagerLogging(new ProfileGenerator(SimDict.HeatingProfileGenerator, null).InEGlobalNorth, 0));
            heatEnergyDemandGroup.Loggings.Add(new SimulationManagerLogging(new ProfileGenerator(SimDict.HeatingProfileGenerator, null).InEGlobalEast, 0));
            heatEnergyDemandGroup.Loggings.Add(new SimulationManagerLogging(new ProfileGenerator(SimDict.HeatingProfileGenerator, null).InEGlobalSouth, 0));
            heatEnergyDemandGroup.Loggings.Add(new SimulationManagerLogging(new ProfileGenerator(SimDict.HeatingProfileGenerator, null).InEGlobalWest, 0));

            // HeatProfile and the group hold the same demand object, so both see one instance.
            heatProfile.Add(heatEnergyDemand);
            resultGroups.Add(heatEnergyDemandGroup);
        }
    }
}
