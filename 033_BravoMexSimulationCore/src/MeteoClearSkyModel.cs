/*
 * Gives a clear-sky irradiance from the sine of the sun elevation and an extraterrestrial
 * irradiance, using the formula named at construction; a non-positive sine returns 0 before any
 * formula runs.
 */
using System;
namespace BravoMex.Simulation.Core
{
    public class MeteoClearSkyModel
    {
        #region Field

        private ClearSkyModel _model;

        #endregion

        #region "Constructors"

        public MeteoClearSkyModel(string model)
        {

            _model = (ClearSkyModel)Enum.Parse(typeof(ClearSkyModel), model);
        }

        #endregion

        #region "Methods"

        public double GetClearSkyIrradiance(double sinh, double irradianceExtraterrestric)
        {
            double irradianceClearSky = 0;

            if (sinh <= 0) { return 0; }

            switch (_model)
            {
                case ClearSkyModel.Simple:
                    irradianceClearSky = GetSimpleClearSkyIrradiance(sinh, irradianceExtraterrestric);
                    break;
                case ClearSkyModel.Bourges:
                    irradianceClearSky = GetBourgesClearSkyIrradiance(sinh, irradianceExtraterrestric);
                    break;
                // A numeric value that matches no named member falls back to Simple.
                default:
                    irradianceClearSky = GetSimpleClearSkyIrradiance(sinh, irradianceExtraterrestric);
                    break;
            }

            return irradianceClearSky;
        }

        /// <summary>
        /// Example: extraterrestrial 1000 with sine 0.5 gives 500.
        /// </summary>
        private double GetSimpleClearSkyIrradiance(double sinh, double irradianceExtraterrestric)
        {
            return irradianceExtraterrestric * sinh;
        }

        /// <summary>
        /// Same example: 0.81·1000·0.5^1.15 ≈ 365, a steeper drop at low sun than Simple.
        /// </summary>
        private double GetBourgesClearSkyIrradiance(double sinh, double irradianceExtraterrestric)
        {
            return 0.81d * irradianceExtraterrestric * Math.Pow(sinh, 1.15);
        }
        #endregion
    }
}
