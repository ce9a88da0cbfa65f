/*
 * Limits the current fed into the grid so that fed-in power, current times grid voltage, stays at
 * or below MaxLeistung, and reports the energy that was cut off. It only acts in a step when both
 * inputs carry new values; otherwise it returns completed and sets no outputs.
 */
using System;
using BravoMex.Simulation;
using BravoMex.Simulation.Math;

namespace BravoMex.Simulation.ElectricalSystems
{
	public class EinspeiseAbregler : Component
	{
        public Parameter<double> MaxLeistung;
        public Port<double> InI;
        public Port<double> InUNetz;
        public Port<double> OutI;
        public SumPort EinspeiseAbregelung;

		public EinspeiseAbregler(string name, SimulationInfo info) : 
            base(name, info)
		{
            MaxLeistung = new Parameter<double>(this, "MaxLeistung");
            InI = new Port<double>(this, "InI", info, Contexts.Current, PortClassification.input);
            InUNetz = new Port<double>(this, "InUNetz", info, Contexts.Voltage, PortClassification.input);
            OutI = new Port<double>(this, "OutI", info, Contexts.Current, PortClassification.output);
            EinspeiseAbregelung = new SumPort(this, "EinspeiseAbregelung", info, Contexts.Energy, PortClassification.output);
		}

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {

            var status = SimulationStatus.completed;

            if (InI.NewValueAvailable && InUNetz.NewValueAvailable)
            {
                // Max. Einspeiseleitung:
                var iMax = InUNetz.NewValue != 0 ? System.Math.Min(InI.NewValue * InUNetz.NewValue, MaxLeistung.Value) / InUNetz.NewValue : InI.NewValue;

                OutI.NewValue = iMax;
                // Curtailed power times step length; in the example, (10 − 8.70) × 230 = 300 W
                // over the step.
                EinspeiseAbregelung.NewValue = (InI.NewValue - iMax) *InUNetz.NewValue * info.StepSize;
                status = SimulationStatus.maxPowerAvailable;

            }

            return status;
        }
	}
}
