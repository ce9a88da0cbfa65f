/*
 * Builds a minimal grid-connected plant: horizontal meteo components, one generator whose
 * reference module is added with MeteoDTO, a single field with one module set, and an ideal MPP
 * tracker on that field. All three properties must be set before BuildPlant.
 */
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;

namespace QuareTix.PV.Plantbuilder
{
    public class PVOnGridPlant1ModulBuilder : MainPlantBuilder
    {
        public PVRefModulDto PVRefModulData { get; set; }
        public MeteoDTO MeteoDTO { get; set; }
        public MeteoModel MeteoModel { get; set; }

        public override Plant BuildPlant()
        {
            // These assignments change the caller's DTO objects themselves. The same instances
            // therefore leave BuildPlant tagged with surface number "0" and with ForKennlinie
            // false.
            this.MeteoDTO.ModelflaechenNr = "0";
            this.PVRefModulData.ModelflaechenNr = "0";
            this.PVRefModulData.ForKennlinie = false;

            Plant = new Plant();
            AcGridModel acGridModel = new AcGridModel();
            acGridModel.Data.IsGesamtverlust = true;
            acGridModel.Data.Gesamtverlust.Value = 0.06;

            // The bool returned here is ignored, so the build goes on even when it is false.
            this.AddMeteoComponentsHorizontal(this.MeteoModel);
           
            PVGenerator pvGenerator = this.AddPVGenerator();
            this.AddRefModulWithRadiation(pvGenerator, MeteoDTO, PVRefModulData);
            PVFeld pvFeld = this.AddPvFeld(pvGenerator, 0,0, 0, 1, 0);
            this.AddPvModules(pvGenerator, pvFeld.Name, 1, 1, PVRefModulData.ModulflaechenId);
            this.AddIdealenMppTrackerPVFeld(pvGenerator, pvFeld);

            return Plant;
        }
    }
}
