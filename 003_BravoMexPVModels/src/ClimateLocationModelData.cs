/*
 * Holds, as private fields, the state of a location used in PV simulation: time zone, coordinates,
 * altitude, ground and extreme temperatures, atmospheric pressure series and an integer cloud
 * layer.
 */
namespace BravoMex.PV.Models
{
    /// <summary>Modèle de localisation pour la simulation PV</summary>
    public partial class ClimateLocationModelData
    {
        /// <summary>
        /// The time zone is kept in three forms: a name, an ISO code and a numeric index.
        /// </summary>
        private string timeZone;
        private string timeZoneIsoCode;
        private double timeZoneIndex;
        private double groundTemperature;
        private string country;
        private string state;
        private string idLocation;
        private double latitude;
        private double altitude;
        private double longitude;
        private double tempMin;
        private double tempMax;
        private string pressView;
        /// <summary>
        /// Both pressure lists start null until assigned.
        /// </summary>
        private System.Collections.Generic.List<double> atmosPressure;
        private System.Collections.Generic.List<double> atmosPressureOld;
        private int cloudLayer;
    }
}
