namespace SolarPosition
{
	/// <summary>
	/// The diffuse model's TimeInfo under the names SunPositionCalculator calls: the hour, the
	/// minute and the day of the year of a time in seconds.
	/// </summary>
	internal class TimeParts : PVModelling.DiffuseModel.TimeInfo
	{
		public int GetHour(double time) => Hour(time);

		public int GetMinute(double time) => Minute(time);

		public int GetDayOfYear(double time) => DayOfYear(time);
	}
}
