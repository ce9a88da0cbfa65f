/*
 * Computes the diffuse fraction from the clearness index with bounds that depend on sun elevation.
 * It returns 1 up to kt 0.2, a sine-ramped kernel up to 1.09 times an elevation-dependent upper
 * bound, and a curve joined to that breakpoint beyond it. No state is kept, and the irradiance and
 * time arguments are unused.
 */
using System;
using System.Runtime.CompilerServices;
using BravoMex.Simulation.General.MeteoModels;

namespace BravoMex.Simulation.General.MeteoModels
{
    /// <summary>
    /// Klassische Kernel-Implementierung (Skartveit & Olseth).
    /// Applies fixed parameters without climate zone adaptation.
    /// </summary>
    public class MeteoDiffuseSkartveit : IDiffuseModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime)
        {
            // sinh is the sine of the elevation; the exponentials use degrees, so 30° gives kUpper
            // ≈ 0.777 and peakReach ≈ 0.221.
            double elevationDeg = Math.Asin(sinh) * 180 / Math.PI;

            double kLower = 0.2;
            double kUpper = 0.87 - 0.56 * Math.Exp(-0.06 * elevationDeg);
            double modFactor = 1.09;
            double peakReach = 0.15 + 0.43 * Math.Exp(-0.06 * elevationDeg);

            double slope = 0.27;
            double randSlope = 0.00;

            double diffuse;

            if (kt <= kLower)
            {
                diffuse = 1.0;
            }
            else if (kt <= modFactor * kUpper)
            {
                double xi = CalculateXi(kt, kLower, kUpper);
                // Example at 30° elevation: kt = 0.5 gives xi ≈ 0.531 and diffuse ≈ 0.687.
                diffuse = ApplyKernel(xi, slope, randSlope, peakReach);
            }
            else
            {
                double xiLimit = CalculateXi(modFactor * kUpper, kLower, kUpper);
                double limDiffuse = ApplyKernel(xiLimit, slope, randSlope, peakReach);
                // This keeps kt × (1 − diffuse) at its breakpoint value, so at kt = modFactor ×
                // kUpper the result equals limDiffuse and meets the middle piece.
                diffuse = 1.0 - modFactor * kUpper * (1.0 - limDiffuse) / kt;
            }

            if (diffuse < 0.0) diffuse = 0.0;

            return diffuse;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateXi(double kt, double kLower, double kUpper)
        {
            // xi rises along a half sine wave from 0 at kLower to 1 at kUpper.
            return 0.5 * (1 + Math.Sin(Math.PI * ((kt - kLower) / (kUpper - kLower) - 0.5)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ApplyKernel(double xi, double slope, double randSlope, double peakReach)
        {
            return 1.0 - (1.0 - peakReach) * (slope * Math.Sqrt(xi) + randSlope * xi + (1.0 - slope - randSlope) * xi * xi);
        }
    }
}
