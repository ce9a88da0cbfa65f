/*
 * Builds a simulation plant that drives a heating profile generator from weather data. It adds the
 * horizontal meteo components and the profile generator. It then feeds the generator the climate
 * location's temperature series as ambient temperature. It also creates four vertical surfaces
 * facing each compass direction and wires each surface's tilted global irradiance into the
 * generator input for that direction. Both models are passed in through the constructor and read
 * during BuildPlant.
 */
using QuareTix.PV.Plantbuilder;
using System;
using System.Linq;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;

namespace BravoMex.PV.Plantbuilder
{
    public class HeatProfileFromEnergyPlantBuilder : MainPlantBuilder
    {
        public ThermalModel ThermalModel { get; set; }
        public MeteoModel MeteoModel { get; set; }

        public HeatProfileFromEnergyPlantBuilder(ThermalModel thermalModel, MeteoModel meteoModel)
        {
            this.ThermalModel = thermalModel;
            this.MeteoModel = meteoModel;
        }

        public override Plant BuildPlant()
        {
            // Each call starts a new plant, so repeated builds do not pile up components.
            this.Plant = new Plant();
            this.AddMeteoComponentsHorizontal(this.MeteoModel);
            ProfileGenerator profileGenerator = this.AddHeatingProfileGenerator(this.ThermalModel);

            double[] values = this.MeteoModel.Data.ClimateLocationModel.Data.ValuesTemperature.ToArray();
            var arrayVorgabeComponentTemperatur = this.AddTemperatureArrayComponentForHeatProfile(values);

            // Four passes with azimuth 0, 90, 180 and 270 degrees.
            for (int i = 0; i < 360; i += 90)
            {
                MeteoDTO meteoData = new MeteoDTO();

                // The azimuth in degrees doubles as the surface number, so each of the four
                // surfaces gets its own key.
                meteoData.ModelflaechenNr = i.ToString();
                meteoData.AusrichtungRad = i * Math.PI / 180;
                // π/2 radians, i.e. a 90° tilt: each surface is vertical, like a wall.
                meteoData.NeigungRad = 1.5707963267948966;
                // The same ground reflectance of 0.2 for each of the 12 months.
                meteoData.Albedo = new double[12]
                {
                    0.2,
                    0.2,
                    0.2,
                    0.2,
                    0.2,
                    0.2,
                    0.2,
                    0.2,
                    0.2,
                    0.2,
                    0.2,
                    0.2
                };
                
                var meteoBlockModule = this.AddMeteoComponentsInclined(meteoData);
                // The mapping assumes azimuth 0 is north, 90 east and 180 south; the default
                // branch is only reached for 270, west.
                switch(i) 
                {
                    case 180:
                        this.Plant.AddConnection(profileGenerator.InEGlobalSouth, meteoBlockModule.IrradianceGlobalTiltedOut);
                        break;
                    case 90:
                        this.Plant.AddConnection(profileGenerator.InEGlobalEast, meteoBlockModule.IrradianceGlobalTiltedOut);
                        break;
                    case 0:
                        this.Plant.AddConnection(profileGenerator.InEGlobalNorth, meteoBlockModule.IrradianceGlobalTiltedOut);
                        break;
                    default:
                        this.Plant.AddConnection(profileGenerator.InEGlobalWest, meteoBlockModule.IrradianceGlobalTiltedOut);
                        break;
                }      
            }
            
           
          
            // The climate temperature series becomes the generator's ambient temperature input.
            this.Plant.AddConnection(arrayVorgabeComponentTemperatur.wertOut, profileGenerator.InTAmbient);

            return this.Plant;
        }
    }
}
