using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BravoMex.Common;
using PVModelling.MinuteSplitter;

namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// Makes the 525600 minute values of global irradiance (W/m²) of a year from the 8760 hourly
    /// means of a .wbv file. With MeteoSynConfig.Interpolation the minutes follow a straight line
    /// between the middles of neighbouring hours, scaled so that each hour keeps its mean;
    /// without it each minute takes its hour's mean. Progress is reported once per day (1..365).
    /// </summary>
    public class MeteoSynMinutes : IMeteoSynMinutes
    {
        private const int HoursPerYear = 8760;
        private const int MinutesPerHour = 60;

        private static readonly Dictionary<string, List<double>> Cache = new Dictionary<string, List<double>>();

        private readonly MeteoSynConfig _config;

        public MeteoSynMinutes(MeteoSynConfig config)
        {
            _config = config;
        }

        public event ProgressEventType OnUpdateProgress;

        public string Error { get; private set; }

        /// <summary>
        /// Throws FileNotFoundException for a missing file. With useCache, a file already
        /// synthesised and not changed since gives the same values again without a new run.
        /// </summary>
        public List<double> GetMinutes(string wbvFile, bool useCache)
        {
            Error = null;
            if (!File.Exists(wbvFile))
            {
                throw new FileNotFoundException(wbvFile, wbvFile);
            }

            string key = Path.GetFullPath(wbvFile) + "|" + File.GetLastWriteTimeUtc(wbvFile).Ticks + "|" + _config.Interpolation;
            if (useCache)
            {
                lock (Cache)
                {
                    List<double> cached;
                    if (Cache.TryGetValue(key, out cached))
                    {
                        return cached.ToList();
                    }
                }
            }

            WbvFile wbv = WbvFileReader.GetFileContent(wbvFile);
            double[] hours = wbv.Content.TimeSteps == null ? new double[0] : wbv.Content.TimeSteps.Select(t => t.G).ToArray();
            if (hours.Length != HoursPerYear)
            {
                Error = string.Format("{0}: {1} hourly values instead of {2}.", Path.GetFileName(wbvFile), hours.Length, HoursPerYear);
                return new List<double>();
            }

            List<double> minutes = Synthesise(hours);

            if (useCache)
            {
                lock (Cache)
                {
                    Cache[key] = minutes.ToList();
                }
            }
            return minutes;
        }

        private List<double> Synthesise(double[] hours)
        {
            var minutes = new List<double>(hours.Length * MinutesPerHour);
            var hour = new double[MinutesPerHour];
            for (int h = 0; h < hours.Length; h++)
            {
                if (_config.Interpolation && hours[h] > 0)
                {
                    InterpolateHour(hours, h, hour);
                }
                else
                {
                    for (int m = 0; m < MinutesPerHour; m++)
                    {
                        hour[m] = Math.Max(0, hours[h]);
                    }
                }
                minutes.AddRange(hour);

                if ((h + 1) % 24 == 0)
                {
                    OnUpdateProgress?.Invoke(this, new ProgressEventArgs((h + 1) / 24));
                }
            }
            return minutes;
        }

        /// <summary>
        /// Each hourly mean stands at the middle of its hour; minute m of hour h lies between the
        /// middles of h-1 and h (first half) or h and h+1 (second half). The line is then scaled
        /// to the hour's mean, so the energy of the hour is kept.
        /// </summary>
        private static void InterpolateHour(double[] hours, int h, double[] hour)
        {
            double before = h > 0 ? Math.Max(0, hours[h - 1]) : hours[h];
            double after = h < hours.Length - 1 ? Math.Max(0, hours[h + 1]) : hours[h];
            double sum = 0;
            for (int m = 0; m < MinutesPerHour; m++)
            {
                // position of the minute's middle relative to the hour's middle, in hours (-0.5..0.5)
                double x = (m + 0.5) / MinutesPerHour - 0.5;
                hour[m] = x < 0 ? hours[h] + (hours[h] - before) * x : hours[h] + (after - hours[h]) * x;
                sum += hour[m];
            }

            double factor = sum > 0 ? hours[h] * MinutesPerHour / sum : 0;
            for (int m = 0; m < MinutesPerHour; m++)
            {
                hour[m] *= factor;
            }
        }
    }
}
