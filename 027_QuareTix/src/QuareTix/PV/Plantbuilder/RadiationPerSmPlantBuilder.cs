/*
 * Builds a plant that only takes meteo input: horizontal components from Meteo2Data, an energy
 * balance, then inclined components from MeteoData. The horizontal result is not checked, and both
 * properties must be set before BuildPlant.
 */
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;

namespace QuareTix.PV.Plantbuilder
{
    public class RadiationPerSmPlantBuilder : MainPlantBuilder
    {
        public MeteoModel Meteo2Data { get; set; }
        public MeteoDTO MeteoData { get; set; }

        public override Plant BuildPlant()
        {
            Plant = new Plant();
            this.AddMeteoComponentsHorizontal(Meteo2Data);
            this.AddEnergiebilanz();
            this.AddMeteoComponentsInclined(MeteoData);

            return Plant;
        }
    }
}
