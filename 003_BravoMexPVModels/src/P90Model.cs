/*
 * Stores the variability settings and percentile values used for P50/P90 yield reporting, and
 * formats them as display text. P90Model wraps the data for opt-in JSON and builds the text with
 * the current culture.
 */
using System;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
	public class P90ModelData
	{
		public double VariabilityGlobalIrradiation { get; set; }
		public double VariabilitySimulation { get; set; }
		public double P50P90PCustom { get; set; }
		public double P10MeteoNorm { get; set; }
		public double P90MeteoNorm { get; set; }

		internal P90ModelData()
		{
			// New data starts with 0.045 irradiation variability and the custom percentile at 50.
			// The percentile value 50 suppresses the info text.
			VariabilityGlobalIrradiation = 0.045;
			VariabilitySimulation = 0;
			P50P90PCustom = 50;
		}
	}

	[JsonObjectAttribute(MemberSerialization.OptIn)]
	public class P90Model
	{
		[JsonProperty]
		public P90ModelData Data;

		public P90Model()
		{
			Data = new P90ModelData();
		}

		/// <summary>
		/// Both percentile values must be positive. A zero value, which is the default, counts as
		/// missing.
		/// </summary>
		public bool HasMeteoNormValues => Data.P10MeteoNorm > 0 && Data.P90MeteoNorm > 0;

		public string GetP90InfoString(bool hasConsumption)
		{
			var p50p90Text = "";
			var p90custom = Data.P50P90PCustom;
			// The text is built only for a percentile other than 50 and only when there is no
			// consumption. In every other case the result is empty.
			if (!p90custom.Equals(50) && !hasConsumption)
			{
				p50p90Text = I18N.p90 + p90custom.ToString(System.Globalization.CultureInfo.CurrentCulture) + I18N.p50;
			}
			return p50p90Text;
		}

		public string GetP10MeteoNormText() => MakePercentage(Data.P10MeteoNorm);
		public string GetP90MeteoNormText() => MakePercentage(Data.P90MeteoNorm);

		string MakePercentage(double value) =>  value.ToString(System.Globalization.CultureInfo.CurrentCulture) + "%";
	}
}
