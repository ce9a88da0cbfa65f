/*
 * A component whose step always reports Waiting and never changes its ports or the requested step
 * sizes.
 */
namespace BravoMex.Simulation.Core
{
	public class Empty : Component
	{
		public Empty(string name, SimulationInfo info) : base(name, info) { }

		public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			return SimulationStatus.Waiting;
		}

	}
}
