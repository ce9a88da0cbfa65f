using System;

namespace PVModelling.DiffuseModel
{
    /// <summary>
    /// Sun position from the astronomical route of NREL's solar position algorithm (days since
    /// J2000, the sun's ecliptic longitude, obliquity, right ascension and declination, sidereal
    /// time and hour angle), with the short series of the Astronomical Almanac. Angles are in
    /// radians; the azimuth counts from north over east, as in Din5034; the times are those of
    /// TimeInfo in the year 2016 that the diffuse model's time stamps use.
    /// </summary>
    internal class NrelSpa : SunPositionCalculator
    {
        private LocationInfo _locationInfo;
        private TimeInfo _timeInfo;
        private double SolarKonstante = 1367; // W/m2

        public NrelSpa(LocationInfo locInfo)
        {
            this._locationInfo = locInfo;
            this._timeInfo = new TimeInfo();
        }

        /// <summary>
        /// The position of one time step, for the simulation engine's NREL sun position model.
        /// </summary>
        internal SunPosition PositionOfTimeStep(double simulationTime, double stepSize)
        {
            return SimulateTimeStep(simulationTime, stepSize);
        }

        protected override SunPosition SimulateTimeStep(double simulationTime, double stepSize)
        {
            double pktTime = simulationTime + (stepSize / 2);
            int dayOfTheYear = this._timeInfo.DayOfYear(pktTime);
            double hourUtc = this._timeInfo.Hour(pktTime) + this._timeInfo.Minute(pktTime) / 60d - this._locationInfo.Timezone;
            double n = (new DateTime(2016, 1, 1).AddDays(dayOfTheYear - 1) - new DateTime(2000, 1, 1, 12, 0, 0)).TotalDays + hourUtc / 24;

            double meanLongitude = (280.460 + 0.9856474 * n) % 360;
            double meanAnomaly = ((357.528 + 0.9856003 * n) % 360) * Math.PI / 180;
            double eclipticLongitude = (meanLongitude + 1.915 * Math.Sin(meanAnomaly) + 0.020 * Math.Sin(2 * meanAnomaly)) * Math.PI / 180;
            double obliquity = (23.439 - 0.0000004 * n) * Math.PI / 180;
            double rightAscension = Math.Atan2(Math.Cos(obliquity) * Math.Sin(eclipticLongitude), Math.Cos(eclipticLongitude));
            double deklination = Math.Asin(Math.Sin(obliquity) * Math.Sin(eclipticLongitude));

            double siderealTimeHours = (6.697375 + 0.0657098242 * n + hourUtc) % 24;
            double stundenwinkel = (siderealTimeHours * 15 + this._locationInfo.Longitude) * Math.PI / 180 - rightAscension;
            double breitenGrad = this._locationInfo.Latitude * Math.PI / 180;

            double elevation = Math.Asin(Math.Sin(breitenGrad) * Math.Sin(deklination) + Math.Cos(breitenGrad) * Math.Cos(deklination) * Math.Cos(stundenwinkel));
            double azimut = Math.Atan2(-Math.Sin(stundenwinkel) * Math.Cos(deklination), Math.Sin(deklination) * Math.Cos(breitenGrad) - Math.Cos(deklination) * Math.Cos(stundenwinkel) * Math.Sin(breitenGrad));
            if (azimut < 0)
            {
                azimut += 2 * Math.PI;
            }
            double einstrahlungExtrateristisch = SolarKonstante * (1 + 0.033 * Math.Cos(2 * Math.PI * dayOfTheYear / 365d));

            return new SunPosition() { Elevation = elevation, Azimut = azimut, ExtraTerrestric = einstrahlungExtrateristisch };
        }
    }
}
