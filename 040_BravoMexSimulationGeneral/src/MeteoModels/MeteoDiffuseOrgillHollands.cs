/*
 * Turns the clearness index into a diffuse fraction with three linear pieces. It scales the
 * irradiance by the factor for the piece, clamps the result between 0 and the irradiance, and
 * divides back. For positive irradiance the output therefore equals that factor clamped to [0, 1].
 */
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General.MeteoModels
{
    /// <summary>
    /// Indirekter Ansatz über Globalstrahlung (Orgill & Hollands 1977).
    /// </summary>
    public class MeteoDiffuseOrgillHollands : IDiffuseModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime)
        {
            double diffuseIrr;

            if (kt <= 0.35)
            {
                diffuseIrr = irradiance * (1.0 - 0.249 * kt);
            }
            else if (kt <= 0.75)
            {
                // Example: kt = 0.5 gives 1.557 − 0.92 = 0.637.
                diffuseIrr = irradiance * (1.557 - 1.84 * kt);
            }
            else
            {
                diffuseIrr = irradiance * 0.177;
            }

            if (diffuseIrr < 0.0) diffuseIrr = 0.0;
            // The upper clamp keeps the returned fraction at or below 1, and zero irradiance
            // returns 0 instead of dividing by zero.
            if (diffuseIrr > irradiance) diffuseIrr = irradiance;

            // Gibt DHI / E_global zurück
            return irradiance != 0.0 ? diffuseIrr / irradiance : 0.0;
        }
    }
}
