namespace SolarPosition
{
	/// <summary>
	/// The diffuse model's sun position base class, asked for one position per time step through
	/// GetSunPosition (start and length of the step in seconds).
	/// </summary>
	internal abstract class SolarPositionBase : PVModelling.DiffuseModel.SunPositionCalculator
	{
		protected abstract PVModelling.DiffuseModel.SunPosition GetSunPosition(double start, double duration);

		protected override PVModelling.DiffuseModel.SunPosition SimulateTimeStep(double start, double duration)
		{
			return GetSunPosition(start, duration);
		}
	}
}
