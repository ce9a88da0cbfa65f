/*
 * Turns a sparse horizon profile, keyed by azimuth in degrees with elevation in degrees, into one
 * elevation per whole degree from 0 to 359, both converted to radians. Missing 0 and 360 entries
 * are added to the caller's list first, so every degree has a point below and above it to
 * interpolate between.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.Core
{
    public class HorizontWinkelberechnung
    {
        public SortedList<double, double> Get360GradHorizont(SortedList<double, double> horizontpunkte)
        {
            var horizont = new SortedList<double, double>();

            if (!horizontpunkte.ContainsKey(0))
            {
                var first = horizontpunkte.First();
                var last = horizontpunkte.Last();

                // Wraps linearly across north. Example: first (10, 5) and last (350, 3) give x =
                // 20, steg = 0.1, so key 0 gets 3 + 0.1 * 10 = 4.
                var x = first.Key + 360 - last.Key;
                var steg = (first.Value - last.Value) / (double)x;

                var y = last.Value + steg * (360 - last.Key);
                horizontpunkte.Add(0, Math.Round(y, 2));
            }

            if (!horizontpunkte.ContainsKey(360))
            {
                horizontpunkte.Add(360, horizontpunkte.First(w => w.Key == 0).Value);
            }

            for (int i = 0; i < 360; i++)
            {
                // The 0 and 360 keys guarantee both lookups succeed for every i from 0 to 359.
                // Only these two bracketing points are range-checked.
                var next = horizontpunkte.Last(w => w.Key <= i);
                var after = horizontpunkte.First(w => w.Key > i);

                if (next.Value < 0 || after.Value < 0)
                {
                    throw new Exception("HorizontWinkelberechnung.GetHorizontwinkel. Horizontwinkel ist negativ.");
                }

                if (next.Value > 90 || after.Value > 90)
                {
                    throw new Exception("HorizontWinkelberechnung.GetHorizontwinkel. Horizontwinkel ist kleiner HN.");
                }

                // Linear interpolation between the bracketing points, evaluated at degree i.
                var ergebnis = next.Value + (after.Value - next.Value) / (after.Key - next.Key) * (i - next.Key);

                horizont.Add(Convert(i), Convert(ergebnis));
            }

            return horizont;
        }

        private double Convert(double a)
        {
            return a * (Math.PI / 180.0);
        }
    }
}
