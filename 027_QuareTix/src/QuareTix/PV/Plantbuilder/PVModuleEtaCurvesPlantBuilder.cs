/*
 * Builds a one-module simulation plant that runs through every pairing of the given temperatures
 * and irradiances. BuildPlant first flattens the two axes into two parallel series. It then
 * creates a fresh Plant and adds the temperature series, followed by a generator with a reference
 * module, one field and one module set. Finally it feeds the irradiance series to the generator
 * and reference module, and wires the field to a constant of zero.
 */
using System.Collections.Generic;
using System.Linq;
using QuareTix.PV.Plantbuilder;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;

namespace QuareTix.PV.Plantbuilder
{
    public class PVModuleEtaCurvesPlantBuilder : MainPlantBuilder
    {
        public double[] Irradiance { get; set; }
        public double[] Temperature { get; set; }
        
        public PVRefModulDto PVRefModulData { get; set; }

        public override Plant BuildPlant()
        {
            List<double> irrList = new List<double>();
            List<double> tempList = new List<double>();

            // Temperature is the outer loop. For Irradiance {200, 1000} and Temperature {25, 50},
            // irrList becomes {200, 1000, 200, 1000} and tempList becomes {25, 25, 50, 50}. Both
            // lists always hold Temperature.Length × Irradiance.Length entries, and an empty axis
            // gives empty lists.
            for (int t = 0; t < Temperature.Length; t++)
            {
                for (int e = 0; e < Irradiance.Length; e++)
                {
                    irrList.Add(Irradiance[e]);
                    tempList.Add(Temperature[t]);
                }
            }


            Plant = new Plant();
            
            this.AddTemperatureArrayComponent(tempList.ToArray());

            PVGenerator pvGenerator = this.AddPVGenerator();
            RefPVModul refModul = this.AddPVRefModul(pvGenerator, PVRefModulData);
            PVFeld pvFeld = this.AddPvFeld(pvGenerator, 0, 0, 0, 1, 0);
            this.AddPvModules(pvGenerator, pvFeld.Name, 1, 1, PVRefModulData.ModulflaechenId);

            this.AddIrradianceArrayComponent(irrList.ToArray(), pvGenerator, refModul);
            KonstanteVorgabe konstanteVorgabe = this.AddKonstante(0);
            ConnectConstante(pvFeld, pvGenerator, konstanteVorgabe);

            return Plant;
        }
    }
}
