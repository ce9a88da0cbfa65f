/*
 * Finds, by iteration, a common current for three elements in series at which their voltages add
 * up to the target voltage read from Uout. The loop counter sets the phase: first the target is
 * read, then the start current is sent out, then each further call compares the sum of U1 to U3
 * with the target. On each such call the current is scaled by the relative deviation until the sum
 * lies within tolerance. Between phases the scheduler is asked to step the connected elements, and
 * the accepted current is written to both I_ and OutI.
 */
using System;
using BravoMex.Simulation.Core;
namespace BravoMex.Simulation.Core
{
	//PVElement zwischen geschalteteen PVElmenten
	public class Reihenschaltung3 : Component
	{
        private double strom;
		private double sollSpannung;
		private double spannung1;
		private double spannung2;
		private double spannung3;
		private double summeSpannung;
		private double aktuellerStrom;
		private double abweichung;
		private double startStrom;
		private double toleranz;
		public Port<double> InU1;
		public Port<double> InU2;
		public Port<double> InU3;
		public Port<double> I_;
		public Port<double> U_;
		public IterationPort OutI;

		public Reihenschaltung3(string name, SimulationInfo info)
			: base(name, info)
		{
			// Relative tolerance: a sum within 0.025 % of the target ends the iteration.
			toleranz = 0.00025;
			InU1 = new Port<double>(this, "U1", info, Contexts.Voltage, PortClassification.Input);
			InU2 = new Port<double>(this, "U2", info, Contexts.Voltage, PortClassification.Input);
			InU3 = new Port<double>(this, "U3", info, Contexts.Voltage, PortClassification.Input);
			U_ = new Port<double>(this, "Uout", info, Contexts.Voltage, PortClassification.Input);
			OutI = new IterationPort(this, "Iout", info, Contexts.Current, PortClassification.Output);
			I_ = new Port<double>(this, "IOut", info, Contexts.Current, PortClassification.Output);
		}

		public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			SimulationStatus result = SimulationStatus.Waiting;
			switch (base.loop)
			{
			case 0:
				if (U_.NewValueAvailable)
				{
					sollSpannung = U_.NewValue;
					base.loop++;
					result = SimulationStatus.RequestIteration;
				}
				break;
			case 1:
				OutI.NewValue = startStrom;
				aktuellerStrom = startStrom;
				base.loop++;
				result = SimulationStatus.Step;
				break;
			case 2:
				if (InU1.NewValueAvailable && InU2.NewValueAvailable && InU3.NewValueAvailable)
				{
					spannung1 = InU1.NewValue;
					spannung2 = InU2.NewValue;
					spannung3 = InU3.NewValue;
					summeSpannung = spannung1 + spannung2 + spannung3;
					// Deviation is relative to the target; for example, a target of 100 V with a
					// sum of 98 V gives 0.02.
					abweichung = Math.Abs((sollSpannung - summeSpannung) / sollSpannung);
					if (abweichung < toleranz)
					{
						strom = aktuellerStrom;
						I_.NewValue = strom;
						OutI.NewValue = strom;
						base.loop = 0;
						result = SimulationStatus.EndIterationProcessAndSuccess;
					}
					else
					{
						// A sum above the target raises the current by the deviation (2 A × 1.02 =
						// 2.04 A), and a sum below lowers it. At zero current a seed of 0.001 is
						// used so that scaling can move the value.
						if (summeSpannung > sollSpannung)
						{
							if (aktuellerStrom == 0.0)
							{
								aktuellerStrom = 0.001 * (1.0 + abweichung);
							}
							else
							{
								aktuellerStrom *= 1.0 + abweichung;
							}
						}
						else if (aktuellerStrom == 0.0)
						{
							aktuellerStrom = 0.001 * (1.0 - abweichung);
						}
						else
						{
							aktuellerStrom *= 1.0 - abweichung;
						}
						OutI.NewValue = aktuellerStrom;
						base.loop = 2;
						result = SimulationStatus.Step;
					}
				}
				break;
			}
			return result;
		}
        public override void Initialise()
        {
            base.Initialise();
            aktuellerStrom = startStrom;
        }
    }
}
