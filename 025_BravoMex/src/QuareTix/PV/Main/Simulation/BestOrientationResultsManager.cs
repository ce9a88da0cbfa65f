/*
 * Sets up one summed result and one logged irradiation channel per tilt and azimuth pair on a
 * grid. ReInit rebuilds both lists from the range fields, and the constructor runs it with the
 * defaults, so changed ranges apply only after another ReInit. Radiation and resultGroups are
 * filled in the same order, so index i in each is the same pair.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;
using BravoMex.PV.Calculation.Services;
using BravoMex.Simulation.Core;
using BravoMex.Common.UnitConversion;

namespace QuareTix.PV.Main.Simulation
{
    class BestOrientationResultsManager : SimulationFrameworkResultsManager
    {
        #region Fields

        private List<BravoMex.PV.Models.SimulationResult> radiation;

      
        public double GammaMin;
        /// <summary>
        /// With the defaults gamma takes 0, 15, …, 90, which is seven values with both ends
        /// included.
        /// </summary>
        public double GammaMax = 90;
        public double GammaStep = 15;

        public double AlphaMin;
        /// <summary>
        /// Alpha runs from 0 to 360 inclusive, which is 13 values, so 0 and 360 both appear and the
        /// default grid has 91 pairs.
        /// </summary>
        public double AlphaMax = 360;
        public double AlphaStep = 30;

        #endregion

        #region Properties

        public List<BravoMex.PV.Models.SimulationResult> Radiation
        {
            get { return radiation; }
        }
        #endregion


        #region Constructors

        public BestOrientationResultsManager()
            : base()
        {
            ReInit();
        }

        #endregion

        #region public Methods

        public void ReInit()
        {
            radiation = new List<SimulationResult>();
            resultGroups = new List<SimulationManagerResult>();

            for (double gamma = GammaMin; gamma <= GammaMax; gamma += GammaStep)
            {
                for (double alpha = AlphaMin; alpha <= AlphaMax; alpha += AlphaStep)
                {
                    SimulationResult rad = new SimulationResult(Quantity.FlaechenbezogeneEnergie);
                    SimulationManagerResult rg = new SimulationManagerResult();
                    rg.DirectResultsList.Add(rad, CalculateSum);

                    // The module name carries the pair; for gamma 15 and alpha 30 it ends in
                    // "G15_A30".
                    rg.Loggings.Add(
                        new SimulationManagerLogging(
                        new MeteoBlockModule(SimDict.MeteoBlockModule + "G" + gamma.ToString() + "_A" + alpha.ToString(), null).IrradiationGlobalTiltedAfterReflexionOut, 0));
                    radiation.Add(rad);

                    resultGroups.Add(rg);
                }
            }
        }

        #endregion
    }
}
