/*
 * Sets up one result group that fills a surface-related energy result by running CalculateSum over
 * the tilted global irradiation output of a meteo block module. Callers read the filled result
 * through Radiation.
 */
namespace QuareTix.PV.Main.Simulation
{
    using System.Collections.Generic;
    using BravoMex.Common.UnitConversion;
    using BravoMex.PV.Calculation.Services;
    using BravoMex.PV.Models;
    using BravoMex.Simulation.Core;

    public class RadiationPerSquareMeterResultsManager : SimulationFrameworkResultsManager
    {
        private readonly SimulationResult _radiation;

        public SimulationResult Radiation { get { return this._radiation; } }

        public RadiationPerSquareMeterResultsManager()
        {
            this._radiation = new SimulationResult(Quantity.FlaechenbezogeneEnergie);

            this.resultGroups = new List<SimulationManagerResult>();

            // Einstrahlung Sum
            var resGroup3 = new SimulationManagerResult();
            // Registering through the property passes the same object that Radiation exposes, so
            // callers see whatever the delegate writes into it.
            resGroup3.DirectResultsList.Add(this.Radiation, new ResultsDelegate(CalculateSum));
            // The module is constructed with a null second argument and is used here just to get
            // its output port for the logging.
            resGroup3.Loggings.Add(new SimulationManagerLogging(new MeteoBlockModule(SimDict.MeteoBlockModule
                , null).IrradiationGlobalTiltedOut, 0));
            this.resultGroups.Add(resGroup3);
        }
    }
}
