/*
 * Estimates a diffuse-irradiance series from a measured global-irradiance series for one location
 * and one year of minute or hourly samples. Callers set location, config and input data, then call
 * Run. Run builds clear-sky values from a sample generator and forms a clamped measured/clear-sky
 * ratio and its step-to-step change. It then draws a random number per step and looks it up in
 * embedded predictor tables, blending the results with weights from ModelParameter. Monthly grid
 * values read from embedded resources and interpolated to the location adjust the blend.
 * Per-sample diagnostics stay in public arrays, and progress is raised once per simulated day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Globalization;
using IrradianceModel;
using SampleGeneration;
using SampleModel;
using SolarRadiation;

namespace DiffuseModel
{
	/// <summary>
	/// Holds the location, config and input set by the setters; Run reads all three, so they must
	/// be set before it is called.
	/// </summary>
	public class DiffuseModel
	{
		public double Progress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.progress;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.progress = value;
			}
		}

		/// <summary>
		/// Error is appended to and never cleared, so once any message is present this returns
		/// false on every later call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SetLocationInfo(LocationInfo li)
		{
			this.Error += li.AllValuesSetAndGood();
			if (!this.Error.Equals(""))
			{
				Console.WriteLine(this.Error);
				return false;
			}
			this.local = li;
			return true;
		}

		/// <summary>
		/// For hourly resolution the ModelParameter weights are switched to their hourly set; Run
		/// creates a new ModelParameter before it uses them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetConfigInfo(ConfigInfo config)
		{
			this.config = config;
			if (this.config.IsOneHourResolution)
			{
				this.ModelParameter.SetStandardWeightsForHourlySimulation();
			}
		}

		/// <summary>
		/// The count must match a full 365-day year: 525600 values (365 × 1440) at minute
		/// resolution or 8760 (365 × 24) hourly; other resolutions are stored without a check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SetInputData(List<double> inputValues)
		{
			if (this.config.IsOneMinuteResolution && inputValues.Count != 525600)
			{
				this.Error = this.Error + SettingsReader.VariabelName(6) + inputValues.Count.ToString() + SettingsReader.VariabelName(126);
				Console.WriteLine(this.Error);
				return false;
			}
			if (this.config.IsOneHourResolution && inputValues.Count != 8760)
			{
				this.Error = this.Error + SettingsReader.VariabelName(132) + inputValues.Count.ToString() + SettingsReader.VariabelName(126);
				Console.WriteLine(this.Error);
				return false;
			}
			this.globalInputValues = inputValues;
			return true;
		}

		/// <summary>
		/// Keeps explicit timestamps, which Run uses to pick the matching samples from its
		/// generated year instead of assuming a full year from the first hour.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SetInputData(List<DateTime> time, List<double> inputValues)
		{
			if (inputValues.Count != time.Count)
			{
				this.Error += SettingsReader.VariabelName(248);
				Console.WriteLine(this.Error);
				return false;
			}
			this.globalInputValues = inputValues;
			this.time = time;
			return true;
		}

		/// <summary>
		/// Does nothing when no handler is subscribed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateProgress(double e)
		{
			if (this.OnUpdateProgress == null)
			{
				return;
			}
			ProgressEventArgs e2 = new ProgressEventArgs(e);
			this.OnUpdateProgress(this, e2);
		}

		/// <summary>
		/// Returns one value per input sample, zero wherever the ratio of measured to clear-sky
		/// value is not positive, and otherwise at most 1.0 before the hourly scale factors.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerable<double> Run()
		{
			this.ModelParameter = new ModelParameter();
			// Both grids are read at the location; values of 9 or more mark missing data in them,
			// which is why the thresholds below compare against 9.
			Dictionary<int, double> dictionary = this.interpolateMonthlyValues(SettingsReader.VariabelName(380), this.local.Latitude, this.local.Longitude);
			Dictionary<int, double> dictionary2 = this.interpolateMonthlyValues(SettingsReader.VariabelName(390), this.local.Latitude, this.local.Longitude);
			List<double> list = new List<double>();
			List<double> list2 = new List<double>();
			int num = 0;
			// num counts months whose first grid value is below 0.05, and list2 keeps the usable
			// second-grid values; their mean falls back to 2.1 when no month has one.
			for (int i = 1; i <= 12; i++)
			{
				if (dictionary[i] < 0.05)
				{
					list.Add(dictionary[i]);
					num++;
				}
				if (dictionary2[i] < 9.0)
				{
					list2.Add(dictionary2[i]);
				}
			}
			double num2 = (list2.Count > 0) ? list2.Average() : 2.1;
			SampleGenerator dataStrategy;
			if (!this.config.UseNrelSpa)
			{
				dataStrategy = new SolarPositionCalculator(this.local);
			}
			else
			{
				dataStrategy = new NrelSpaIrradianceSource(this.local);
			}
			// Only minute and hourly resolutions produce data, so other settings leave data null.
			List<PointSample> data = this.config.IsOneMinuteResolution ? dataStrategy.GenerateMinuteSamples() : (this.config.IsOneHourResolution ? dataStrategy.GenerateHourlySamples() : null);
			DiffuseIrradianceCalculator clearSkyModelStrategy = new DiffuseIrradianceCalculator();
			List<double> list3 = this.config.IsOneMinuteResolution ? clearSkyModelStrategy.ComputeMinutelyDiffuse(data) : (this.config.IsOneHourResolution ? clearSkyModelStrategy.ComputeHourlyDiffuse(data) : null);
			this.ClearSkyValues = list3;
			DateTime[] time = new DateTime[0];
			double[] array;
			double[] array2;
			// Without timestamps, sample j is read as minute or hour j from the start of a fixed
			// year.
			if (this.time == null)
			{
				array = new double[data.Count];
				time = new DateTime[data.Count];
				array2 = new double[data.Count];
				DateTime d = new DateTime(2016, 1, 1, 0, 0, 0);
				for (int j = 0; j < data.Count; j++)
				{
					array[j] = data[j].X;
					time[j] = (this.config.IsOneMinuteResolution ? d.AddMinutes((double)j) : d.AddHours((double)j));
					array2[j] = list3[j];
				}
			}
			else
			{
				array = new double[this.time.Count];
				array2 = new double[this.time.Count];
				DateTime d2 = new DateTime(this.time[0].Year, 1, 1, 0, 0, 0);
				for (int k = 0; k < this.time.Count; k++)
				{
					TimeSpan timeSpan = this.time[k] - d2;
					// Each timestamp becomes an offset from January 1 of the first timestamp's
					// year, in minutes or hours; for example 02:00 on January 2 is hourly index 26
					// and minute index 1560.
					int index = (int)(this.config.IsOneMinuteResolution ? timeSpan.TotalMinutes : timeSpan.TotalHours);
					array[k] = data[index].X;
					array2[k] = list3[index];
				}
				time = this.time.ToArray();
			}
			double[] array3 = new double[this.globalInputValues.Count];
			for (int l = 0; l < this.globalInputValues.Count; l++)
			{
				// The ratio is zero when either series is non-positive; otherwise it is clamped to
				// [0, 1.5], so 600 over 500 gives 1.2.
				if (array2[l] <= 0.0 || this.globalInputValues[l] <= 0.0)
				{
					array3[l] = 0.0;
				}
				else
				{
					array3[l] = Math.Min(1.5, Math.Max(0.0, this.globalInputValues[l] / array2[l]));
					// At hourly resolution, a step next to a non-positive clear-sky value keeps
					// its ratio at or below 1.0.
					if (this.config.IsOneHourResolution && l > 0 && l < this.globalInputValues.Count - 1 && ((array2[l - 1] <= 0.0 || array2[l + 1] <= 0.0) && array3[l] > 1.0))
					{
						array3[l] = 1.0;
					}
				}
			}
			// Relative change of the ratio from the previous step, used both for the mean-change
			// window and for the table lookup below.
			double[] array4 = this.calculateDeltaT(array3);
			this.markovs = new double[array3.Length];
			this.meanAbs = new double[array3.Length];
			this.dfmins = new double[array3.Length];
			// Both maps get one pair of tables under key 1 on the first positive step; initOnce
			// skips loading when the key already exists.
			Dictionary<double, List<double[]>> gdf2map = new Dictionary<double, List<double[]>>();
			Dictionary<double, List<double[]>> kdf1map = new Dictionary<double, List<double[]>>();
			double[] array5 = new double[array3.Length];
			bool flag = false;
			double[] mi = new double[2];
			for (int m = 0; m < array3.Length; m++)
			{
				double num3 = Math.Min(1.5, array3[m]);
				if (num3 <= 0.0)
				{
					array5[m] = 0.0;
				}
				else
				{
					int value = this.config.IsOneMinuteResolution ? 30 : 1;
					// Averages the absolute change over the previous 30 steps at minute
					// resolution, or takes the current step's change at hourly resolution.
					this.meanAbs[m] = this.CalcMeanXMinAbs(array4, m, (double)value);
					int num4 = 1;
					this.initOnce(this.PATH, kdf1map, gdf2map, num4, this.config.IsOneHourResolution);
					List<double[]> tables = gdf2map[(double)num4];
					List<double[]> tables2 = kdf1map[(double)num4];
					// One random draw per step drives both table lookups, and it is stored in
					// markovs.
					this.markovs[m] = this.ModelParameter.GetMarkov(this.config.UsePredefinedRandomNumbers);
					double deltaT = array4[m];
					double kMarkov = this.getMarkovKMarkov(this.markovs[m], tables, num3);
					double gdMarkov = this.getMarkovGdMarkov(this.markovs[m], tables2, deltaT);
					// GetDf2 gets the output array filled so far, so this step can depend on
					// earlier results.
					double df = this.ModelParameter.GetDf2(m, array5, gdMarkov);
					// At hourly resolution, when the previous output was zero and GetDf2 gives
					// exactly 1.0, the ratio-based lookup is used instead.
					if (this.config.IsOneHourResolution && m > 0 && array5[m - 1] <= 0.0 && df == 1.0)
					{
						df = kMarkov;
					}
					int month = time[m].Month;
					bool flag2 = false;
					// Flags a month whose first grid value is between 0.2 and 9 and more than
					// twice the previous month's; January is never flagged.
					if (month > 1 && dictionary[month] > 0.2 && dictionary[month] < 9.0 && dictionary[month] / dictionary[month - 1] > 2.0)
					{
						flag2 = true;
					}
					// mi holds the peak value of X and a minimum diffuse value; it is recomputed
					// on the first positive step and then once each time X starts rising again
					// after a fall.
					if (mi[0] == 0.0)
					{
						mi = this.MorningIndices(array, m, array3, dictionary[month], dictionary2[month], flag2, this.config.IsOneMinuteResolution);
					}
					if (!flag && m > 0 && array[m] > array[m - 1])
					{
						flag = true;
						mi = this.MorningIndices(array, m, array3, dictionary[month], dictionary2[month], flag2, this.config.IsOneMinuteResolution);
					}
					if (m > 0 && array[m] < array[m - 1])
					{
						flag = false;
					}
					double df2AirMass = this.ModelParameter.GetDf3AirMass(array[m], mi[0], mi[1]);
					this.dfmins[m] = mi[1];
					// At hourly resolution the lookup result is replaced by a sixth-degree
					// polynomial of the ratio clamped to [0, 1]; a ratio of 0 gives 1.0 and a
					// ratio of 1 gives about 0.236.
					if (this.config.IsOneHourResolution)
					{
						double num5 = array3[m];
						double num6 = num5 * num5;
						double num7 = num6 * num5;
						double num8 = num7 * num5;
						double num9 = num8 * num5;
						double num10 = num9 * num5;
						double num11 = 9.2921 * num10 - 28.891 * num9 + 35.541 * num8 - 22.029 * num7 + 5.918 * num6 - 0.5961 * num5 + 1.0008;
						num11 = Math.Max(0.0, Math.Min(1.0, num11));
						kMarkov = num11;
					}
					double w1_standard = this.ModelParameter.W1_standard;
					double w2_standard = this.ModelParameter.W2_standard;
					double w3_standard = this.ModelParameter.W3_standard;
					// At minute resolution, with X positive, the clear-sky weights override the
					// transition weights when both conditions hold; otherwise the standard weights
					// stay.
					if (this.config.IsOneMinuteResolution)
					{
						if (this.ModelParameter.GetTransitionCondition(array3[m], this.meanAbs[m]) && array[m] > 0.0)
						{
							w1_standard = this.ModelParameter.W1_transition;
							w2_standard = this.ModelParameter.W2_transition;
							w3_standard = this.ModelParameter.W3_transition;
						}
						if (this.ModelParameter.GetClearSkyCondition(array3[m], this.meanAbs[m]) && array[m] > 0.0)
						{
							w1_standard = this.ModelParameter.W1_clearsky;
							w2_standard = this.ModelParameter.W2_clearsky;
							w3_standard = this.ModelParameter.W3_clearsky;
						}
					}
					else
					{
						// Hourly output uses only the first term, so it equals the polynomial
						// value above.
						w1_standard = 1.0;
						w2_standard = 0.0;
						w3_standard = 0.0;
					}
					// The first sample has no predecessor for GetDf2, so it takes the lookup value
					// directly.
					double num12 = (m > 0) ? Math.Min(1.0, w1_standard * kMarkov + w2_standard * df + w3_standard * df2AirMass) : kMarkov;
					// The two hourly reductions can both apply, giving 0.9 × 0.8 = 0.72 of the
					// blended value.
					if (this.config.IsOneHourResolution && num2 > 3.0)
					{
						num12 *= 0.9;
					}
					if (this.config.IsOneHourResolution && num > 6)
					{
						num12 *= 0.8;
					}
					array5[m] = num12;
					// Samples per day is 86400 divided by the resolution, for example 1440 at 60
					// seconds; progress is the day of year and is only raised when that day's
					// first sample has a positive ratio.
					if (m % (86400 / this.config.ResolutionInSeconds) == 0)
					{
						this.Progress = (double)time[m].DayOfYear;
						this.UpdateProgress(this.Progress);
					}
				}
			}
			return array5;
		}

		/// <summary>
		/// Bilinearly interpolates a one-degree grid stored per month in embedded text resources
		/// and returns twelve values keyed 1 to 12.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Dictionary<int, double> interpolateMonthlyValues(string valueResource, double lat, double lon)
		{
			// Grid row is 90 minus latitude and column is 180 plus longitude; latitude 47.3 gives
			// rows 42 and 43, with corner latitudes 48 and 47 and weight 0.7.
			int num = (int)Math.Floor(90.0 - lat);
			int num2 = num + 1;
			if (num2 >= 180)
			{
				num2 = 179;
			}
			int num3 = (int)Math.Floor(180.0 + lon);
			int num4 = num3 + 1;
			int num5 = 90 - num;
			int num6 = 90 - num2;
			int num7 = -180 + num3;
			int num8 = -180 + num4;
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			Dictionary<int, double> dictionary = new Dictionary<int, double>();
			for (int i = 1; i < 13; i++)
			{
				// The resource name joins prefixes, the value name and the two-digit month, with a
				// prefix added before single-digit months.
				string str = SettingsReader.VariabelName(398) + valueResource + SettingsReader.VariabelName(0);
				string str2;
				if (i >= 10)
				{
					str2 = string.Concat(i);
				}
				else
				{
					str2 = SettingsReader.VariabelName(438) + string.Concat(i);
				}
				string name = str + str2 + SettingsReader.VariabelName(444);
				string s = "";
				using (Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(name))
				{
					using (StreamReader streamReader = new StreamReader(manifestResourceStream))
					{
						s = streamReader.ReadToEnd();
					}
				}
				string[] array = s.Split(new char[]
				{
					'\n'
				});
				// Row and column indices are shifted by one, so the first line and the first field
				// of every line are never read as data.
				double num9 = Convert.ToDouble(array[num + 1].Split(new char[]
				{
					','
				})[num3 + 1], CultureInfo.InvariantCulture);
				double num10 = Convert.ToDouble(array[num + 1].Split(new char[]
				{
					','
				})[num4 + 1], CultureInfo.InvariantCulture);
				double num11 = Convert.ToDouble(array[num2 + 1].Split(new char[]
				{
					','
				})[num3 + 1], CultureInfo.InvariantCulture);
				double num12 = Convert.ToDouble(array[num2 + 1].Split(new char[]
				{
					','
				})[num4 + 1], CultureInfo.InvariantCulture);
				// The column spacing is always one degree, so this is the longitude fraction, for
				// example 0.5 at longitude 8.5.
				double num13 = (lon - (double)num7) / (double)(num8 - num7) * (num10 - num9) + num9;
				if (double.IsNaN(num13))
				{
					num13 = num9;
				}
				// A corner of 9 or more is missing: when one corner is missing the other is taken,
				// and when both are missing the result stays 9.
				if (num9 >= 9.0 && num10 < 9.0)
				{
					num13 = num10;
				}
				if (num9 < 9.0 && num10 >= 9.0)
				{
					num13 = num9;
				}
				if (num9 >= 9.0 && num10 >= 9.0)
				{
					num13 = 9.0;
				}
				double num14 = (lon - (double)num7) / (double)(num8 - num7) * (num12 - num11) + num11;
				if (double.IsNaN(num14))
				{
					num14 = num11;
				}
				if (num11 >= 9.0 && num12 < 9.0)
				{
					num14 = num12;
				}
				if (num11 < 9.0 && num12 >= 9.0)
				{
					num14 = num11;
				}
				if (num11 >= 9.0 && num12 >= 9.0)
				{
					num14 = 9.0;
				}
				// When both rows coincide at the southern edge the divisor is zero, and the NaN
				// check falls back to the upper-row value.
				double num15 = (lat - (double)num5) / (double)(num6 - num5) * (num14 - num13) + num13;
				if (double.IsNaN(num15))
				{
					num15 = num13;
				}
				if (num13 >= 9.0 && num14 < 9.0)
				{
					num15 = num14;
				}
				if (num13 < 9.0 && num14 >= 9.0)
				{
					num15 = num13;
				}
				if (num13 >= 9.0 && num14 >= 9.0)
				{
					num15 = 9.0;
				}
				dictionary.Add(i, num15);
			}
			return dictionary;
		}

		/// <summary>
		/// Relative change from the previous value, zero for the first entry and after a zero; 0.8
		/// then 1.0 gives 0.25.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double[] calculateDeltaT(double[] dm)
		{
			double[] array = new double[dm.Length];
			for (int i = 0; i < dm.Length; i++)
			{
				array[i] = ((i <= 0 || dm[i - 1] == 0.0) ? 0.0 : (dm[i] / dm[i - 1] - 1.0));
			}
			return array;
		}

		/// <summary>
		/// With a window of 1 returns the current absolute change; otherwise returns zero until
		/// more than the window size of earlier steps exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double CalcMeanXMinAbs(double[] delts, int n, double minutes)
		{
			if (minutes == 1.0)
			{
				return Math.Abs(delts[n]);
			}
			double num = 0.0;
			if ((double)n <= minutes)
			{
				return num;
			}
			// Sums exactly the preceding window entries, n-1 down to n-minutes, before dividing by
			// the window size.
			for (int i = n - 1; i > (double)n - minutes - 1.0; i--)
			{
				num += Math.Abs(delts[i]);
			}
			num /= minutes;
			return num;
		}

		/// <summary>
		/// Loads both predictor tables once per key, using the hourly resources when slowCalc is
		/// true and the minute resources otherwise.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initOnce(string predictorFile, Dictionary<double, List<double[]>> kdf1map, Dictionary<double, List<double[]>> gdf2map, double i, bool slowCalc)
		{
			if (!gdf2map.ContainsKey(i))
			{
				string predictorResource = slowCalc ? SettingsReader.VariabelName(488) : SettingsReader.VariabelName(456);
				string predictorResource2 = slowCalc ? SettingsReader.VariabelName(560) : SettingsReader.VariabelName(526);
				gdf2map.Add(i, this.readOnePredictor(predictorResource));
				kdf1map.Add(i, this.readOnePredictor(predictorResource2));
			}
		}

		/// <summary>
		/// Each non-empty line of the embedded resource becomes one row of doubles, parsed with the
		/// invariant culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<double[]> readOnePredictor(string predictorName)
		{
			string s = "";
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			string name = SettingsReader.VariabelName(600) + predictorName;
			using (Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(name))
			{
				using (StreamReader streamReader = new StreamReader(manifestResourceStream))
				{
					s = streamReader.ReadToEnd();
				}
			}
			string[] array = s.Split(new char[]
			{
				'\n'
			});
			List<double[]> list = new List<double[]>();
			string[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				string text = array2[i];
				if (!text.Equals(""))
				{
					string[] array3 = text.Split(new char[]
					{
						','
					});
					double[] array4 = new double[array3.Length];
					for (int j = 0; j < array3.Length; j++)
					{
						array4[j] = double.Parse(array3[j], CultureInfo.InvariantCulture);
					}
					list.Add(array4);
				}
			}
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double getMarkovKMarkov(double markov, List<double[]> tables, double k)
		{
			// The ratio selects a table row in steps of 0.005, so 0.733 gives row 147.
			int num = (int)Math.Round(Math.Round(k * 200.0) / 200.0 / 0.005);
			double[] array = tables[num];
			double result = 0.0;
			for (int i = 0; i < array.Length; i++)
			{
				// Returns the first column whose entry exceeds the random value, scaled by 1/200;
				// when no entry does, the result is 0 and becomes 0.03.
				if (markov < array[i])
				{
					result = (double)i / 200.0;
					break;
				}
			}
			return Math.Max(0.03, result);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double getMarkovGdMarkov(double markov, List<double[]> tables, double deltaT)
		{
			// A change of -1.0 to 1.0 maps to rows 0 to 400 around row 200, so 0.25 gives row 250;
			// rows outside that use getOutside.
			int num = (int)Math.Round(Math.Round(deltaT * 200.0) / 200.0 / 0.005) + 200;
			double result = 0.0;
			if (num < 0 || num >= 401)
			{
				result = this.getOutside(deltaT);
			}
			else
			{
				double[] array = tables[num];
				for (int i = 0; i < array.Length; i++)
				{
					if (markov < array[i])
					{
						// Columns are centered on 200 and scaled by 1/400, so column 300 gives
						// 0.25; no match gives 0.
						result = (double)(i - 200) / 400.0;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Above 1.0 the value falls linearly, giving -0.65 at 2.0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double getOutside(double deltaT)
		{
			if (deltaT > 1.0)
			{
				return -0.35 - 0.15 * deltaT;
			}
			return 0.5 * deltaT * deltaT * deltaT * deltaT - 1.23 * deltaT * deltaT * deltaT + 1.1 * deltaT * deltaT - 0.87 * deltaT;
		}

		/// <summary>
		/// Values outside [0.8, 1.2] give 0.11; inside, rows are bands about 0.01 wide and the
		/// result is the first exceeding column times 0.01, or 0.11 when none exceeds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double getMarkovKdf1(double markov, List<double[]> tables, double kdf1)
		{
			if (kdf1 < 0.8 || kdf1 > 1.2)
			{
				return 0.11;
			}
			int num = (int)((kdf1 - 0.8) / 0.01);
			double[] array = tables[num];
			double result = 0.11;
			for (int i = 0; i < array.Length; i++)
			{
				if (markov < array[i])
				{
					result = (double)i * 0.01;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Finds the nearby local peak of X and returns it with a minimum diffuse value from
		/// GetDfMinGnuFit2; every fallback path returns the pair {1.0, 0.11}.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double[] MorningIndices(double[] salt, int idx, double[] kdm, double jun, double dec, bool possiblePVSystem, bool isMinute)
		{
			if (idx == 0 || idx > salt.Length - 2)
			{
				double[] result = new double[]
				{
					1.0,
					0.11
				};
				return result;
			}
			// A step higher than both neighbours is already the peak; a rising step walks forward
			// and a step above its successor walks back, each then stepping one place to land on
			// the maximum.
			bool flag = salt[idx] > salt[idx - 1];
			bool flag2 = salt[idx] > salt[idx + 1];
			if (!(flag && flag2))
			{
				if (flag)
				{
					while (salt[idx] > salt[idx - 1])
					{
						idx++;
						if (idx == 0 || idx > salt.Length - 2)
						{
							double[] result2 = new double[]
							{
								1.0,
								0.11
							};
							return result2;
						}
					}
					idx--;
				}
				if (flag2)
				{
					while (salt[idx] > salt[idx + 1])
					{
						idx--;
						if (idx == 0 || idx > salt.Length - 2)
						{
							double[] result3 = new double[]
							{
								1.0,
								0.11
							};
							return result3;
						}
					}
					idx++;
				}
			}
			// A step that is neither above its predecessor nor above its successor has no peak to
			// use.
			if (!flag2 && !flag)
			{
				double[] result4 = new double[]
				{
					1.0,
					0.11
				};
				return result4;
			}
			double num3 = this.meanN(kdm, idx, isMinute);
			double num4 = this.stdN(kdm, idx, isMinute);
			double minKTK = this.getMinKTK(salt, kdm, idx, isMinute);
			// The peak is only used when the mean ratio around it is between 0.9 and 1.2 and the
			// summed change is at most 1.
			if (num3 < 0.9 || num3 > 1.2 || num4 > 1.0)
			{
				double[] result5 = new double[]
				{
					1.0,
					0.11
				};
				return result5;
			}
			return new double[]
			{
				salt[idx],
				new ModelParameter().GetDfMinGnuFit2(num3, num4, salt[idx], jun, dec, minKTK, possiblePVSystem)
			};
		}

		/// <summary>
		/// Searches up to 720 minutes or 12 hours on each side of i for the nearest local minimum
		/// of the ratio, then measures its distance to X above 1.0, skipping 20 or 2 steps nearest
		/// the minimum.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double getMinKTK(double[] salt, double[] delta_kdm, int i, bool isMinute)
		{
			double num = 0.0;
			double num2 = 0.0;
			int num3 = isMinute ? 720 : 12;
			int num4 = isMinute ? 20 : 2;
			for (int j = i; j > i - num3; j--)
			{
				if (j == 0)
				{
					break;
				}
				double num5 = delta_kdm[j];
				double num6 = delta_kdm[j - 1];
				double num7 = delta_kdm[j + 1];
				if (num5 <= num6 && num5 < num7)
				{
					for (int k = j + num4; k < i; k++)
					{
						if (salt[k] > 1.0)
						{
							num = (double)(k - j);
							break;
						}
					}
					break;
				}
			}
			for (int l = i; l < i + num3; l++)
			{
				if (l + 1 == delta_kdm.Length)
				{
					break;
				}
				double num8 = delta_kdm[l];
				double num9 = delta_kdm[l - 1];
				double num10 = delta_kdm[l + 1];
				if (num8 <= num9 && num8 < num10)
				{
					for (int m = l - num4; m > i; m--)
					{
						if (salt[m] > 1.0)
						{
							num2 = (double)(l - m);
							break;
						}
					}
					break;
				}
			}
			// Averages both distances when both were found, uses whichever one exists, and returns
			// 9 when neither was.
			if (num > 0.0)
			{
				if (num2 > 0.0)
				{
					return (num + num2) / 2.0;
				}
				return num;
			}
			else
			{
				if (num2 > 0.0)
				{
					return num2;
				}
				return 9.0;
			}
		}

		/// <summary>
		/// Mean over 2 × 60 minute steps or 2 hourly steps starting at idx minus the half-width;
		/// 1.0 near either end of the array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double meanN(double[] delta_kdm, int idx, bool isMinute)
		{
			int num = isMinute ? 60 : 1;
			if (idx - num < 0 || idx + num > delta_kdm.Length - 2)
			{
				return 1.0;
			}
			double num2 = 0.0;
			for (int i = idx - num; i < idx + num; i++)
			{
				num2 += delta_kdm[i];
			}
			return num2 / (double)(2 * num);
		}

		/// <summary>
		/// Returns the sum, not an average, of absolute relative changes over 2 × 30 minute steps
		/// or 2 hourly steps, skipping pairs that contain a zero; 1.0 near either end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private double stdN(double[] delta_kdm, int idx, bool isMinute)
		{
			int num = isMinute ? 30 : 1;
			if (idx - num < 0 || idx + num > delta_kdm.Length - 2)
			{
				return 1.0;
			}
			double num2 = 0.0;
			for (int i = idx - num; i < idx + num; i++)
			{
				double num3 = delta_kdm[i];
				double num4 = delta_kdm[i - 1];
				if (num3 != 0.0 && num4 != 0.0)
				{
					num2 += Math.Abs(num3 / num4 - 1.0);
				}
			}
			return num2;
		}

		/// <summary>
		/// Starts with a default config, so Run cannot produce samples until SetConfigInfo selects
		/// minute or hourly resolution.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DiffuseModel()
		{
			this.config = new ConfigInfo();
			this.ModelParameter = new ModelParameter();
			this.PATH = SettingsReader.VariabelName(648);
		}

		private double progress;
		private LocationInfo local;
		private ConfigInfo config;
		public ModelParameter ModelParameter;
		public List<double> ClearSkyValues;
		private List<double> globalInputValues;
		private List<DateTime> time;
		/// <summary>
		/// Collects messages from every setter; it is only appended to, never reset.
		/// </summary>
		public string Error = "";
		private string PATH;

		public event StatusUpdateHandler OnUpdateProgress;

		/// <summary>
		/// Filled by Run, one entry per sample; markovs, meanAbs and dfmins stay zero at samples
		/// with a non-positive ratio.
		/// </summary>
		public double[] markovs;

		public double[] meanAbs;

		public double[] dfmins;

		public delegate void StatusUpdateHandler(object sender, ProgressEventArgs e);
	}
}
