/*
 * Precomputes the sun position for every simulation step. Initialize first builds per-day values
 * (declination, ZGL and an irradiance term) for days 1 to 365, then evaluates elevation and
 * azimuth at the midpoint of each step. The results are stored under each step's start time.
 * GetSunPosition only reads that table, so Initialize must run first.
 */
using System;
using System.Collections.Generic;
using BravoMex.Simulation.General.Methods;

namespace BravoMex.Simulation.General.MeteoModels
{
    public class MeteoSunpositionDin5034 : ISunpositionModel
    {
        private SonnenstandsBerechnung sunpositionCalculation;
        /// <summary>
        /// Latitude sine and cosine and the time-zone offset are computed once in Initialize and
        /// reused for every step.
        /// </summary>
        private double sineOfLatitude;
        private double timezoneOffset;
        private double cosineOfLatitude;

        /// <summary>
        /// Keys are simulation times in seconds at the start of each step; the table is filled in
        /// Initialize.
        /// </summary>
        private Dictionary<int, SunPosition> sunpositions;
        public Dictionary<int, SunPosition> Sunpositions
        {
            get { return sunpositions; }
            set { sunpositions = value; }
        }

        private LocationInfo locationInfo;
        private SimulationInfo simulationInfo;

        public MeteoSunpositionDin5034(LocationInfo locationInfo, SimulationInfo simulationInfo)
        {
            sunpositionCalculation = new SonnenstandsBerechnung();
            this.locationInfo = locationInfo;
            this.simulationInfo = simulationInfo;
        }

        public void Initialize()
        {
            // Math.Sin takes radians, so Latitude must already be in radians.
            sineOfLatitude = Math.Sin(locationInfo.Latitude);
            cosineOfLatitude = Math.Cos(locationInfo.Latitude);
            // Timezone and longitude are passed negated; the returned offset is added to clock
            // hours in CalculateSunPosition.
            timezoneOffset = sunpositionCalculation.OffSetZeitZone(-locationInfo.Timezone, -locationInfo.Longitude);

            Dictionary<int, DailyValues> dailyValues = new Dictionary<int, DailyValues>();

            // Only days 1 through 365 are built, so a simulation running past 365 days makes the
            // lookup in the step loop throw KeyNotFoundException.
            for (int i = 1; i < 366; i++)
            {
                dailyValues.Add(i, CalculateDailyValues(i));
            }


            Sunpositions = new Dictionary<int, SunPosition>();
            int startTime = (int)simulationInfo.StartTime;
            int stopTime = (int)simulationInfo.StopTime;
            for (int simulationTime = startTime; simulationTime < stopTime; simulationTime += (int)simulationInfo.StepSize)
            {
                // The day index is whole elapsed days plus one; for example, 90000 s gives
                // 90000/3600/24 = 1, so day 2. StepSize is truncated to int, and stopTime itself
                // is excluded.
                Sunpositions.Add(simulationTime, CalculateSunPosition(simulationTime, (int)simulationInfo.StepSize, dailyValues[simulationTime / 3600 / 24 + 1]));

            }

        }

        public SunPosition GetSunPosition(int simulationTime)
        {
            // Only step start times produced by Initialize are keys; any other time throws
            // KeyNotFoundException.
            return Sunpositions[simulationTime];
        }

        private DailyValues CalculateDailyValues(int dayOfYear)
        {
            double dayAngle;
            // Initializers run in order, so Deklination sets dayAngle before ZGL reads it.
            DailyValues result = new DailyValues()
            {
                ExtraterrestricIrradiance = 1367 * ((1 + (0.033) * Math.Cos(2 * Math.PI * dayOfYear / 365))),
                Declination = sunpositionCalculation.Deklination(dayOfYear, out dayAngle),
                ZGL = sunpositionCalculation.ZGL(dayAngle)
            };
            // Sine and cosine of declination are cached per day so each step does not recompute
            // them.
            result.CosineOfDeclination = Math.Cos(result.Declination);
            result.SineOfDeclination = Math.Sin(result.Declination);

            return result;
        }

        private SunPosition CalculateSunPosition(int simulationTime, int stepSize, DailyValues dailyValues)
        {

            SunPosition result = new SunPosition();

            // Evaluates at the step midpoint; for example, start 3600 s with step 900 gives 4050
            // s. Integer division rounds odd step sizes down.
            int middleOfStep = simulationTime + stepSize / 2;

            result.ExtraterrestricIrradiance = dailyValues.ExtraterrestricIrradiance;

            // Only hour, minute and second of this timestamp are used, so the date part has no
            // effect.
            DateTime time = new DateTime(2016, 1, 1).AddSeconds(middleOfStep);
            // Fractional hours; for example, 4050 s gives 1 + 7/60 + 30/3600 = 1.125 before the
            // offset is added.
            double localTime = time.Hour + time.Minute / 60d + time.Second / 3600d + timezoneOffset;
            double elevation = sunpositionCalculation.Hoehenwinkel(localTime, dailyValues.ZGL, cosineOfLatitude, dailyValues.CosineOfDeclination, sineOfLatitude, dailyValues.SineOfDeclination);
            result.Elevation = elevation;

            // Azimuth takes the elevation just computed, so it must follow the Hoehenwinkel call.
            double azimuth = sunpositionCalculation.AzimutSonne(elevation, localTime, dailyValues.ZGL, sineOfLatitude, cosineOfLatitude, dailyValues.SineOfDeclination);
            result.Azimuth = azimuth;

            return result;
        }
    }
}
