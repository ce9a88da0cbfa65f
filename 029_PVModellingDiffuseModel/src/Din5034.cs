/*
 * Computes sun elevation, azimuth and extraterrestrial irradiance for each time step at one
 * location, evaluated at the middle of the step. Declination, equation of time and
 * extraterrestrial irradiance depend only on the day of year. They are recomputed in DayValues
 * only when the day changes and are shared with SimulateTimeStep through fields; all angles are in
 * radians. Clock time is shifted to mean local time by a longitude and time-zone offset fixed in
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PVModelling.DiffuseModel
{
    internal class Din5034 : SunPositionCalculator
    {
        private LocationInfo _locationInfo;
        private TimeInfo _timeInfo;
        private double einstrahlungExtrateristisch;
        private double deklination;

        private double zgl;

        private double SolarKonstante = 1367; // W/m2
        private double cosDeklination;
        private double sinDeklination;
        private double dayOfYearMemory;

        private double offset;

        private double sinBreitenGrad;
        private double cosBreitenGrad;

        public Din5034(LocationInfo locInfo)
        {
            this._locationInfo = locInfo;
            this._timeInfo = new TimeInfo();
            double breitenGrad = (2 * Math.PI / 360) * this._locationInfo.Latitude; //rad
            double laengenGrad = (2 * Math.PI / -360) * this._locationInfo.Longitude;

            this.sinBreitenGrad = Math.Sin(breitenGrad);
            this.cosBreitenGrad = Math.Cos(breitenGrad);

            // offset is the longitude divided by 15 minus the time zone in hours, which turns
            // clock time into mean local time; 0.261799388 is 15° in radians. Example: longitude
            // 11.6 and zone 1 give 0.773 − 1 ≈ −0.227 h.
            this.offset = OffSetZeitZone(-this._locationInfo.Timezone, laengenGrad);
        }

        protected override SunPosition SimulateTimeStep(double simulationTime, double stepSize)
        {
            // The step is evaluated at its midpoint. Seconds are dropped, since only the hour and
            // minute enter MOZ.
            double pktTime = simulationTime + (stepSize / 2);

            int stundeDesTages = this._timeInfo.Hour(pktTime);
            int minute = this._timeInfo.Minute(pktTime);
            int dayOfTheYear = this._timeInfo.DayOfYear(pktTime);

            // dayOfYearMemory starts at 0, so the first step loads the day values.
            if (dayOfTheYear != this.dayOfYearMemory)
            {
                this.dayOfYearMemory = dayOfTheYear;
                DayValues(dayOfTheYear);
            }

            double MOZ = stundeDesTages + minute / 60d + offset;
            
            double elevation = Hoehenwinkel(MOZ, zgl, cosBreitenGrad, cosDeklination, sinBreitenGrad, sinDeklination);
            double azimut = AzimutSonne(elevation, MOZ, zgl, sinBreitenGrad, cosBreitenGrad, sinDeklination);

            return new SunPosition() { Elevation = elevation, Azimut = azimut, ExtraTerrestric = einstrahlungExtrateristisch };
        }


        /// <summary>
        /// Extraterrestrial irradiance varies by ±3.3% around 1367 over the year: day 1 gives about
        /// 1412.1 and day 182 about 1321.9.
        /// </summary>
        private void DayValues(int day)
        {
            einstrahlungExtrateristisch = (SolarKonstante * (1 + 0.033 * Math.Cos(2 * Math.PI * day / 365d)));
            double dayAngle;
            deklination = Deklination(day, out dayAngle);
            zgl = ZGL(dayAngle);
            cosDeklination = Math.Cos(deklination);
            sinDeklination = Math.Sin(deklination);

        }



        /// <summary>
        /// dayAngle is passed on to ZGL. The series is evaluated in degrees and then converted to
        /// radians.
        /// </summary>
        private double Deklination(int day, out double dayAngle)
        {
            dayAngle = day * 2d * Math.PI / 365;
            return (0.3948 - 23.2559 * Math.Cos(dayAngle + (0.158824961931484)) - 0.3915 * Math.Cos(2 * dayAngle + (0.09424777960769379)) - 0.1764 * Math.Cos(3 * dayAngle + (0.4537856055185257))) * Math.PI / 180;
        }

        private double AzimutSonne(double hSonne, double MOZ, double zgl, double sinBreitenGrad, double cosBreitenGrad, double sinDeklination)
        {

            double alpha;
            // Before true solar noon the azimuth is π minus the arc cosine, and afterwards π plus
            // it, so noon gives π and values span 0 to 2π.
            if (MOZ + zgl <= 12)
            {
                alpha = Math.PI - Math.Acos((Math.Sin(hSonne) * sinBreitenGrad - sinDeklination) / (Math.Cos(hSonne) * cosBreitenGrad));
            }
            else
            {
                alpha = Math.PI + Math.Acos((Math.Sin(hSonne) * sinBreitenGrad - sinDeklination) / (Math.Cos(hSonne) * cosBreitenGrad));
            }

            return alpha;
        }

        /// <summary>
        /// The series is divided by 60, so the result is in hours and can be added to MOZ directly.
        /// </summary>
        private double ZGL(double dayAngle)
        {
            return ((0.0066 + 7.3525 * Math.Cos(dayAngle + 1.499237827463129) + 9.9359 * Math.Cos(2 * dayAngle + 1.9006635554218252) + 0.3387 * Math.Cos(3 * dayAngle + 1.8360863730980346)) / 60);
        }

        private double OffSetZeitZone(double zeitZone, double laengenGrad)
        {
            return (zeitZone - laengenGrad / 0.261799388);
        }

        private double Hoehenwinkel(double cosBreitenGrad, double cosDeklination, double sinBreitenGrad, double sinDeklination, double stundenwinkel)
        {
            // Elevation from latitude φ, declination δ and hour angle ω: asin(cos φ cos δ cos ω +
            // sin φ sin δ).
            return Math.Asin((cosBreitenGrad * cosDeklination * Math.Cos(stundenwinkel) + sinBreitenGrad * sinDeklination));
        }

        private double Hoehenwinkel(double MOZ, double zgl, double cosBreitenGrad, double cosDeklination, double sinBreitenGrad, double sinDeklination)
        {
            double stundenwinkel = Stundenwinkel(MOZ, zgl);
            return Hoehenwinkel(cosBreitenGrad, cosDeklination, sinBreitenGrad, sinDeklination, stundenwinkel);
        }

        private double Stundenwinkel(double MOZ, double ZGL)
        {
            // The hour angle changes by 15° per hour, is zero at true noon and is positive before
            // it. Example: MOZ + ZGL = 9 gives 3 × π/12 = π/4.
            return (12 - (MOZ + ZGL)) * 2 * Math.PI / 24; //rad
        }

        /// <summary>
        /// Noon elevation, with an hour angle of 0.
        /// </summary>
        private double Hoehenwinkel(double cosBreitenGrad, double cosDeklination, double sinBreitenGrad, double sinDeklination)
        {
            double stundenwinkel = 0; // Mittag
            return Hoehenwinkel(cosBreitenGrad, cosDeklination, sinBreitenGrad, sinDeklination, stundenwinkel);
        }

        /// <summary>
        /// Noon elevation for a latitude in radians on a given day, computed fresh without using
        /// the cached day values.
        /// </summary>
        private double Hoehenwinkel(double breitenGrad, int day)
        {
            double dayAngle;
            double deklination = Deklination(day, out dayAngle);
            double cosBreitenGrad = Math.Cos(breitenGrad);
            double sinBreitenGrad = Math.Sin(breitenGrad);
            double cosDeklination = Math.Cos(deklination);
            double sinDeklination = Math.Sin(deklination);
            return Hoehenwinkel(cosBreitenGrad, cosDeklination, sinBreitenGrad, sinDeklination);

        }

        /// <summary>
        /// Samples one day up to 24 h in 0.05 h steps, using time directly as mean local time
        /// without the location offset. It keeps the [azimuth, elevation] pairs where the sun is at
        /// or above the horizon.
        /// </summary>
        private List<double[]> HoehenwinkelFuer24h(double breitenGrad, int day)
        {
            List<double[]> sunPos = new List<double[]>();
            double dayAngle;
            double deklination = Deklination(day, out dayAngle);
            double zgl = ZGL(dayAngle);
            double cosBreitenGrad = Math.Cos(breitenGrad);
            double sinBreitenGrad = Math.Sin(breitenGrad);
            double cosDeklination = Math.Cos(deklination);
            double sinDeklination = Math.Sin(deklination);
            for (double time = 0; time <= 24; time += 0.05)
            {
                double[] sunpospkt = new double[2];
                double sunHeight = Hoehenwinkel(time, zgl, cosBreitenGrad, cosDeklination, sinBreitenGrad, sinDeklination);
                double azimut = AzimutSonne(sunHeight, time, zgl, sinBreitenGrad, cosBreitenGrad, sinDeklination);
                sunpospkt[0] = azimut; //radians
                sunpospkt[1] = sunHeight; //radians
                sunPos.Add(sunpospkt);
            }


            return sunPos.FindAll(v=>v[1]>=0).ToList();
        }

    }
}
