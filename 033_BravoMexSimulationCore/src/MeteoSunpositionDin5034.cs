/*
 * Precomputes sun elevation, azimuth and extraterrestrial irradiance for each simulation step and
 * stores them by step start time. Initialize must run first. It caches the latitude sine and
 * cosine and the time offset, then builds per-day values for days 1 to 365. It then evaluates
 * every step from those values, and the public GetSunPosition only looks results up.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.Simulation.Core
{
    public class MeteoSunpositionDin5034 : Internal.SunPositionModels.ISunPositionModel
    {
        /// <summary>
        /// Keyed by step start time in seconds and filled by Initialize; stays null until then.
        /// </summary>
        private Dictionary<int, SunPosition> _Sunpositions;
        private SonnenstandsBerechnung _din5034;
        private double offsetZeitZone;
        private LocationInfo _LocationInfo;
        private double sinBreitengrad;
        private double cosBreitengrad;
        private SimulationInfo _simulationInfo;

        public Dictionary<int, SunPosition> Sunpositions { get => _Sunpositions; set => _Sunpositions = value; }

        public MeteoSunpositionDin5034(LocationInfo locationInfo,SimulationInfo simulationInfo)
        {
            this._din5034 = new SonnenstandsBerechnung(); // Instance of sunpositon calculation model to access calculation methods
            this._LocationInfo = locationInfo;
            this._simulationInfo = simulationInfo;
        }

        public void Initialize()
        {
            // Math.Sin and Math.Cos take radians, so Latitude is used as radians; the results are
            // cached because every step reuses them.
            this.sinBreitengrad = Math.Sin(_LocationInfo.Latitude);
            this.cosBreitengrad = Math.Cos(_LocationInfo.Latitude);
            this.offsetZeitZone = _din5034.OffSetZeitZone(-_LocationInfo.Timezone, -_LocationInfo.Longitude);

            // compute daily values for 365 days 
            var dailyValues = new Dictionary<int, DailyValues>();
            // Covers days 1 through 365, matching the 1-based day index derived from seconds
            // below.
            for (var dayNumber = 1; dayNumber < 366; dayNumber++)
                dailyValues.Add(dayNumber, GetDayilyValues(dayNumber));


            // compute sunpositions for simulation
            Sunpositions = new Dictionary<int, SunPosition>();
            int endOfSimulation = (int)_simulationInfo.StopTime;
            // StopTime is exclusive: with StartTime 0, StopTime 7200 and StepSize 3600, the keys
            // are 0 and 3600.
            for (var i = (int)_simulationInfo.StartTime; i < endOfSimulation; i += (int)_simulationInfo.StepSize)
            {
                // Seconds map to a 1-based day: 90000 / 3600 / 24 = 1 in integer division, plus 1
                // gives day 2.
                Sunpositions.Add(i, GetSunPosition(i, (int)_simulationInfo.StepSize, dailyValues[(i / 3600 / 24) + 1]));
            }
        }

        public SunPosition GetSunPosition(int simulationTime)
        {
            // Only step start times produced by Initialize are keys; any other time throws
            // KeyNotFoundException.
            return Sunpositions[simulationTime];
        }

        // calculate the azimut and elevation of the sun

        SunPosition GetSunPosition(int simulationTime, int stepSize, DailyValues dailyValues)
        {
            var sunpostion = new SunPosition();
            // Example: step 3600 with size 3600 is evaluated at 5400 s, which is 01:30.
            var timeToCalculate = simulationTime + stepSize / 2;  // Zeitschritt in der Mitte rechen wegen Steigungsänderung
            sunpostion.ExtraterrestricIrradiance = dailyValues.ExtraterrestricIrradiance;

            // the calculation is based on utc Time
            var datetime = new DateTime(2016, 1, 1).AddSeconds(timeToCalculate);

            // Only hour, minute and second are read, so the base date does not change the result;
            // offsetZeitZone then shifts this hour value.
            var time = datetime.Hour + datetime.Minute / 60.0 + datetime.Second / 3600.0 + offsetZeitZone; // time of day in utc

            var elevation = _din5034.Hoehenwinkel(time, dailyValues.ZGL, cosBreitengrad, dailyValues.CosineOfDeclination, this.sinBreitengrad, dailyValues.SineOfDeclination);
            sunpostion.Elevation = elevation;

            var azimut = _din5034.AzimutSonne(elevation, time, dailyValues.ZGL, this.sinBreitengrad, this.cosBreitengrad, dailyValues.SineOfDeclination);
            sunpostion.Azimuth = azimut;

            return sunpostion;
        }

        // declination, and ExtraterrestricIrradiance are daily values
        private DailyValues GetDayilyValues(int dayNumber)
        {
            // Declination must stay before ZGL in this initializer because its out value eotd
            // feeds ZGL; on day 1 the irradiance is 1367 × (1 + 0.033 × cos(2π/365)) ≈ 1412.1.
            var value = new DailyValues
            {
                ExtraterrestricIrradiance = 1367 * (1 + 0.033 * Math.Cos(2 * Math.PI * dayNumber / 365)),  //DIN 5034 RICHTIG
                Declination = _din5034.Deklination(dayNumber, out var eotd),
                ZGL = _din5034.ZGL(eotd),
            };

            // values used for calculations
            value.CosineOfDeclination = Math.Cos(value.Declination);
            value.SineOfDeclination = Math.Sin(value.Declination);

            return value;
        }
    }
}
