/*
 * Builds a plant that evaluates many panel orientations at once. After the horizontal meteo
 * components, it adds one inclined meteo block for every tilt and azimuth pair on a grid. The grid
 * runs from the min to the max values, with both ends included, in the configured steps. With the
 * defaults, 7 tilts × 13 azimuths give 91 blocks. MeteoData and MeteoModel must be set before
 * BuildPlant is called.
 */
using QuareTix.PV.Common;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;

namespace QuareTix.PV.Plantbuilder
{
    public class BestOrientationPlantBuilder : MainPlantBuilder
    {
        public MeteoDTO MeteoData { get; set; }
        public double AlphaMin;
        public double AlphaMax = 360.0;
        public double AlphaStep = 30.0;
        public double GammaMin;
        public double GammaMax = 90.0;
        public double GammaStep = 15.0;
        public MeteoModel MeteoModel { get; set; }

        public override Plant BuildPlant()
        {
            this.Plant = new Plant();
            this.AddMeteoComponentsHorizontal(this.MeteoModel);

            // Both loops need a positive step; a step of zero or less never reaches the maximum.
            for (double i = this.GammaMin; 
                i <= this.GammaMax; 
                i += this.GammaStep)
            {
                for (double j = this.AlphaMin; 
                    j <= this.AlphaMax; 
                    j += this.AlphaStep)
                {
                    // The same MeteoData object is rewritten each pass; the key, e.g. "15;30",
                    // tells the blocks apart by tilt and azimuth.
                    this.MeteoData.ModelflaechenNr = $"{i};{j}";
                    this.MeteoData.NeigungRad = i.ToSIValue(BravoMex.Common.UnitConversion.Unit.Grad);
                    this.MeteoData.AusrichtungRad = j.ToSIValue(BravoMex.Common.UnitConversion.Unit.Grad);
                    this.AddMeteoComponentsInclined(this.MeteoData);
                }
            }
            return this.Plant;
        }
    }
}
