/*
 * Turns the logged time series of a simulation run into monthly and yearly figures, and also
 * offers CSV export and lookup of plant components by name. A derived class fills resultGroups,
 * where each SimulationManagerResult maps a result object to a calculator delegate.
 * GetSimpleResults and CalculateResults call every delegate with the group's loggings and the
 * shared time axis. The Calculate* helpers then read the logged values, loading them from the
 * hourly results file when they are missing, and pass them to the Get* routines, which bucket them
 * into the 12 months defined by MonthEndTimes and write the totals into the result object.
 */
using ProgramManagement = BravoMex.PV.Main.ProgramManagement;
using QuareTix.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media.Converters;
using BravoMex.Common.UnitConversion;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;

namespace QuareTix.PV.Main.Simulation
{
    public abstract class SimulationFrameworkResultsManager: IDisposable
    {
        /// <summary>
        /// Backing field for ResultsModel, which both GetSimpleResults and CalculateResults return
        /// after the delegates have filled its results.
        /// </summary>
        SimulationResultsModel _resultsModel;
        public SimulationResultsModel ResultsModel
        {
            get
            {
                return _resultsModel;
            }
            protected set
            {
                _resultsModel = value;
            }
        }
        /// <summary>
        /// Read but never assigned in this class, so a derived class must fill it before
        /// GetSimpleResults, CalculateResults or Dispose is called, or those throw a
        /// NullReferenceException.
        /// </summary>
        protected List<SimulationManagerResult> resultGroups;
        Plant _plant;
        public Plant Plant
        {
            get
            {
                return _plant;
            }
            protected set
            {
                _plant = value;
            }
        }
        public List<SimulationManagerResult> ResultGroups
        {
            get
            {
                return resultGroups;
            }
        }
        //will be calculated after LM call (e.g. Shadowing)
        public virtual void CalculateDerivedResults(ProjectModel model)
        {
        }
        public List<string> Meldungen;
        /// <summary>
        /// Default has no notifications; derived classes override this to report their own.
        /// </summary>
        public virtual List<SimulationNotification> SetMeldungen()
        {
            return new List<SimulationNotification>();
        }
        /// <summary>
        /// Thirteen cumulative month boundaries in seconds from the start of a non-leap year: entry
        /// i is the start of month i and entry i+1 is its end, built from 31-day (2678400), 28-day
        /// (2419200) and 30-day (2592000) months, ending at 31536000.
        /// </summary>
        public static double[] MonthEndTimes = { 0, 2678400, (2678400 + 2419200), (2678400 + 2419200 + 2678400),
                                                (2678400 + 2419200 + 2678400 + 2592000), (2678400 + 2419200 + 2678400 + 2592000 + 2678400),
                                                (2678400 + 2419200 + 2678400 + 2592000 + 2678400 + 2592000), (2678400 + 2419200 + 2678400 + 2592000 + 2678400 + 2592000 + 2678400),
                                                (2678400 + 2419200 + 2678400 + 2592000 + 2678400 + 2592000 + 2678400 + 2678400),
                                                (2678400 + 2419200 + 2678400 + 2592000 + 2678400 + 2592000 + 2678400 + 2678400 + 2592000),
                                                (2678400 + 2419200 + 2678400 + 2592000 + 2678400 + 2592000 + 2678400 + 2678400 + 2592000 + 2678400),
                                                (2678400 + 2419200 + 2678400 + 2592000 + 2678400 + 2592000 + 2678400 + 2678400 + 2592000 + 2678400 + 2592000),
                                                (2678400 + 2419200 + 2678400 + 2592000 + 2678400 + 2592000 + 2678400 + 2678400 + 2592000 + 2678400 + 2592000 + 2678400)}; //365 days in seconds
        /// <summary>
        /// calculate the arithmetic average from the hourly values
        /// </summary>
        /// <param name="data">Array of the hourly values</param>
        /// <param name="yearlyValue"></param>
        /// <param name="monthlyValues"></param>
        /// <param name="hourlyValues"></param>
        protected void GetResultAverage(double[] values, double[] time, out double yearlyValue, out double[] monthlyValues, out List<double> hourlyValues)
        {
            // Time-weighted mean: each value is multiplied by the seconds since the previous
            // sample, and the sums are divided by the length of the year or month. For example, a
            // constant 5 sampled hourly gives 5 × 3600 per hour and averages back to 5.
            // hourlyValues is returned empty.
            yearlyValue = 0;
            monthlyValues = new double[12];
            hourlyValues = new List<double>();
            double last = 1;

            for (int j = 0; j < time.Length; j++)
            {
                // The first sample is weighted by its own timestamp, so a series starting at 3600
                // still counts a full hour; a sample at time 0 gets weight zero.
                last =  j > 0 ? time[j] - time[j - 1] : time[j];
                yearlyValue += values[j] * last;
                for (int i = 0; i < 12; i++)
                {
                    // A month covers (start, end], so a sample stamped exactly at a month end
                    // counts in that month. Samples at or before 0 or after 31536000 are left out
                    // of the months but still count toward the yearly sum.
                    if (time[j] > MonthEndTimes[i] && time[j] <= MonthEndTimes[i + 1])
                    {
                        monthlyValues[i] += values[j] * last;
                        break;
                    }
                }
            }
            // Dividing by the fixed year length rather than the sampled span means a series that
            // covers only part of the year is averaged as if the remaining time held zeros.
            yearlyValue = yearlyValue / (MonthEndTimes[MonthEndTimes.Length - 1] - MonthEndTimes[0]);

            for (int i = 0; i < 12; i++)
            {
                monthlyValues[i] = monthlyValues[i] / (MonthEndTimes[i+1] - MonthEndTimes[i]);
            }
        }
        /// <summary>
        /// takes the last value of each month and of the year from the hourly values
        /// </summary>
        /// <param name="data">Array of the hourly values</param>
        /// <param name="yearlyValue"></param>
        /// <param name="monthlyValues"></param>
        /// <param name="hourlyValues"></param>
        protected void GetResultLast(double[] values, double[] time, out double yearlyValue, out double[] monthlyValues, out List<double> hourlyValues)
        {
            monthlyValues = new double[12];
            hourlyValues = new List<double>();

            // Relies on ascending time: later samples in the same month overwrite earlier ones, so
            // each month keeps its last value. A month with no samples stays 0.
            for (int j = 0; j < time.Length; j++)
            {
                for (int i = 0; i < 12; i++)
                {
                    if (time[j] > MonthEndTimes[i] && time[j] <= MonthEndTimes[i + 1])
                    {
                        monthlyValues[i] = values[j];
                        break;
                    }
                }
            }
            // The yearly value is simply the last array element, whatever its time; an empty array
            // throws IndexOutOfRangeException.
            yearlyValue = values[values.Length-1];
        }
        /// <summary>
        /// calculate the sum from the hourly values (in WH!)
        /// </summary>
        /// <param name="data">Array of the hourly values</param>
        /// <param name="yearlyValue"></param>
        /// <param name="monthlyValues"></param>
        protected void GetResultSum(double[] values, double[] time, out double yearlyValue, out double[] monthlyValues)
        {
            monthlyValues = new double[12];

            for (int j = 0; j < time.Length; j++)
            {
                for (int i = 0; i < 12; i++)
                {
                    // A plain sum with no time weighting. The month ranges do not overlap, so a
                    // value lands in at most one month even without a break.
                    if (time[j] > MonthEndTimes[i] && time[j] <= MonthEndTimes[i + 1])
                    {
                        monthlyValues[i] += values[j];
                    }
                }
            }
            // Because the year is built from the monthly sums, samples outside (0, 31536000] count
            // nowhere.
            yearlyValue = 0;
            for (int i = 0; i < 12; i++)
            {
                yearlyValue += monthlyValues[i];
            }
        }

        /// <summary>
        /// Creats a result entity based on an array of hourly data points
        /// </summary>
        /// <param name="hourly"></param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        protected SimulationResult CreateResultFromHourlyValues(double[] hourly, Quantity quantity)
        {
            List<double> date = new List<double>();
            // Exactly 8760 values are taken as hourly steps and any other length as one-minute
            // steps. For both 8760 hourly and 525600 one-minute values, the last stamp is
            // 31536000, the end of December.
            int timesteps = hourly.Length == 8760 ? 3600 : 60;
            for (int i = 0; i < hourly.Length; i++)
            {
                // Value i ends at (i + 1) steps, as the results file stamps each step's end, so
                // the first value falls in January and the last in December.
                date.Add((i + 1) * timesteps);
            }

            double yearly;
            double[] monthly;

            // Summing rather than averaging, so the values are expected as per-step energies.
            GetResultSum(hourly, date.ToArray(), out yearly, out monthly);

            var result = new SimulationResult(quantity)
            {
                HourlyValuesSI = hourly.ToList(),
                MonthlyValuesSI = monthly,
                YearlyValueSI = yearly,
            };

            return result;
        }

        /// <summary>
        /// Creats a result entity based on an array of hourly data points
        /// Calculates only negative values
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        protected SimulationResult CreateResultFromNegativeHourlyValues(SimulationResult input)
        {
            // Reads the input's series from the hourly results file, using the meteo data's
            // one-minute flag, before summing its negative parts.
            var filePath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
            var isOneMin = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
            return CreateResultFromNegativeHourlyValues(input.HourlyValuesInSI(3, filePath, isOneMin).ToArray(), input.Quantity);
        }

        protected SimulationResult CreateResultFromNegativeHourlyValues(double[] hourly, Quantity quantity)
        {
            List<double> date = new List<double>();
            int timesteps = hourly.Length == 8760 ? 3600 : 60;
            for (int i = 0; i < hourly.Length; i++)
            {
                // Unlike CreateResultFromHourlyValues, this stamps each value at its step start.
                // Value 0 at time 0 therefore falls in no month, and with hourly data value 744
                // (time 2678400) counts in January rather than February.
                date.Add(i * timesteps);
            }

            double yearly;
            double[] monthly;

            // Monthly and yearly results hold the magnitude of the negative values only.
            GetResultSumIfNegative(hourly, date.ToArray(), out yearly, out monthly);

            var result = new SimulationResult(quantity)
            {
                HourlyValuesSI = hourly.ToList(),
                MonthlyValuesSI = monthly,
                YearlyValueSI = yearly,
            };

            return result;
        }

        /// <summary>
        /// calculate the monthly and yearly sum from the hourly values (in WH!) (Only positive values of the hourly values)
        /// </summary>
        /// <param name="data">Array of the hourly values</param>
        /// <param name="yearlyValue"></param>
        /// <param name="monthlyValues"></param>
        protected void GetResultSumPositive(double[] values, double[] time, out double yearlyValue, out double[] monthlyValues, out List<double> hourlyValues)
        {
            monthlyValues = new double[12];
            hourlyValues = new List<double>();

            for (int j = 0; j < time.Length; j++)
            {
                // Zero values pass the filter but add nothing; only negative values are dropped.
                // hourlyValues is returned empty.
                if (values[j] >= 0)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        if (time[j] > MonthEndTimes[i] && time[j] <= MonthEndTimes[i + 1])
                        {
                            monthlyValues[i] += values[j];
                            break;
                        }
                    }
                }
            }
            yearlyValue = 0;
            for (int i = 0; i < 12; i++)
            {
                yearlyValue += monthlyValues[i];
            }
        }

        /// <summary>
        /// calculate the monthly and yearly sum from the hourly values (in WH!) (Only negative values of the hourly values)
        /// </summary>
        /// <param name="data">Array of the hourly values</param>
        /// <param name="yearlyValue"></param>
        /// <param name="monthlyValues"></param>
        protected void GetResultSumIfNegative(double[] values, double[] time, out double yearlyValue, out double[] monthlyValues)
        {
            monthlyValues = new double[12];

            for (int j = 0; j < time.Length; j++)
            {
                // Mirror of GetResultSumPositive: only strictly negative values are bucketed.
                if (values[j] < 0)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        if (time[j] > MonthEndTimes[i] && time[j] <= MonthEndTimes[i + 1])
                        {
                            monthlyValues[i] += values[j];
                            break;
                        }
                    }
                }
            }
            yearlyValue = 0;
            for (int i = 0; i < 12; i++)
            {
                // Each monthly sum is flipped to its magnitude before adding it to the year. For
                // example, January values -2, -3 and 4 give January 5.
                monthlyValues[i] = Math.Abs(monthlyValues[i]);
                yearlyValue += monthlyValues[i];
            }
        }

        /// <summary>
        /// returns simple results
        /// </summary>
        /// <param Name="time"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public SimulationResultsModel GetSimpleResults(double[] time, ProjectModel model)
        {
            // Each DirectResultsList entry pairs a result object (Key) with the calculator
            // delegate (Value) that fills it, such as CalculateSum or CalculateAverage.
            foreach (SimulationManagerResult managerResult in ResultGroups)
            {
                foreach (var directResults in managerResult.DirectResultsList)
                {
                    // The delegate gets all loggings of its group, though most calculators read
                    // only the first one.
                    directResults.Value(managerResult.Loggings, time, directResults.Key);
                }
            }

            return ResultsModel;
        }

        /// <summary>
        /// returns an object with all results
        /// </summary>
        /// <param Name="time"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public SimulationResultsModel CalculateResults(double[] time, ProjectModel model, bool withoutShadow = false)
        {
            foreach (SimulationManagerResult managerResult in ResultGroups)
            {
                foreach (var directResults in managerResult.DirectResultsList)
                {
                    directResults.Value(managerResult.Loggings, time, directResults.Key);
                }
            }

            // Derived results run only on a full-year series, either 8760 hourly or 525600
            // one-minute steps, so shorter runs and single-step runs skip them.
            if (time.Length == 8760 || time.Length == 525600)
            {
                //do not calculate anything during single step calculation
                if (!withoutShadow)
                {
                    CalculateDerivedResults(model);
                }
            }

            return ResultsModel;
        }

        /// <summary>
        /// just calculates the monthly and yearly sum
        /// unit must be Wh
        /// </summary>
        /// <param Name="values"></param>
        /// <param Name="time"></param>
        /// <param Name="resultRef"></param>
        protected void CalculateSum(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
        {
            double yearly;
            double[] monthly;

            var filePath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
            var isOneMin = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;

            // Values missing from memory are loaded from the hourly results file and cached in the
            // logging, so later calculators on the same logging reuse them instead of reading
            // again. An empty list throws before this.
            if (values[0].Values == null)
            {
                values[0].Values = resultRef.HourlyValuesInSI(2, filePath, isOneMin).ToArray();
            }
            // Only the first logging is used; any further loggings in the list are ignored.
            GetResultSum(values[0].Values, time, out yearly, out monthly);
            resultRef.YearlyValueSI = yearly;
            resultRef.MonthlyValuesSI = monthly;
        }

        protected void CalculateSumOfPositiveValues(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
        {
            double yearly;
            double[] monthly;
            List<double> hourly;

            var filePath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
            var isOneMin = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;

            // Same lazy load as CalculateSum, followed by a sum of the non-negative values only.
            if (values[0].Values == null)
            {
                values[0].Values = resultRef.HourlyValuesInSI(2, filePath, isOneMin).ToArray();
            }
            GetResultSumPositive(values[0].Values, time, out yearly, out monthly, out hourly);
            resultRef.YearlyValueSI = yearly;
            resultRef.MonthlyValuesSI = monthly;
        }
        protected void CalculateSumOfNegativeValues(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
        {
            double yearly;
            double[] monthly;
            var filePath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
            var isOneMin = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
            if (values[0].Values == null)
            {
                values[0].Values = resultRef.HourlyValuesInSI(2, filePath, isOneMin).ToArray();
            }
            // Stores the magnitude of the negative sums, so a series of -3 and -1 gives 4.
            GetResultSumIfNegative(values[0].Values, time, out yearly, out monthly);
            resultRef.YearlyValueSI = yearly;
            resultRef.MonthlyValuesSI = monthly;
        }


        /// <summary>
        /// just calculates the monthly and yearly arithmetic average
        /// unit must be W
        /// </summary>
        /// <param name="values"></param>
        /// <param name="resultRef"></param>
        protected void CalculateAverage(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
        {
            double yearly;
            double[] monthly;
            List<double> hourly;

            var filePath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
            var isOneMin = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;

            if (values[0].Values == null)
            {
                values[0].Values = resultRef.HourlyValuesInSI(2, filePath, isOneMin).ToArray();

            }
            // Time-weighted average (see GetResultAverage), which suits power values in W, whereas
            // sums suit energies per step.
            GetResultAverage(values[0].Values, time, out yearly, out monthly, out hourly);
            resultRef.YearlyValueSI = yearly;
            resultRef.MonthlyValuesSI = monthly;
        }

        /// <summary>
        /// Calculates spec.yearly value. 
        /// unit must be Wh/kWp
        /// </summary>
        /// <param Name="values"></param>
        /// <param Name="resultRef"></param>
        public void CalculateSpezJahresErtrag(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
        {
            // Generator peak power from the project's module area list; it divides every sum
            // below, so a zero gives infinite or NaN results.
            var peakpowerKWp = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung;

            double yearly;
            double[] monthly;
            List<double> hourly;

            var filePath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
            var isOneMin = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
            if (values[0].Values == null)
            {
                values[0].Values = resultRef.HourlyValuesInSI(2, filePath, isOneMin).ToArray();
            }
            GetResultSumPositive(values[0].Values, time, out yearly, out monthly, out hourly);
            for (int i = 0; i < 12; i++)
            {
                // Writes into the existing MonthlyValuesSI array element by element, so resultRef
                // must already hold a 12-element array. For example, a 950,000 month over 10 kWp
                // gives 95,000.
                resultRef.MonthlyValuesSI[i] = monthly[i] / peakpowerKWp;
            }
            resultRef.YearlyValueSI = yearly / peakpowerKWp;
        }
        /// <summary>
        /// weigths the results from the interconnection lines with their energy yield
        /// </summary>
        /// <param Name="values"></param>
        /// <param Name="time"></param>
        /// <param Name="resultRef"></param>
        public void CalculateWithFlaechen(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
        {
            // Resets the target so the weighted contributions below can be accumulated.
            resultRef.MonthlyValuesSI = new double[12];
            resultRef.YearlyValueSI = 0;

            ModuleAreaList moduleAreaList = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList;

            int q = 0;
			double genFlaeche = 0;
            // Strips every non-digit, so the text before the first underscore of a logging name
            // becomes the module area index; "A3_x" gives 3. A prefix with no digits makes
            // Int32.Parse throw FormatException.
            var regex = new System.Text.RegularExpressions.Regex("[^0-9]");
            foreach (SimulationManagerLogging res in values)
            {
                // First pass: the total generator area of all listed loggings, which is the
                // denominator of each weight.
                int indexValue = Int32.Parse(regex.Replace(res.LoggingName.Split(Convert.ToChar("_"))[0], ""));
                genFlaeche += moduleAreaList[indexValue].Generatorflaeche;
            }
            var filePath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
            var isOneMin = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
            foreach (SimulationManagerLogging res in values)
            {
                // q runs alongside the foreach so values[q] is the current logging. A missing
                // series is loaded from resultRef's own hourly data, so every logging without
                // values gets the same series.
                if (values[q].Values == null)
                {
                    values[q].Values = resultRef.HourlyValuesInSI(2, filePath, isOneMin).ToArray();
                }
                double[] monthly;
                double yearly;
				GetResultSum(values[q].Values, time, out yearly, out monthly);
                q++;
                int indexValue = Int32.Parse(regex.Replace(res.LoggingName.Split(Convert.ToChar("_"))[0], ""));
				// Area share of this logging. For areas 20 and 30, the weights are 0.4 and 0.6,
				// and monthly sums 100 and 200 combine to 0.4 × 100 + 0.6 × 200 = 160.
				double weigth = moduleAreaList[indexValue].Generatorflaeche / genFlaeche;
                for (int m = 0; m < 12; m++)
                {
                    resultRef.MonthlyValuesSI[m] += monthly[m] * weigth;
                }
                resultRef.YearlyValueSI += yearly * weigth;
            }
        }
        /// <summary>
        /// ONLY FOR BATTERIES AND "ELECTRIC" CARS
        /// </summary>
        /// <param Name="values"></param>
        /// <param Name="time"></param>
        /// <param Name="resultRef"></param>
        public void CalculateZyklenbelastung(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
        {
            // Monthly values stay all zero; only the yearly value is set.
            resultRef.MonthlyValuesSI = new double[12];
            resultRef.YearlyValueSI = 0;

            double yearly;
            double[] monthly;
            List<double> hourly;
			var filePath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
            var isOneMin = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;

			if (values[0].Values == null)
            {
                values[0].Values = resultRef.HourlyValuesInSI(2, filePath, isOneMin).ToArray();
            }
            
            var Werte = values[0].Values;
            GetResultLast(Werte, time, out yearly, out monthly, out hourly);
            // The target was just reset to 0, so the yearly value is set only when the final
            // logged value is positive; zero or negative end values leave it at 0.
            if (yearly > resultRef.YearlyValueSI)
            {
                resultRef.YearlyValueSI = yearly;
            }
        }

        /// <summary>
        /// ONLY FOR BATTERIES and "ELECTRIC" CARS
        /// Calculates the energy, the battery can hold
        /// </summary>
        /// <param Name="values"></param>
        /// <param Name="resultRef"></param>
        public void CalculateSocEnde(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
        {
            // Same logic as CalculateZyklenbelastung: the monthly values are zeroed and the yearly
            // value becomes the last logged value only when it is positive.
            resultRef.MonthlyValuesSI = new double[12];
            resultRef.YearlyValueSI = 0;

            double yearly;
            double[] monthly;
            List<double> hourly;
			var filePath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
            var isOneMin = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;

			if (values[0].Values == null)
            {
                values[0].Values = resultRef.HourlyValuesInSI(2, filePath, isOneMin).ToArray();
            }
            var Werte = values[0].Values;
            GetResultLast(Werte, time, out yearly, out monthly, out hourly);
            if (yearly > resultRef.YearlyValueSI)
            {
                resultRef.YearlyValueSI = yearly;
            }
        }
        /// <summary>
        /// ONLY FOR BATTERIES and "ELECTRIC" CARS
        /// Calculates the lifetime of a battery or "ELECTRIC" CARS
        /// </summary>
        /// <param Name="values"></param>
        /// <param Name="resultRef"></param>
        public void CalculateBatterieLebensdauer(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
        {
            resultRef.MonthlyValuesSI = new double[12];
            resultRef.YearlyValueSI = 0;

            double yearly;
            double[] monthly;
            List<double> hourly;
			var filePath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
            var isOneMin = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;

			if (values[0].Values == null)
            {
                values[0].Values = resultRef.HourlyValuesInSI(2, filePath, isOneMin).ToArray();
            }
            var Werte = values[0].Values;
            GetResultLast(Werte, time, out yearly, out monthly, out hourly);
            // Reciprocal of the last logged value, rounded to two places; a final value of 0.08
            // gives 12.5.
            double lebensdauer = (1 / yearly).Round(2);
            resultRef.YearlyValueSI = lebensdauer;
        }

        /// <summary>
        /// Gives the memory free.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose call, or a call with resultGroups never set, throws a
            // NullReferenceException here.
            resultGroups.Clear();
            resultGroups = null;
            ResultsModel = null;

            // Forces a full collection right away so the large hourly arrays that were just
            // released are reclaimed.
            GC.Collect();
        }


        public static void WriteDataToFile(DataTable submittedDataTable, string submittedFilePath)
        {
            int ColumnCount = 0;
            StreamWriter CSVWriter = null;

            // Overwrites any existing file and uses the system default encoding.
            CSVWriter = new StreamWriter(submittedFilePath, false, Encoding.Default);

            // Write out Column Names
            for (ColumnCount = 0; ColumnCount < submittedDataTable.Columns.Count - 1; ColumnCount++)
                CSVWriter.Write(submittedDataTable.Columns[ColumnCount].ColumnName + ";");

            // The last column name is written without a trailing semicolon; a table with no
            // columns throws here on Columns[0].
            CSVWriter.Write(submittedDataTable.Columns[ColumnCount].ColumnName);
            CSVWriter.WriteLine(); // Terminate Line

            // Write out data held within the DataRows
            foreach (DataRow DROW in submittedDataTable.Rows)
            {
                Object[] OBJECTARRAY = DROW.ItemArray;

                // Fields are joined by semicolons with no quoting, so a value that contains a
                // semicolon shifts the columns. Numbers are formatted with the current culture, so
                // decimal separators depend on the machine's regional settings.
                for (ColumnCount = 0; ColumnCount < OBJECTARRAY.Length - 1; ColumnCount++)
                    CSVWriter.Write(Convert.ToString(OBJECTARRAY[ColumnCount],
                        System.Globalization.CultureInfo.CurrentCulture) + ";");

                CSVWriter.Write(Convert.ToString(OBJECTARRAY[ColumnCount],
                        System.Globalization.CultureInfo.CurrentCulture));
                CSVWriter.WriteLine(); // Terminate Line
            }

            CSVWriter.Close();
        }

        protected Component GetPlantComponentByName(string name)
        {
            // With a plant present, only its components are searched: the first exact name match
            // is returned, or null if there is none or it is not a Component.
            if (this.Plant != null)
            {
                return Plant.ComponentInterfaces.FirstOrDefault(x => x.Name.Equals(name)) as Component;
            }
            // Without a plant, a fresh component is built from the name, each with its own new
            // SimulationInfo.
            SimulationInfo info = new SimulationInfo();
            if (name.Equals(SimDict.Netz))
            {
                return new Netz(SimDict.Netz, info);
            }
            else if (name.Equals(SimDict.Verbraucher))
            {
                return new Verbraucher(SimDict.Verbraucher, info);
            }
            else if (name.Equals(SimDict.Ueberschussverbraucher))
            {
                return new UeberschussVerbraucher(SimDict.Ueberschussverbraucher, info);
            }
            else if (name.Equals(SimDict.EinspeiseAbregler))
            {
                return new EinspeiseAbregler(SimDict.EinspeiseAbregler, info);
            }
            else if (name.Contains(SimDict.DCBatterySystemMaster))
            {
                return new DCBatterySystemMaster(name, info);
            }
            else if (name.Contains(SimDict.BatterySystemMaster))
            {
                return new BatterySystemMaster(name, info);
            }
            else if (name.Contains(SimDict.ChargingStationMaster))
            {
                // A charging-station master name yields a BatterySystemMaster, just as a name
                // containing SimDict.Auto below yields a Batterie.
                return new BatterySystemMaster(name, info);
            }
            else if (name.Equals(SimDict.VerteilerNetzVerbraucher))
            {
                return new VerteilerNetzVerbraucher(name, info);
            }
            else if (name.Contains(SimDict.Batterie))
            {
                return new Batterie(name, info);
            }
            else if (name.Contains(SimDict.Auto))
            {
                return new Batterie(name, info);
            }
            else if (name.Equals(SimDict.EnergieBilanz))
            {
                return new EnergieBilanz(name, info);
            }
            else if (name.Contains(SimDict.ClusterV2))
            {
                return new ClusterV2(name, info);
            }
            else if (name.Contains(SimDict.Inselnetz))
            {
                return new Inselnetz(name, info);
            }
            else if (name.Contains(SimDict.Zusatzgenerator))
            {
                return new Zusatzgenerator(name, info);
            }
            else if (name.Contains(SimDict.Wechselrichter))
            {
                return new Wechselrichter(name, info);
            }
            else if (name.Contains(SimDict.StorageTank))
            {
                return new StorageTank(name, info);
            }
            else if (name.Contains(SimDict.Boiler))
            {
                return new Boiler(name, info);
            }
            else if (name.Contains(SimDict.HeatPump))
            {
                return new HeatPump(name, info);
            }
            else
            {
                // Names that match no SimDict entry give null, so callers must check the result.
                return null;
            }
        }

        protected SubComponent GetSubcomponentByName(string name)
        {
            if (this.Plant != null)
            {
                // Returns from the first component that has any part whose name contains the given
                // name; if that part is not a SubComponent, the result is null.
                foreach (var item in Plant.ComponentInterfaces)
                {
                    var parts = item.PartInterfaces.Where(x => x.Name.Contains(name));
                    if (parts.ToList().Count != 0)
                    {
                        return parts.FirstOrDefault() as SubComponent;
                    }
                }
            }
            // Reached when there is no plant or no part matched. The subcomponent is then built
            // around a new master of the matching kind.
            SimulationInfo info = new SimulationInfo();
            if (name.Contains(SimDict.BatterySystem))
            {
                return new BatterySystem(new BatterySystemMaster(SimDict.BatterySystemMaster, info), name);
            }
            else if (name.Contains(SimDict.ChargingStation))
            {
                return new BatterySystem(new BatterySystemMaster(SimDict.ChargingStationMaster, info), name);
            }
            else if (name.Contains(SimDict.DCLaderegler))
            {
                return new DCLaderegler(new DCBatterySystemMaster(SimDict.DCBatterySystemMaster, info), name);
            }
            else
            {
                return null;
            }
        }
    }
}
