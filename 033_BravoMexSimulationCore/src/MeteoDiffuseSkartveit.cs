/*
 * Computes the diffuse fraction from kt and the sun's elevation. Up to kt 0.2 the sky is fully
 * diffuse, then a sine-eased curve runs up to an elevation-dependent limit, and beyond that limit
 * kt times the direct fraction stays at its value at the limit.
 */
using BravoMex.Simulation.Core.Internal.DiffuseModels;
using System;

namespace BravoMex.Simulation.Core
{
   public class MeteoDiffuseSkartveit : IDiffuseFractionModel
    {
        /// <inheritdoc cref="IDiffuseFractionModel.Initialize"/>
        public void Initialize()
        {
            
        }

        ///<inheritdoc cref="IDiffuseFractionModel.GetDiffuseFraction(double, double, double, int) "/>
        public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime)
        {
            double diffuse = 0;

            double sunAngle = Math.Asin(sinh) * 180 / Math.PI;//[grad]
            double kt1 = 0.20; //[-]
            // At a 30° sun exp(-1.8) ≈ 0.165, so kt21 ≈ 0.777, the upper limit kt31 * kt21 ≈
            // 0.847, and c ≈ 0.221.
            double kt21 = 0.87 - 0.56 * Math.Exp(-0.06 * sunAngle);
            double kt31 = 1.09;

            double c = 0.15 + 0.43 * Math.Exp(-0.06 * sunAngle);
            double a = 0.27; //[-]
            double b = 0;//[-]

            //Clearness index
            if (kt <= kt1)
            {
                diffuse = 1;
            }
            else if (kt <= (kt31 * kt21))
            {
                double x2 = CalcX(kt, kt1, kt21);
                diffuse = CalcClearnessIndices(x2, a, b, c);
            }
            else
            {

                double x3 = CalcX(kt31 * kt21, kt1, kt21);
                double diffuseFraction2 = CalcClearnessIndices(x3, a, b, c);

                diffuse = 1 - kt31 * kt21 * (1 - diffuseFraction2) / kt;
            }

            if (diffuse < 0)
                diffuse = 0;

            return diffuse;
        }

        double CalcX(double kt, double kt1, double kt2)
        {
            // Maps kt from kt1..kt2 onto 0..1 along a half sine, so kt1 gives 0, the midpoint 0.5
            // and kt2 gives 1.
            return 0.5 * (1 + Math.Sin(Math.PI * ((kt - kt1) / (kt2 - kt1) - 0.5)));
        }

        double CalcClearnessIndices(double x, double a, double b, double c)
        {
            // An x of 0 gives 1, and an x of 1 gives c, because a + b + (1 - a - b) sums to 1.
            return 1 - (1 - c) * (a * Math.Sqrt(x) + b * x + (1 - a - b) * x * x);
        }
    }
}
