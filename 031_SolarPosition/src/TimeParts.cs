namespace SolarPosition
{
	/// <summary>
	/// The diffuse model's TimeInfo under the names SunPositionCalculator calls: the hour, the
	/// minute and the day of the year of a time in seconds.
	/// </summary>
	internal class TimeParts : PVModelling.DiffuseModel.TimeInfo
	{
		public int ymX5HXhYw3(double time) => Hour(time);

		public int gPl5M86jPC(double time) => Minute(time);

		public int n8w5Gq2Cfn(double time) => DayOfYear(time);
	}
}
