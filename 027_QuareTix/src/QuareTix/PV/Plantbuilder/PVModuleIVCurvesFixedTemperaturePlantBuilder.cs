/*
 * Builds a one-module plant that holds temperature at the single Temperatur value while irradiance
 * steps through the Einstrahlung array. BuildPlant creates a fresh Plant and adds the scalar
 * temperature, then a generator with a reference module, one field and its modules. It attaches
 * the irradiance series to the generator and reference module, and connects the field to a zero
 * constant.
 */
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;

namespace QuareTix.PV.Plantbuilder
{
    public class PVModuleIVCurvesFixedTemperaturePlantBuilder : MainPlantBuilder
    {
        public double[] Einstrahlung { get; set; }
        public double Temperatur { get; set; }
        
        public PVRefModulDto PVRefModulData { get; set; }

        public override Plant BuildPlant()
        {
            Plant = new Plant();

           
            this.AddTemperatureComponent(Temperatur);
          
            PVGenerator pvGenerator = this.AddPVGenerator();
            RefPVModul refModul = this.AddPVRefModul(pvGenerator, PVRefModulData);
            PVFeld pvFeld = this.AddPvFeld(pvGenerator, 0,0,0,1,0);
            this.AddPvModules(pvGenerator, pvFeld.Name, 1, 1, PVRefModulData.ModulflaechenId);

            this.AddIrradianceArrayComponent(Einstrahlung, pvGenerator, refModul);
            KonstanteVorgabe konstanteVorgabe = this.AddKonstante(0);
            ConnectConstante(pvFeld, pvGenerator, konstanteVorgabe);
        
            return Plant;
        }
    }
}
