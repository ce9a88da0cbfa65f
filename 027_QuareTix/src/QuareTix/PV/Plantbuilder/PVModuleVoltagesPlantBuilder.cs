/*
 * Builds a one-module plant for a single operating point, with one scalar temperature and one
 * scalar irradiance instead of series. The call order is: temperature, generator, reference
 * module, field, modules, irradiance (through AddEinstrahlungsComponent), then a zero constant
 * wired to the field. BuildPlant returns the new Plant.
 */
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;

namespace QuareTix.PV.Plantbuilder
{
    public class PVModuleVoltagesPlantBuilder : MainPlantBuilder
    {
        public double Einstrahlung { get; set; }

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

            this.AddEinstrahlungsComponent(Einstrahlung, pvGenerator, refModul);
            KonstanteVorgabe konstanteVorgabe = this.AddKonstante(0);
            ConnectConstante(pvFeld, pvGenerator, konstanteVorgabe);
        
           

            return Plant;
        }
    }
}
