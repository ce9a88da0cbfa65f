/*
 * Estimates the diffuse share of global irradiance from the clearness index alone with one
 * logistic curve; it keeps no state, so Initialize does nothing and the other arguments are
 * ignored.
 */
using System;
using System.Runtime.CompilerServices;
using BravoMex.Simulation.General.MeteoModels;

namespace BravoMex.Simulation.General.MeteoModels
{
    /// <summary>
    /// Einfache logistische Regression des Diffusanteils über den Klarheitsindex.
    /// </summary>
    public class MeteoDiffuseBRL : IDiffuseModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime)
        {
            // The curve falls as kt rises: kt = 0 gives about 0.993, and kt = 0.5 gives 1 / (1 +
            // e^-0.702) ≈ 0.669.
            double diffuse = 1 / (1 + Math.Exp(-5.0033 + 8.6025 * kt));
            if (diffuse < 0.0) diffuse = 0.0;
            if (diffuse > 1.0) diffuse = 1.0;
            return diffuse;
        }
    }
}
