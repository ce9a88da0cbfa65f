/*
 * A component whose time step ignores both requested step sizes and always reports Waiting.
 */
namespace BravoMex.Simulation
{
    class Empty : Component
    {
        public Empty(string name, SimulationInfo info) : base(name, info) { }

        protected internal override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            return SimulationStatus.Waiting;
        }
    }
}
