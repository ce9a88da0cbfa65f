/*
 * Tags MeteoDTO and PVRefModulData with surface number "0" and clears ForKennlinie, on the
 * caller's own objects. It then builds a plant that holds only horizontal meteo components and a
 * main distributor.
 */
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;

namespace QuareTix.PV.Plantbuilder
{
    public class SizingFactorPlantBuilder : MainPlantBuilder
    {
        public PVRefModulDto PVRefModulData { get; set; }
        public MeteoDTO MeteoDTO { get; set; }
        public MeteoModel MeteoModel { get; set; }

        public override Plant BuildPlant()
        {

            this.MeteoDTO.ModelflaechenNr = "0";
            this.PVRefModulData.ModelflaechenNr = "0";
            this.PVRefModulData.ForKennlinie = false;

            Plant = new Plant();
            AcGridModel acGridModel = new AcGridModel();
            acGridModel.Data.IsGesamtverlust = true;
            acGridModel.Data.Gesamtverlust.Value = 0.06;

            // The bool returned here is ignored, so the distributor is added even when it is
            // false.
            this.AddMeteoComponentsHorizontal(this.MeteoModel);
            this.AddGesamtverteiler();

            return Plant;
        }
    }
}
