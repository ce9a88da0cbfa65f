/*
 * Provides solar geometry helpers in radians. Deklination turns a day of year into declination and
 * returns the day angle, which ZGL turns into the equation of time in hours. Stundenwinkel
 * combines clock hour and that correction into an hour angle, the Hoehenwinkel overloads turn
 * latitude, declination and hour angle into elevation, and AzimutSonne derives azimuth from that
 * elevation. HoehenwinkelFuer24h chains these steps for one day, and no state is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.General.Methods
{
    /// <summary>
    /// From http://www.fsz.bgu.tum.de/solvis/energiesparen/sonnenstandsberechnung.html
    /// </summary>

    public class SonnenstandsBerechnung
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Deklination(int day, out double dayAngle)
        {
            // The day angle is also handed back for ZGL; the cosine sum is in degrees and is
            // converted to radians.
            dayAngle = day * 2 * Math.PI / 365;
            return (0.3948 - 23.2559 * Math.Cos(dayAngle + 0.158824961931484) - 0.3915 * Math.Cos(2 * dayAngle + 0.09424777960769379) -
                0.1764 * Math.Cos(3 * dayAngle + 0.4537856055185257)) * Math.PI / 180;
        }
 
        /// <summary>
        /// Berechnung Azimut der Sonne
        /// Quelle: 
        /// http://www.wetteronline.de/lexikon/Azimutwinkel
        /// http://www.tf-solar.com/html/eng/pdf/TF-Solar%20Technical%20Paper%20-%20Sun%20Position.pdf
        /// </summary>    
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double AzimutSonne(double hSonne, double MOZ, double zgl, double sinBreitenGrad, double cosBreitenGrad, double sinDeklination)
        {
            double azimut;
            // Before solar noon (clock hour plus equation of time up to 12) the result is π minus
            // the arc cosine, and afterwards π plus it, so morning values lie in [0, π] and
            // afternoon values in [π, 2π].
            if (MOZ + zgl <= 12)
            {
                azimut = Math.PI - Math.Acos((Math.Sin(hSonne) * sinBreitenGrad - sinDeklination) / (Math.Cos(hSonne) * cosBreitenGrad));
            }
            else
            {
                azimut = Math.PI + Math.Acos((Math.Sin(hSonne) * sinBreitenGrad - sinDeklination) / (Math.Cos(hSonne) * cosBreitenGrad));
            }
            return azimut;
        }

        /// <summary>
        /// Zeitgleichung in Stunden
        /// </summary>   
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double ZGL(double dayAngle)
        {
            // Dividing by 60 gives hours, so the result can be added straight to a decimal clock
            // hour.
            return (0.0066 + 7.3525 * Math.Cos(dayAngle + 1.499237827463129) + 9.9359 * Math.Cos(2 * dayAngle + 1.9006635554218252) +
                0.3387 * Math.Cos(3 * dayAngle + 1.8360863730980346)) / 60;
        }

        /// <summary>
        /// winkeldifferenz zwischen der Nadir des Beobachters und der Nadir des lokalen Mittelmeridian
        /// Quelle: Die Sonnenbahn, Peter Loewer, p.59
        /// </summary> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double OffSetZeitZone(double zeitZone, double laengenGrad)
        {
            return zeitZone - (laengenGrad / 0.261799388);
        }

        /// <summary>
        /// Hoehenwinkel, art 2
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Hoehenwinkel(double cosBreitenGrad, double cosDeklination, double sinBreitenGrad, double sinDeklination, double stundenwinkel)
        {
            // With latitude, declination and hour angle all 0 this gives asin(1) = π/2, the sun at
            // the zenith.
            return Math.Asin(cosBreitenGrad * cosDeklination * Math.Cos(stundenwinkel) + sinBreitenGrad * sinDeklination);
        }

        /// <summary>
        /// Hoehenwinkel, art 2
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Hoehenwinkel(double MOZ, double zgl, double cosBreitenGrad, double cosDeklination, double sinBreitenGrad, double sinDeklination)
        {
            double stundenwinkel = Stundenwinkel(MOZ, zgl);
            return Hoehenwinkel(cosBreitenGrad, cosDeklination, sinBreitenGrad, sinDeklination, stundenwinkel);
        }

        /// <summary>
        /// Berechung von dem Stundenwinkel,  Quelle: 	Die Sonnenbahn, Peter Loewer, S.59
        /// ist gleich wie in andere Programmfunktionen benutzt
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Stundenwinkel(double MOZ, double ZGL)
        {
            // MOZ 10 with ZGL 0 gives 2 × π/12 = π/6; after noon the value turns negative.
            return (12 - (MOZ + ZGL)) * 2 * Math.PI / 24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Hoehenwinkel(double cosBreitenGrad, double cosDeklination, double sinBreitenGrad, double sinDeklination)
        {
            // An hour angle of 0 gives the solar-noon elevation π/2 − |φ − δ|, so φ = 0.8 rad and
            // δ = 0.4 rad give about 1.17 rad.
            return Hoehenwinkel(cosBreitenGrad, cosDeklination, sinBreitenGrad, sinDeklination, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Hoehenwinkel(double breitenGrad, int day)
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
        /// Hoehenwinkel for 24 hours
        /// </summary>
        /// <param name="breitenGrad">Breitengrad [rad]</param>
        /// <param name="day">Tag im Jahr</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<double[]> HoehenwinkelFuer24h(double breitenGrad, int day)
        {
            List<double[]> liste = new List<double[]>();

            double dayAngle;
            double deklination = Deklination(day, out dayAngle);

            // The equation of time is computed once, since it depends only on the day angle.
            double zgl = ZGL(dayAngle);

            double cosBreitenGrad = Math.Cos(breitenGrad);
            double sinBreitenGrad = Math.Sin(breitenGrad);
            double cosDeklination = Math.Cos(deklination);
            double sinDeklination = Math.Sin(deklination);

            // Samples are taken every 0.05 hours, which is 3 minutes of clock time.
            for (double zeitTag = 0.0; zeitTag <= 24.0; zeitTag += 0.05)
            {
                // Index 0 holds the azimuth and index 1 holds the elevation.
                double[] sonnePosition = new double[2];
                // Elevation is filled first because AzimutSonne needs it.
                sonnePosition[1] = Hoehenwinkel(zeitTag, zgl, cosBreitenGrad, cosDeklination, sinBreitenGrad, sinDeklination);
                sonnePosition[0] = AzimutSonne(sonnePosition[1], zeitTag, zgl, sinBreitenGrad, cosBreitenGrad, sinDeklination);
                liste.Add(sonnePosition);
            }
            // Only samples at or above the horizon are kept, so the list is empty on a day the sun
            // never rises.
            return liste.FindAll(o => o[1] >= 0).ToList();
        }
    }
}
