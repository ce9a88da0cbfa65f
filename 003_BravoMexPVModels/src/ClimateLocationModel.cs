/*
 * Holds one location's climate record and derives the figures and text that display and solar
 * geometry need from it. Only the nested data object is serialized. The coordinates, time zone and
 * country shown here are computed from it on every read, so changing Data changes them at once.
 * The record stores latitude and longitude in degrees, and the model converts them to radians or
 * to degree-minute-second text on request.
 */
using System;
using System.Collections.Generic;
using QuareTix.PV.Common;
using Newtonsoft.Json;
using BravoMex.Common.UnitConversion;

namespace BravoMex.PV.Models
{
	public partial class ClimateLocationModelData
	{
		public string Country { get; set; }

		public string Name { get; set; }

		public double TimeZone { get; set; }

		public double Height { get; set; }

		public string IrradiationPerYear { get; set; }

		public string TemperatureAveragePerYear { get; set; }

		public string DataPeriod { get; set; }

		public double LatitudeInDegrees { get; set; }

		public double LongitudeInDegrees { get; set; }

		public double LowestSunPositionAtNoon { get; set; }

		public double P10 { get; set; }

		public double P90 { get; set; }

		public string ClimateDataSource { get; set; }

		public List<double> ValuesRadiation { get; set; }

		public List<double> ValuesTemperature { get; set; }

		public int StrahlungsGeneratorFlag { get; set; }
	}

	/// <summary>
	/// Opt-in serialization writes only members marked with JsonProperty, so the computed
	/// properties below never appear in the JSON.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class ClimateLocationModel
	{
		#region Allgemeines

		[JsonProperty]
		public ClimateLocationModelData Data { get; set; }

		public ClimateLocationModel()
		{
			// Data exists from construction, but Country, Name and the value lists stay null until
			// set, so IsGermany and GetCityAndCountryString need them assigned first.
			Data = new ClimateLocationModelData();
		}

		#endregion

		/// <summary>
		/// The stored zone counts west positive, as the climate file's header does (Berlin -1), so
		/// its sign is inverted: -1 gives "UTC+1", 3.5 gives "UTC-3.5" and 0 gives "UTC+0".
		/// </summary>
		public string TimeZoneStringWithUTC => "UTC" + (Data.TimeZone <= 0 ? "+" : "-") + Math.Abs(Data.TimeZone);

		#region GTAlternative

		/// <summary>
		/// The country is the climate file's ISO code; the match ignores case, so "DEU" and "deu" both count.
		/// </summary>
		public bool IsGermany => Data.Country.ToUpper() == "DEU";
		/// <summary>
		/// A latitude of exactly 0 counts as northern.
		/// </summary>
		public bool IsNorthernHemisphere => Data.LatitudeInDegrees >= 0d;

		public double LongitudeInRad => Data.LongitudeInDegrees.ToSIValue(Unit.Grad);
		public double LatitudeInRad => Data.LatitudeInDegrees.ToSIValue(Unit.Grad);

		public int DayOfYearOfLowestSunPosition => DateOfLowestSunPosition.DayOfYear;

		public DateTime DateOfLowestSunPosition
		{
			get
			{
				// The year is fixed at non-leap 2001, so the day of year is stable: December 21
				// gives 355 and June 21 gives 172.
				var month = IsNorthernHemisphere ? 12 : 6;
				var date = new DateTime(2001, month, 21, 12, 0, 0);
				return date;
			}
		}

		public string GetCityAndCountryString() => Data.Name + " in " + Data.Country;

		#endregion

		#region Nutzung (früher in Anlage)

		public string LongitudeText() => LagitudeOrLongitudeText(Data.LongitudeInDegrees, true);
		public string LatitudeText() => LagitudeOrLongitudeText(Data.LatitudeInDegrees, false);

		private string LagitudeOrLongitudeText(double longitudeOrLatitude, bool IsLongitude)
		{
			// Longitude is shown with its sign inverted, and latitude as stored.
			var longitudeOrLatitude2 = IsLongitude ? -longitudeOrLatitude : longitudeOrLatitude;
			var grad = Math.Abs(longitudeOrLatitude);

			int ganzGrad = (int)Math.Floor(grad);
			// Casting to decimal keeps the fractional degrees from drifting in binary. For 52.5,
			// the minutes are floor(0.5·60)=30 and the seconds floor(0)=0.
			int ganzMinuten = (int)Math.Floor(((decimal)grad - ganzGrad) * 60);
			int ganzSekunden = (int)Math.Floor((((decimal)grad - ganzGrad) * 60 - ganzMinuten) * 60);

			// Dividing by the absolute value gives +1 or -1 for any non-zero input.
			int longitudeOrLatitude2Sign = (int)(longitudeOrLatitude2 / grad);

			// Only the degrees carry the sign, and the bracket repeats the signed decimal value
			// rounded to two places. For example, longitude -13.4 gives "13° 24' 0'' [13.4]".
			return string.Format("{0}° {1}\' {2}\'\' [{3}]", longitudeOrLatitude2Sign * ganzGrad, ganzMinuten, ganzSekunden, Math.Round(longitudeOrLatitude2, 2));
		}

		#endregion
	}
}
