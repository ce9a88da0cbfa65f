/*
 * Produces one sample per time interval, holding the sun's elevation, azimuth and extraterrestrial
 * irradiance for a fixed location. The constructor precomputes the latitude sine and cosine and a
 * clock-to-solar time offset from longitude and timezone. CreateSample takes the interval midpoint
 * and calls UpdateDay only when the day of year changes, which refreshes the declination, equation
 * of time and irradiance. It then derives the hour angle, elevation and azimuth. The cached day
 * values are the state shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalendarTime;
using DiffuseModel;
using SampleModel;

namespace SolarRadiation
{
    internal class SolarPositionCalculator
		: SampleGeneration.SampleGenerator
	{
		private LocationInfo location;

		private MonthCalendar calendar;

		private double extraterrestrialIrradiance;

		private double solarConstant;

		private double declination;

		private double equationOfTime;

		private double cosDeclination;

		private double sinDeclination;

		private double currentDay;

		private double timeOffset;

		private double sinLatitude;

		private double cosLatitude;

		public SolarPositionCalculator(LocationInfo locationInfo)
		{
			solarConstant = 1367.0;
			location = locationInfo;
			calendar = new MonthCalendar();
			double latitudeRad = 0.017453292519943295 * location.Latitude;
			// Longitude is negated here and negated again in GetTimeOffset, so a positive
			// longitude raises timeOffset and a positive Timezone lowers it.
			double longitudeRad = -0.017453292519943295 * location.Longitude;
			sinLatitude = Math.Sin(latitudeRad);
			cosLatitude = Math.Cos(latitudeRad);
			timeOffset = GetTimeOffset(-location.Timezone, longitudeRad);
		}

		/// <summary>
		/// Evaluates the sun at the midpoint of [start, start + length]. X is the angle returned by
		/// GetSolarElevation, Y the azimuth and Z the irradiance, with both angles in radians.
		/// </summary>
		protected override PointSample CreateSample(double start, double length)
		{
			double o = start + length / 2.0;
			int hour = calendar.GetHourOfDay(o);
			int minute = calendar.GetMinuteOfHour(o);
			int day = calendar.GetDayOfYear(o);
			// currentDay starts at 0, so the first sample on any nonzero day fills the day cache.
			// Later samples on the same day reuse it.
			if (day != currentDay)
			{
				currentDay = day;
				UpdateDay(day);
			}
			double solarTime = hour + minute / 60.0 + timeOffset;
			double zenith = GetSolarElevation(solarTime, equationOfTime, cosLatitude, cosDeclination, sinLatitude, sinDeclination);
			double omegaS = GetAzimuth(zenith, solarTime, equationOfTime, sinLatitude, cosLatitude, sinDeclination);

            return new PointSample
            {
                X = zenith,
                Y = omegaS,
                Z = extraterrestrialIrradiance//stands for E0
            };
        }

		private void UpdateDay(int day)
		{
			// Varies the solar constant by ±3.3% over the year: day 365 gives 1367 × 1.033 ≈
			// 1412.1, and day 182.5 would give 1367 × 0.967 ≈ 1321.9.
			extraterrestrialIrradiance = solarConstant * (1.0 + 0.033 * Math.Cos(2.0 * Math.PI * day / 365.0));
			double dayAngle;
			declination = GetDeclination(day, out dayAngle);
			equationOfTime = GetEquationOfTime(dayAngle);
            cosDeclination = Math.Cos(declination);
			sinDeclination = Math.Sin(declination);
		}

		private double GetDeclination(int day, out double dayAngle)
		{
			dayAngle = day * 2.0 * Math.PI / 365.0;
			// A Fourier sum in degrees, converted to radians by the final π/180.
			return (0.3948 - 23.2559 * Math.Cos(dayAngle + 0.158824961931484) - 0.3915 * Math.Cos(2.0 * dayAngle + 0.09424777960769379) - 0.1764 * Math.Cos(3.0 * dayAngle + 0.4537856055185257)) * Math.PI / 180.0;
		}

		private double GetAzimuth(double elevation, double hour, double eot, double sinLat, double cosLat, double sinDecl)
		{
			double result;
			// Before solar noon (hour + eot ≤ 12) the azimuth lies at or below π, and afterwards
			// at or above it, so the result spans [0, 2π].
			if (hour + eot <= 12.0)
			{
				result = Math.PI - Math.Acos((Math.Sin(elevation) * sinLat - sinDecl) / (Math.Cos(elevation) * cosLat));
			}
			else
			{
				result = Math.PI + Math.Acos((Math.Sin(elevation) * sinLat - sinDecl) / (Math.Cos(elevation) * cosLat));
			}
			return result;
		}

		private double GetEquationOfTime(double dayAngle)
		{
			// Divided by 60 so that the correction can be added directly to hour values.
			return (0.0066 + 7.3525 * Math.Cos(dayAngle + 1.499237827463129) + 9.9359 * Math.Cos(2.0 * dayAngle + 1.9006635554218252) + 0.3387 * Math.Cos(3.0 * dayAngle + 1.8360863730980346)) / 60.0;
		}

		private double GetTimeOffset(double timezoneOffset, double longitudeRad)
		{
			return timezoneOffset - longitudeRad / 0.261799388;
		}

		private double GetElevation(double cosLat, double cosDecl, double sinLat, double sinDecl, double hourAngle)
		{
			return Math.Asin(cosLat * cosDecl * Math.Cos(hourAngle) + sinLat * sinDecl);
		}

		private double GetSolarElevation(double hour, double eot, double cosLat, double cosDecl, double sinLat, double sinDecl)
		{
			double hourAngle = GetHourAngle(hour, eot);
			return GetElevation(cosLat, cosDecl, sinLat, sinDecl, hourAngle);
		}

		private double GetHourAngle(double hour, double eot)
		{
			// Zero at hour + eot = 12 and ±π/2 six hours away. Example: hour + eot = 18 gives (12
			// - 18) × 2π / 24 = -π/2.
			return (12.0 - (hour + eot)) * 2.0 * Math.PI / 24.0;
		}

		private double GetNoonElevation(double cosLat, double cosDecl, double sinLat, double sinDecl)
		{
			return GetElevation(cosLat, cosDecl, sinLat, sinDecl, 0.0);
		}

		/// <summary>
		/// Elevation at hour angle 0 for the given day, computed from scratch rather than from the
		/// cached fields.
		/// </summary>
		private double GetMaxElevation(double latitudeRad, int day)
		{
			double dayAngle;
			double decl = GetDeclination(day, out dayAngle);
			double cosLat = Math.Cos(latitudeRad);
			double sinLat = Math.Sin(latitudeRad);
			double cosDecl = Math.Cos(decl);
			double sinDecl = Math.Sin(decl);
			return GetNoonElevation(cosLat, cosDecl, sinLat, sinDecl);
		}

		private List<double[]> GetDaylightPositions(double latitudeRad, int day)
		{
			List<double[]> ret = new List<double[]>();
			double dayAngle;
			double decl = GetDeclination(day, out dayAngle);
			double eot = GetEquationOfTime(dayAngle);
			double cosLat = Math.Cos(latitudeRad);
            double sinLat = Math.Sin(latitudeRad);
            double cosDecl = Math.Cos(decl);
			double sinDecl = Math.Sin(decl);
			// Steps through the day every 0.05 hour, using the hour as given without timeOffset.
			// Each step stores [azimuth, elevation], and only positions with elevation at or above
			// 0 are kept.
			for (double hour = 0.0; hour <= 24.0; hour += 0.05)
			{
				double[] array = new double[2];
				array[1] = GetSolarElevation(hour, eot, cosLat, cosDecl, sinLat, sinDecl);
				array[0] = GetAzimuth(array[1], hour, eot, sinLat, cosLat, sinDecl);
				ret.Add(array);
			}
			return ret.FindAll(position => position[1] >= 0.0).ToList();
		}
	}
}
