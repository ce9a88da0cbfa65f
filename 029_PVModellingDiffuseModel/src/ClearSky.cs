/*
 * Turns a list of sun positions into clear-sky irradiance values, one per position, from a power
 * law of the sine of elevation scaled by the extraterrestrial irradiance. The hourly and minute
 * entry points differ only in the block size (24 or 1440 steps) used to scan each day's peak
 * elevation. Positions at or below the horizon give 0.
 */
using System;
using System.Collections.Generic;

namespace PVModelling.DiffuseModel
{
    internal class ClearSky
    {
        private double AFaktor = 0.78;
        private double GammaExponent = 1.15;

        public List<double> CalculateHourlyClearSky(List<SunPosition> hourlySunPos)
        {
            return CalculateListOfClearSky(hourlySunPos, 24);
        }

        public List<double> CalculateMinuteClearSky(List<SunPosition> minuteSunPos)
        {
            return CalculateListOfClearSky(minuteSunPos, 1440);
        }

        private List<double> CalculateListOfClearSky(List<SunPosition> listSunPos, int interval)
        {
            List<double> clearSkyValues = new List<double>();
            double elevationMax = double.NegativeInfinity;
            for (int i = 0; i < listSunPos.Count; i++)
            {
                // The list length must be a whole multiple of interval, because each block start
                // reads interval entries ahead.
                if (i % interval == 0)
                {
                    elevationMax = double.NegativeInfinity;
                    for (int intervalstart = i; intervalstart < i + interval; intervalstart++)
                    {
                        if (listSunPos[intervalstart].Elevation > elevationMax)
                        {
                            elevationMax = listSunPos[intervalstart].Elevation;
                        }
                    }
                }
                double CH = listSunPos[i].Elevation > 0 ? CalculateClearSky(listSunPos[i].Elevation, listSunPos[i].ExtraTerrestric, elevationMax) : 0;
                clearSkyValues.Add(CH);
            }
            return clearSkyValues;
        }
        private double CalculateClearSky(double gamma, double extra, double gammaMax)
        {
            // Elevation is in radians. Example: 30° (0.5236 rad) gives sin 0.5, then 0.5^1.15 ≈
            // 0.4506, times 0.78 ≈ 0.3515, times 1367 ≈ 480.5.
            double I_e = AFaktor * Math.Pow(Math.Sin(gamma), GammaExponent) * extra;
            return I_e;
        }
    }
}
