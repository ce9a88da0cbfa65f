/*
 * Holds one yearly series of consumption values, treated as watts over equal slices of 8760 hours.
 * From it the class derives the annual mean in kW and kWh, night and daytime energy, daily and
 * monthly totals, the largest day, run lengths, scaling, a half-year rotation and element-wise
 * addition. The sample count sets the resolution: 8760 values are hourly and 35040 are
 * quarter-hourly. Most properties divide by Count / 8760 to turn a value into energy per sample.
 * Properties are recomputed on every read, and MonateInkWh also writes back by setting NoOfValues
 * to Count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Common;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ConsumptionListModel
    {
        [JsonProperty]
        public ConsumptionListModelData Data { get; set; }

        /// <summary>
        /// With initialization the series is filled with NoOfValues zeros, so it can be written by
        /// index. Without it the list starts empty and callers add values.
        /// </summary>
        public ConsumptionListModel(bool withInitialization)
        {
            Data = new ConsumptionListModelData();

            if (withInitialization)
            {
                InitialisiereValues(0, Data.NoOfValues);
            }
        }

        /// <summary>
        /// The chained constructor first builds, and may fill, a default list. That list is then
        /// replaced by one sized for noOfValues, which is filled again if asked.
        /// </summary>
        public ConsumptionListModel(bool withInitialization, int noOfValues)
            : this(withInitialization)
        {
            Data = new ConsumptionListModelData(noOfValues);

            if (withInitialization)
            {
                InitialisiereValues(0, Data.NoOfValues);
            }
        }

        private void InitialisiereValues(double wert, int noOfValues)
        {
            for (int i = 0; i < noOfValues; i++)
            {
                Data.Add(wert);
            }
        }

        public double JahreswertkW
        {
            get
            {
                // Mean of all values divided by 1000: 8760 values of 500 give 4,380,000 /
                // 8,760,000 = 0.5. An empty series returns 0 instead of dividing by zero.
                if (Data.Count != 0)
                {
                    return (Data.Sum() / (1000 * Data.Count));
                }
                return 0;
            }
        }

        public double JahreswertkWh
        {
            // Mean kW times 8760 hours, rounded; the 0.5 kW example gives 4380 kWh.
            get { return (JahreswertkW * 8760.0d).Round(0); }
        }

        public double JahreswertkWhNotRounded
        {
            get { return JahreswertkW * 8760.0d; }
        }

        public double TagesDurchschnitt
        {
            get
            {
                // Spreads the annual kWh over 365 days, or 366 for leap-year data; 4380 kWh gives
                // 12 per day.
                float anzTage = Data.IsLeapYear ? 366.0f : 365.0f; // Schaltjahr =366
                return (JahreswertkWh / anzTage).Round(0);
            }
        }

        /// <summary>
        /// Zeitraum von 0Uhr bis 6Uhr u. 20Uhr bis Tagesende
        /// </summary>
        public double NachtDurchschnitt
        {
            get
            {
                float anzTage = Data.IsLeapYear ? 366.0f : 365.0f; // Schaltjahr =366
                return (NachtverbrauchInKwh / anzTage).Round(0);
            }
        }

        public double NachtverbrauchInKwh
        {
            get
            {
                // Energy over the night hours in kWh. intervall is samples per hour, so 35040
                // values give 4, and sample 80 falls at hour 20 and counts. Each counted value is
                // divided by 4 to give watt-hours for its quarter hour before the final division
                // by 1000.
                int time = Environment.TickCount;

                double val = 0.0d;
                double intervall = Data.Count / 8760d;
                for (int i = 0; i < Data.Count; i++)
                {
                    // Hour of day for sample i; hours before 6 and from 20 on count as night.
                    double tempVal = (i / intervall) % 24;
                    if (tempVal < 6 || tempVal >= 20)
                    {
                        val += (Data[i] / intervall);
                    }
                }
                // Writes the elapsed TickCount milliseconds to the console on every read.
                Console.WriteLine(@"NachtverbrauchInKwh: " + (Environment.TickCount - time));
                return val / 1000;
            }
        }

        public double MaximalerTagesverbrauchInKwh
        {
            get
            {
                // Largest daily energy in kWh. Per-sample energy is summed, and the running day
                // total is compared and reset whenever a sample closes a 24-hour block: after
                // sample 23 for hourly data, or after sample 95 for quarter-hourly data.
                double val = 0.0d;
                double max = 0.0d;
                double intervall = Data.Count / 8760d;
                for (int i = 0; i < Data.Count; i++)
                {
                    double tempVal = ((i + 1) / intervall) % 24;
                    max += (Data[i] / intervall);
                    // A day's total is checked when a sample ends exactly on the hour 0, which
                    // holds for whole values per hour.
                    if (tempVal == 0.0d)
                    {
                        if (max > val)
                        {
                            val = max;
                        }
                        max = 0.0d;
                    }
                }
                return val / 1000;
            }
        }

        public double VerbrauchTagsüberDurchschnitt
        {
            get
            {
                float anzTage = Data.IsLeapYear ? 366.0f : 365.0f; // Schaltjahr =366
                return (VerbrauchTagsüberInKwh / anzTage).Round(0);
            }
        }

        public double VerbrauchTagsüberInKwh
        {
            get
            {
                // Daytime energy is the rounded annual kWh minus the unrounded night kWh.
                return JahreswertkWh - NachtverbrauchInKwh;
            }
        }

        public bool Vorhanden
        {
            // True only when the mean is positive; an empty series, or one summing to zero or
            // less, counts as absent.
            get { return JahreswertkW > 0; }
        }

        public string JahreswertGui
        {
            get { return $"{JahreswertkWh} kWh"; }
        }

        public int MonatMitMaximalerLeistung
        {
            get
            {
                // Returns the zero-based index of the month with the largest total from Monate; on
                // a tie the first such month wins.
                ConsumptionListModel monateTemp = Monate;
                return monateTemp.Data.IndexOf(monateTemp.Data.Max());
            }
        }

        /// <summary>
        /// Counts values that round to tmp at one decimal; a run lasting to the end of the series
        /// counts as well.
        /// </summary>
        public int LaengstesIntervallInFolge(double tmp)
        {
            // currentTempValue is the length of the run in progress and lastTempValue the longest
            // run already closed. Values 1.0, 1.04, 2.0, 1.0 with tmp 1.0 give runs of 2 and 1, so
            // 2 is returned.
            int currentTempValue = 0;
            int lastTempValue = 0;
            for (int i = 0; i < Data.Count; i++)
            {
                if (Data[i].Round(1) == tmp)
                {
                    currentTempValue++;
                }
                else
                {
                    lastTempValue = Math.Max(lastTempValue, currentTempValue);
                    currentTempValue = 0;
                }
            }
            return Math.Max(lastTempValue, currentTempValue);
        }

        /// <summary>
        /// Monat mit geringstem Ertrag von Monaten übergeben
        /// </summary>
        public int SchlechtesterMonat(ConsumptionListModel monatsErtrag)
        {
            // Returns the zero-based index with the highest ratio of this series to monatsErtrag
            // at the same index. monatsErtrag needs at least Data.Count entries, and index 0 is
            // returned when no ratio exceeds 0.
            double maxWert = 0.0d;
            int index = 0;
            for (int i = 0; i < Data.Count; i++)
            {
                double verpuffung = Data[i] / monatsErtrag.Data[i];
                if (verpuffung > maxWert)
                {
                    maxWert = verpuffung;
                    index = i;
                }
            }
            return index;
        }

        public ConsumptionListModel Monate
        {
            get
            {
                // Builds month sums: each value is divided by samples per hour and added up. A sum
                // is emitted whenever (i + 1) / intervall equals a cumulative month-end hour. For
                // hourly data, sample 743 closes January at hour 744 and sample 1415 closes
                // February at hour 1416.
                double intervall = Data.NoOfValues / 8760;
                double val = 0.0d;
                ConsumptionListModel tempVal = new ConsumptionListModel(false);
                List<double> tageInDenenMonateEnden = TageInDenenMonateEnden();
                for (int i = 0; i < Data.Count; i++)
                {
                    val += Data[i] / intervall;
                    double tempTag = (i + 1) / intervall;
                    // A month is closed when the sample ends on a month end.
                    if (tageInDenenMonateEnden.IndexOf(tempTag) > -1)
                    {
                        tempVal.Data.Add(val);
                        val = 0.0d;
                    }
                }
                return tempVal;
            }
        }

        public List<double> MonateInkWh
        {
            get
            {
                // Monthly energy in kWh. Each value times hours per sample gives watt-hours (35040
                // values give 0.25 h each), and a month closes at its last index. The 12 sums are
                // then scaled by 0.001.
                List<double> monateInKwh = new List<double>(12);
                // Side effect: every read sets NoOfValues to the actual count.
                Data.NoOfValues = Data.Count;
                double intervall = 8760d / Data.Count;
                double tempVal = 0;
                List<double> tageInDenenMonateEnden = CreateTageInDenenMonateEndenList();
                for (int i = 0; i < Data.Count; i++)
                {
                    tempVal += Data[i] * intervall;
                    if (tageInDenenMonateEnden.IndexOf(i) > -1)
                    {
                        monateInKwh.Add(tempVal);
                        tempVal = 0.0d;
                    }
                }
                ConsumptionListModel retList = new ConsumptionListModel(false);
                monateInKwh.ForEach(m => retList.Data.Add(m * 0.001));
                return retList.Data;
            }
        }

        /// <summary>
        /// Cumulative hours at each month end; 2009 is a common year, so the list runs 744, 1416,
        /// and so on up to 8760.
        /// </summary>
        private List<double> TageInDenenMonateEnden()
        {
            int datum = 0;
            List<double> retList = new List<double>();
            for (int i = 1; i <= 12; i++)
            {
                datum += (DateTime.DaysInMonth(2009, i) * 24);
                retList.Add(datum);
            }

            return retList;
        }

        /// <summary>
        /// Last sample index of each month: cumulative days times 24 times whole samples per hour,
        /// minus 1. For 35040 values January ends at 31 × 96 − 1 = 2975.
        /// </summary>
        private List<double> CreateTageInDenenMonateEndenList()
        {
            int count = 0;
            var tmpDouble = Convert.ToInt32(Data.Count / 8760);
            List<double> tageInDenenMonateEnden = new List<double>();
            for (int i = 1; i <= 12; i++)
            {
                count += (DateTime.DaysInMonth(2009, i) * (24 * tmpDouble));
                tageInDenenMonateEnden.Add(count);
            }

            for (int i = 0; i < 12; i++)
            {
                tageInDenenMonateEnden[i] = tageInDenenMonateEnden[i] - 1;
            }

            return tageInDenenMonateEnden;
        }

        public double TagesDurchschnittFuerMonat(int monatsIdx)
        {
            // 2008 is a leap year, so for leap-year data February divides by 29 days. monatsIdx is
            // zero-based, and Monate is rebuilt on each call.
            int jahr = 2009;
            if (Data.IsLeapYear)
            {
                jahr = 2008;
            }

            int anzTage = DateTime.DaysInMonth(jahr, monatsIdx + 1);
            return Monate.Data[monatsIdx] / anzTage;
        }

        /// <summary>
        /// Scales every value by one factor so that the unrounded annual kWh becomes annualValue.
        /// Scaling 4380 kWh to 5000 uses the factor 5000 / 4380 ≈ 1.1416. A zero or negative target
        /// leaves the data unchanged.
        /// </summary>
        public void Normalize(double annualValue)
        {
            // normalisieren
            if (annualValue.Equals(0) || annualValue < 0)
            {
                return;
            }

            var tempInitValue = JahreswertkWhNotRounded;
            var factor = annualValue / tempInitValue;

            for (int i = 0; i < Data.Count; i++)
            {
                Data[i] = Data[i] * factor;
            }
        }

        /// <summary>
        /// Rotates the series forward by half its length plus 12 hours of samples, wrapping at the
        /// end. For 8760 hourly values the offset is 4380 + 12 = 4392, so value 0 moves to index
        /// 4392 and value 4400 moves to 32. A new data object replaces the old one.
        /// </summary>
        public void Shift()
        {
            ConsumptionListModelData listNew = new ConsumptionListModelData(Data.Count);

            for (int i = 0; i < Data.Count; i++)
            {
                listNew.Add(0.0d);
            }

            for (int i = 0; i < Data.Count; i++)
            {
                int index = (i + Data.Count / 2 + (12 * Data.NoOfValues / 8760)) % Data.Count;
                listNew[index] = Data[i];
            }

            Data = listNew;
        }

        /// <summary>
        /// Returns a new model with its own list, sized to NoOfValues and filled with this series'
        /// values.
        /// </summary>
        public ConsumptionListModel Copy()
        {
            ConsumptionListModel retValList = new ConsumptionListModel(false, Data.NoOfValues);
            retValList.Data.AddRange(Data);
            return retValList;
        }

        /// <summary>
        /// Adds two series element by element into a new model. If one side is empty, a copy of the
        /// other is returned; if both are empty, second is first filled in place with 8760 zeros.
        /// For unequal lengths the shorter series is stretched to the longer length by repeating
        /// each value, then added.
        /// </summary>
        public static ConsumptionListModel operator +(
            ConsumptionListModel first,
            ConsumptionListModel second)
        {
            if (first.Data.Count == 0)
            {
                if (second.Data.Count == 0)
                {
                    second.InitialisiereValues(0, 8760);
                }

                return second.Copy();
            }

            if (second.Data.Count == 0)
            {
                if (first.Data.Count == 0)
                {
                    first.InitialisiereValues(0, 8760);
                }

                return first.Copy();
            }

            // GetLargerList and GetSmallerList return null for equal lengths, which selects the
            // plain element-wise branch below.
            var max = Math.Max(first.Data.Count, second.Data.Count);

            ConsumptionListModel větší = GetLargerList(first, second);
            ConsumptionListModel kleinere = GetSmallerList(first, second);
            ConsumptionListModel summiertes = new ConsumptionListModel(true, max);
            if (větší != null)
            {
                var kleinereCount = kleinere.Data.Count;

                ConsumptionListModel v = new ConsumptionListModel(true, max);

                var rest = 0;

                // Used for setting tariff values at day level.
                // There we have than 365 hours at year level -> 365 count in kleinere.Data
                // the other data are 15-Minutes-Plan with 35040 count -> 96 intervalls per day
                // Therefore we must distribute the tariff values at 96 intervalls per day
                var integer = Math.DivRem(max, kleinereCount, out rest);
                var val = kleinere.Data[0] / integer;
                // Each shorter value is repeated integer times: 8760 against 35040 gives 4, so
                // value k fills indexes 4k to 4k + 3. When the lengths do not divide evenly, the
                // rest slots at the end stay 0, because the loop stops once i / integer passes the
                // shorter list.
                for (int i = 0; i < max; i++)
                {
                    if ((i / integer) >= kleinereCount)
                    {
                        break;
                    }

                    if ((i % integer) == 0)
                    {
                        val = kleinere.Data[i / integer];
                    }

                    v.Data[i] = val;
                }

                kleinere = v;
            }
            else
            {
                větší = first;
                kleinere = second;
            }

            for (int i = 0; i < max; i++)
            {
                summiertes.Data[i] = větší.Data[i] + kleinere.Data[i];
            }

            return summiertes;
        }

        /// <summary>
        /// Returns the list with fewer values, or null when both have the same count.
        /// </summary>
        private static ConsumptionListModel GetSmallerList(ConsumptionListModel first, ConsumptionListModel second)
        {
            ConsumptionListModel val = null;
            if (first.Data.Count < second.Data.Count)
            {
                val = first;
            }

            if (first.Data.Count > second.Data.Count)
            {
                val = second;
            }

            return val;
        }

        /// <summary>
        /// Returns the list with more values, or null for equal counts, by picking whichever
        /// argument is not the smaller one.
        /// </summary>
        private static ConsumptionListModel GetLargerList(ConsumptionListModel first, ConsumptionListModel second)
        {
            ConsumptionListModel val = GetSmallerList(first, second);
            if (val == null)
            {
                return null;
            }

            if (val != first)
            {
                return first;
            }

            return second;
        }
    }
}
