/*
 * Computes the sun's elevation, azimuth and extraterrestrial irradiance for one fixed location at
 * the midpoint of a time interval. The constructor turns the location into latitude sine and
 * cosine and an offset from clock hours to local solar time. GetSunPosition splits the midpoint
 * into hour, minute and day of year. It recomputes the day-dependent values (declination, equation
 * of time, irradiance) only when the day changes, so calls for the same day reuse them. Elevation
 * comes from the hour angle, and azimuth is then derived from that elevation; the noon-maximum and
 * sun-path helpers reuse the same routines.
 */
namespace SolarPosition
{
	internal class SunPositionCalculator : SolarPositionBase
	{
		private PVModelling.DiffuseModel.LocationInfo _location;

		private TimeParts _timeParts;

		private double _extraTerrestrialIrradiance;

		private double _solarConstant;

		private double _declination;

		private double _equationOfTime;

		private double _cosDeclination;

		private double _sinDeclination;

		private double _currentDayOfYear;

		private double _timeOffset;

		private double _sinLatitude;

		private double _cosLatitude;

		public SunPositionCalculator(PVModelling.DiffuseModel.LocationInfo location)
		{
			_solarConstant = 1367.0;
			// NaN never equals an int day, so the first GetSunPosition call always runs UpdateDay.
			_currentDayOfYear = double.NaN;
			_location = location;
			_timeParts = new TimeParts();
			// Degrees are converted to radians; the longitude is negated here, and
			// CalculateTimeOffset negates it again.
			double latitude = System.Math.PI / 180.0 * _location.Latitude;
			double longitude = -(System.Math.PI / 180.0) * _location.Longitude;
			_sinLatitude = System.Math.Sin(latitude);
			_cosLatitude = System.Math.Cos(latitude);
			// With both signs flipped, the offset is longitude/15 minus timezone in hours; for
			// example, 15° east with timezone 1 gives 0, and 0° with timezone 1 gives -1.
			_timeOffset = CalculateTimeOffset(-_location.Timezone, longitude);
		}

		protected override PVModelling.DiffuseModel.SunPosition GetSunPosition(double start, double duration)
		{
			// The position is taken at the centre of the interval; start 10:00 with duration 1 h
			// is evaluated at 10:30.
			double middle = start + duration / 2.0;
			int hour = _timeParts.GetHour(middle);
			int minute = _timeParts.GetMinute(middle);
			int dayOfYear = _timeParts.GetDayOfYear(middle);
			if (dayOfYear != _currentDayOfYear)
			{
				_currentDayOfYear = dayOfYear;
				UpdateDay(dayOfYear);
			}
			// Seconds are dropped, so the time has one-minute resolution in hours.
			double solarTime = (double)hour + (double)minute / 60.0 + _timeOffset;
			double elevation = CalculateElevationAt(solarTime, _equationOfTime, _cosLatitude, _cosDeclination, _sinLatitude, _sinDeclination);
			double azimuth = CalculateAzimuth(elevation, solarTime, _equationOfTime, _sinLatitude, _cosLatitude, _sinDeclination);
			return new PVModelling.DiffuseModel.SunPosition
			{
				Elevation = elevation,
				Azimut = azimuth,
				ExtraTerrestric = _extraTerrestrialIrradiance
			};
		}

		private void UpdateDay(int dayOfYear)
		{
			// The solar constant is scaled by a yearly cosine of ±3.3%; day 0 gives 1367 × 1.033 ≈
			// 1412.
			_extraTerrestrialIrradiance = _solarConstant * (1.0 + 0.033 * System.Math.Cos(2.0 * System.Math.PI * (double)dayOfYear / 365.0));
			// The day angle from the declination is reused, so both values share one phase.
			_declination = CalculateDeclination(dayOfYear, out var dayAngle);
			_equationOfTime = CalculateEquationOfTime(dayAngle);
			_cosDeclination = System.Math.Cos(_declination);
			_sinDeclination = System.Math.Sin(_declination);
		}

		private double CalculateDeclination(int dayOfYear, out double dayAngle)
		{
			dayAngle = (double)dayOfYear * 2.0 * System.Math.PI / 365.0;
			// The Fourier terms are in degrees, and the final factor returns the declination in
			// radians.
			return (0.3948 - 23.2559 * System.Math.Cos(dayAngle + 0.158824961931484) - 0.3915 * System.Math.Cos(2.0 * dayAngle + 0.09424777960769379) - 0.1764 * System.Math.Cos(3.0 * dayAngle + 0.4537856055185257)) * System.Math.PI / 180.0;
		}

		private double CalculateAzimuth(double elevation, double solarTime, double equationOfTime, double sinLatitude, double cosLatitude, double sinDeclination)
		{
			// Up to solar noon the azimuth is π minus the acos term, and after noon it is π plus
			// it, so it runs from below π in the morning to above π in the afternoon.
			return (!(solarTime + equationOfTime <= 12.0)) ? (System.Math.PI + System.Math.Acos((System.Math.Sin(elevation) * sinLatitude - sinDeclination) / (System.Math.Cos(elevation) * cosLatitude))) : (System.Math.PI - System.Math.Acos((System.Math.Sin(elevation) * sinLatitude - sinDeclination) / (System.Math.Cos(elevation) * cosLatitude)));
		}

		private double CalculateEquationOfTime(double dayAngle)
		{
			// The series gives minutes, and dividing by 60 gives hours to add to solar time.
			return (0.0066 + 7.3525 * System.Math.Cos(dayAngle + 1.499237827463129) + 9.9359 * System.Math.Cos(2.0 * dayAngle + 1.9006635554218252) + 0.3387 * System.Math.Cos(3.0 * dayAngle + 1.8360863730980346)) / 60.0;
		}

		private double CalculateTimeOffset(double timezone, double longitude)
		{
			// 0.261799388 is π/12, the radians the sun moves per hour.
			return timezone - longitude / 0.261799388;
		}

		private double CalculateElevation(double cosLatitude, double cosDeclination, double sinLatitude, double sinDeclination, double hourAngle)
		{
			return System.Math.Asin(cosLatitude * cosDeclination * System.Math.Cos(hourAngle) + sinLatitude * sinDeclination);
		}

		private double CalculateElevationAt(double solarTime, double equationOfTime, double cosLatitude, double cosDeclination, double sinLatitude, double sinDeclination)
		{
			double hourAngle = CalculateHourAngle(solarTime, equationOfTime);
			return CalculateElevation(cosLatitude, cosDeclination, sinLatitude, sinDeclination, hourAngle);
		}

		private double CalculateHourAngle(double solarTime, double equationOfTime)
		{
			// The hour angle is positive before noon; a corrected solar time of 9 gives (12 −
			// 9)·π/12 = π/4.
			return (12.0 - (solarTime + equationOfTime)) * 2.0 * 3.141592653589793 / 24.0;
		}

		private double CalculateNoonElevation(double cosLatitude, double cosDeclination, double sinLatitude, double sinDeclination)
		{
			// A zero hour angle is solar noon, where elevation peaks.
			return CalculateElevation(cosLatitude, cosDeclination, sinLatitude, sinDeclination, 0.0);
		}

		/// <summary>
		/// The latitude goes straight into Cos and Sin, so it must be in radians.
		/// </summary>
		private double CalculateMaximumElevation(double latitude, int dayOfYear)
		{
			double declination = CalculateDeclination(dayOfYear, out double dayAngle);
			double cosLatitude = System.Math.Cos(latitude);
			double sinLatitude = System.Math.Sin(latitude);
			double cosDeclination = System.Math.Cos(declination);
			double sinDeclination = System.Math.Sin(declination);
			return CalculateNoonElevation(cosLatitude, cosDeclination, sinLatitude, sinDeclination);
		}

		private System.Collections.Generic.List<double[]> CalculateSunPath(double latitude, int dayOfYear)
		{
			System.Collections.Generic.List<double[]> path = new System.Collections.Generic.List<double[]>();
			double declination = CalculateDeclination(dayOfYear, out double dayAngle);
			double equationOfTime = CalculateEquationOfTime(dayAngle);
			double cosLatitude = System.Math.Cos(latitude);
			double sinLatitude = System.Math.Sin(latitude);
			double cosDeclination = System.Math.Cos(declination);
			double sinDeclination = System.Math.Sin(declination);
			// The loop steps 0.05 h (three minutes), giving about 481 samples across the day.
			for (double time = 0.0; time <= 24.0; time += 0.05)
			{
				double[] point = new double[2];
				point[1] = CalculateElevationAt(time, equationOfTime, cosLatitude, cosDeclination, sinLatitude, sinDeclination);
				point[0] = CalculateAzimuth(point[1], time, equationOfTime, sinLatitude, cosLatitude, sinDeclination);
				path.Add(point);
			}
			// Each point is {azimuth, elevation}; points below the horizon are dropped, so a
			// polar-night day yields an empty list.
			return System.Linq.Enumerable.ToList(path.FindAll(point => point[1] >= 0.0));
		}
	}
}
