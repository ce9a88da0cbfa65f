/*
 * Maps the clearness index to a diffuse fraction with a piecewise fit: a linear piece up to 0.22,
 * a fourth-degree polynomial up to 0.80 and the constant 0.165 above that, clamped to [0, 1]. It
 * keeps no state and ignores the other arguments.
 */
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General.MeteoModels
{
    /// <summary>
    /// Empirisches zweistufiges Kettenpolynom nach Erbs, Klein & Duffie (1982).
    /// </summary>
    public class MeteoDiffuseErbsKleinDuffie : IDiffuseModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime)
        {
            double diffuse;

            if (kt <= 0.22)
            {
                diffuse = 1.0 - 0.09 * kt;
            }
            else if (kt <= 0.80)
            {
                // Example: kt = 0.5 gives about 0.659.
                diffuse = 0.9511 - 0.1604 * kt + 4.388 * kt * kt - 16.638 * kt * kt * kt + 12.336 * kt * kt * kt * kt;
            }
            else
            {
                diffuse = 0.165;
            }

            if (diffuse < 0.0) diffuse = 0.0;
            if (diffuse > 1.0) diffuse = 1.0;

            return diffuse;
        }
    }
}
