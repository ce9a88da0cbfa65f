/*
 * Computes clear-sky irradiance on a horizontal surface with a formula chosen once, by enum name,
 * in the constructor.
 */
using System;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General
{
    public class MeteoClearSkyModel
    {
        private ClearSkyModel _model;

        #region Konstruktoren
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MeteoClearSkyModel(string model)
        {
            // Enum.Parse throws if the string matches no ClearSkyModel name.
            _model = (ClearSkyModel)Enum.Parse(typeof(ClearSkyModel), model);
        }
        #endregion
        #region Methoden
        /// <summary>
        /// Clear Sky Irradiance on a horizontal surface
        /// </summary>
        /// <param name="sinh">Sinus vom Sonnenhöhenwinkel</param>
        /// <param name="irradianceExtraterrestric">Irradiance extraterrestrial</param>
        /// <returns>Irradiance of a horizontal surface</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetClearSkyIrradiance(double sinh, double irradianceExtraterrestric)
        {
            double result = 0;
            // Sun at or below the horizon gives 0 before any model runs.
            if (sinh <= 0) return 0;
            switch (_model)
            {
                case ClearSkyModel.Simple:
                    result = GetSimple(sinh, irradianceExtraterrestric);
                    break;
                case ClearSkyModel.Bourges:
                    result = GetBourges(sinh, irradianceExtraterrestric);
                    break;
                // Any model type without its own case falls back to the simple formula.
                default:
                    result = GetSimple(sinh, irradianceExtraterrestric);
                    break;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetSimple(double sinh, double irradianceExtraterrestric)
        {
            return irradianceExtraterrestric * sinh;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetBourges(double sinh, double irradianceExtraterrestric)
        {
            // E.g. sinh 0.5 and 1361 give 0.81·1361·0.5^1.15, about 497, where the simple model
            // gives about 680.
            return 0.81 * irradianceExtraterrestric * Math.Pow(sinh, 1.15);
        }
        #endregion
    } // end of class MeteoClearSkyModel
} // end of namespace BravoMex.Simulation.General
