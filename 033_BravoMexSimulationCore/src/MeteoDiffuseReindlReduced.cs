/*
 * Estimates the diffuse share of global irradiance from the clearness index kt and the sine of the
 * sun's elevation. It uses three linear fits split at kt 0.3 and 0.78, each clamped to a band of
 * the irradiance.
 */
using BravoMex.Simulation.Core.Internal.DiffuseModels;
namespace BravoMex.Simulation.Core
{
    public class MeteoDiffuseReindlReduced : IDiffuseFractionModel
    {
        /// <inheritdoc cref="IDiffuseFractionModel.Initialize"/>
        public void Initialize()
        {

        }

        ///<inheritdoc cref="IDiffuseFractionModel.GetDiffuseFraction(double, double, double, int) "/>
        public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime)
        {
            double diffuse = 0; //[kW/m²]

            //Clearnesss index
            if (kt <= 0.3)
            {
                diffuse = irradiance * (1.02 - 0.254 * kt + 0.0123 * sinh);
                if (diffuse > irradiance)
                    diffuse = irradiance;
            }
            else if (kt <= 0.78)
            {
                // Example: kt 0.5 and sinh 0.5 give 1.4 - 0.8745 + 0.0885 = 0.614 of the
                // irradiance, which lies inside the 0.1 to 0.97 band.
                diffuse = irradiance * (1.4 - 1.749 * kt + 0.177 * sinh);
                if (diffuse > 0.97 * irradiance)
                    diffuse = 0.97 * irradiance;
                if (diffuse < 0.1 * irradiance)
                    diffuse = 0.1 * irradiance;
            }
            else
            {
                diffuse = irradiance * (0.486 * kt - 0.182 * sinh);
                if (diffuse < 0.1 * irradiance)
                    diffuse = 0.1 * irradiance;
            }

            if (diffuse < 0)
                diffuse = 0;
            if (diffuse > irradiance)
                diffuse = irradiance;

            // Zero irradiance gives 0/0, so the result is NaN.
            return diffuse / irradiance;
        }
    }
}
