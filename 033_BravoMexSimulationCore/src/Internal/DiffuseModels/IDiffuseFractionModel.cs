/*
 * Declares a diffuse-fraction model with an Initialize method and a query returning the fraction
 * from day, sun elevation, position and clear-sky type.
 */
using BravoMex.Simulation.Core;

namespace BravoMex.Simulation.Core.Internal.DiffuseModels
{
    internal interface IDiffuseFractionModel
    {
        void Initialize();

        double GetDiffuseFraction(
          double DayNumber,
          double SunElev,
          double sunpos,
          int ClearSkyCalcType);
    }
}
