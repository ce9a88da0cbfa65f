/*
 * Computes sun position in radians from day number, latitude and a clock time given in hours.
 * Deklination also returns the day angle that ZGL needs. The Hoehenwinkel overloads narrow down to
 * one formula: either the hour angle comes from Stundenwinkel, or a hour angle of 0 gives the noon
 * altitude. HoehenwinkelFuer24h chains all of these steps to produce an azimuth and altitude table
 * for one day.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.Core
{
    public class SonnenstandsBerechnung
    {
        /// <summary>
        /// Deklination
        /// </summary>
        public double Deklination(int day, out double dayAngle)
        {
            // The day number is mapped onto a full circle over 365 days, and the Fourier-style sum
            // is converted from degrees to radians.
            dayAngle = day * 2.0 * Math.PI / 365.0;
            return (0.3948 - 23.2559 * Math.Cos(dayAngle + (0.158824961931484)) - 0.3915 * Math.Cos(2.0 * dayAngle + (0.09424777960769379)) - 0.1764 * Math.Cos(3.0 * dayAngle + (0.4537856055185257))) * Math.PI / 180.0;
        }

        public double AzimutSonne(double hSonne, double MOZ, double zgl, double sinBreitenGrad, double cosBreitenGrad, double sinDeklination)
        {
            double azimut;

            // Before MOZ + zgl reaches 12 the azimuth lies below π, and after that it lies above
            // π. Both branches use the same acos term, so the morning and afternoon values mirror
            // each other around π.
            if ((MOZ + zgl) <= 12)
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
        /// The sum is divided by 60 so that it shares the hour unit of MOZ, which Stundenwinkel and
        /// AzimutSonne add it to.
        /// </summary>
        public double ZGL(double dayAngle)
        {
            return ((0.0066 + 7.3525 * Math.Cos(dayAngle + (1.499237827463129)) + 9.9359 * Math.Cos(2.0 * dayAngle + (1.9006635554218252)) + 0.3387 * Math.Cos(3.0 * dayAngle + (1.8360863730980346)))) / 60.0;
        }

        public double OffSetZeitZone(double zeitZone, double laengenGrad)
        {
            return zeitZone - (laengenGrad / 0.261799388);
        }

        public double Hoehenwinkel(double cosBreitenGrad, double cosDeklination, double sinBreitenGrad, double sinDeklination, double stundenwinkel)
        {
            return Math.Asin(cosBreitenGrad * cosDeklination * Math.Cos(stundenwinkel) + sinBreitenGrad * sinDeklination);
        }

        public double Hoehenwinkel(double MOZ, double zgl, double cosBreitenGrad, double cosDeklination, double sinBreitenGrad, double sinDeklination)
        {
            double stundenwinkel = Stundenwinkel(MOZ, zgl);
            return Hoehenwinkel(cosBreitenGrad, cosDeklination, sinBreitenGrad, sinDeklination, stundenwinkel);
        }

        /// <summary>
        /// Example: MOZ 10 and ZGL 0 give (12 − 10) * 2π / 24 = π/6, which is positive before 12
        /// and zero at 12.
        /// </summary>
        public double Stundenwinkel(double MOZ, double ZGL)
        {
            return (12.0 - (MOZ + ZGL)) * 2.0 * Math.PI / 24.0;
        }

        /// <summary>
        /// Passes an hour angle of 0, the case that Stundenwinkel yields when MOZ + ZGL equals 12.
        /// </summary>
        public double Hoehenwinkel(double cosBreitenGrad, double cosDeklination, double sinBreitenGrad, double sinDeklination)
        {
            return Hoehenwinkel(cosBreitenGrad, cosDeklination, sinBreitenGrad, sinDeklination, 0);
        }

        /// <summary>
        /// breitenGrad is expected in radians because it goes straight into Math.Cos. ZGL is not
        /// used, since the hour angle is fixed at 0.
        /// </summary>
        public double Hoehenwinkel(double breitenGrad, int day)
        {
            double dayAngle;

            var deklination = Deklination(day, out dayAngle);

            var cosBreitenGrad = Math.Cos(breitenGrad);
            var sinBreitenGrad = Math.Sin(breitenGrad);

            var cosDeklination = Math.Cos(deklination);
            var sinDeklination = Math.Sin(deklination);

            return Hoehenwinkel(cosBreitenGrad, cosDeklination, sinBreitenGrad, sinDeklination);
        }

        public List<double[]> HoehenwinkelFuer24h(double breitenGrad, int day)
        {
            // Samples are collected unfiltered. After the loop, only those with a non-negative
            // altitude are kept, so the points where the sun is below the horizon are dropped.
            List<double[]> result = new List<double[]>();

            double dayAngle;

            // Deklination
            var declination = Deklination(day, out dayAngle);

            // ZGL
            var zgl = ZGL(dayAngle);

            // Brietngrade
            var cosBreitenGrad = Math.Cos(breitenGrad);
            var sinBreitenGrad = Math.Sin(breitenGrad);

            // Deklination
            var cosDeklination = Math.Cos(declination);
            var sinDeklination = Math.Sin(declination);

            // Alle 0,05 Stunden den Sonnenstand bestimmen.
            for (double i = 0; i <= 24; i = i + 0.05)
            {
                // Each entry holds azimuth at index 0 and altitude at index 1. Altitude is
                // computed first because AzimutSonne takes it as input. Stepping by 0.05
                // accumulates floating-point error, so the final sample near 24 may or may not be
                // included.
                double[] array = new double[2];

                // Hoehenwinkel
                array[1] = Hoehenwinkel(i, zgl, cosBreitenGrad, cosDeklination, sinBreitenGrad, sinDeklination);

                // Azimut
                array[0] = AzimutSonne(array[1], i, zgl, sinBreitenGrad, cosBreitenGrad, sinDeklination);
                result.Add(array);
            }

            // Negativen Hoehenwinkel entfernen
            return result.FindAll(v => v[1] >= 0).ToList();
        }
    }
}
