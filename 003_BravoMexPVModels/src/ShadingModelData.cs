/*
 * Holds the shading settings: a flat shading percentage, a horizon-shading switch, horizon points
 * keyed by int, and the latitude and longitude of the horizon location. Each GUI value carries a
 * resource label, a unit text and Min/Max bounds.
 */
namespace BravoMex.PV.Models
{
    using System.Collections.Generic;
    using BravoMex.Infrastructure.Resources.Properties;

    public class ShadingModelData
    {
        /// <summary>
        /// The internal constructor lets only this assembly create instances. Horizon shading
        /// starts off with no points, and the bounds are 0 to 80 % for shading, -90 to 90 for
        /// latitude and -180 to 180 for longitude.
        /// </summary>
        internal ShadingModelData()
        {
            IsHorizonShading = false;
            ShadingInPercent = new ValueForGui<double>(r => Resources.RS_Verschattung) { Min = 0, Max = 80, UnitText = "%" };
            HorizonPoints = new Dictionary<int, double>();
            LatitudeOfHorizonLocation = new ValueForGui<double>(r => Resources.RS_Breitengrad) { Min = -90, Max = 90, UnitText = "°" };
            LongitudeOfHorizonLocation = new ValueForGui<double>(r => Resources.RS_Laengengrad) { Min = -180, Max = 180, UnitText = "°" };
        }

        public Dictionary<int, double> HorizonPoints { get; set; }

        public bool IsHorizonShading { get; set; }

        public ValueForGui<double> ShadingInPercent { get; set; }

        public ValueForGui<double> LatitudeOfHorizonLocation { get; set; }

        public ValueForGui<double> LongitudeOfHorizonLocation { get; set; }
    }
}
