/*
 * Finds the common current through a series chain of three voltage sources by iterating until
 * their summed voltage matches the target U_. Phase 0 reads the target, phase 1 publishes a
 * starting current on OutI, and phase 2 reads the three voltages and either accepts the current or
 * rescales it and repeats. The field dk carries the current estimate between passes, and
 * Initialise resets it.
 */
using System;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.ElectricalSystems
{
	public class Reihenschaltung3 : Component
	{
		private double IIstWert;

		private double fE12;

		private double relTolerance;

		public Port<double> InU1;

		public Port<double> InU2;

		public Port<double> InU3;

		public Port<double> I_;

		public Port<double> U_;

		public IterationPort OutI;

		private double read;

		private double iResult;

		private double dts;

		private double kts;

		private double its;

		private double Uist;

		private double dk;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Reihenschaltung3(string name, SimulationInfo info)
			: base(name, info)
		{
			// This is a relative tolerance, so a match within 0.025% of the target voltage is
			// accepted.
			relTolerance = 0.00025;
			InU1 = new Port<double>(this, "InU1", info, Contexts.Voltage, PortClassification.Input);
			InU2 = new Port<double>(this, "InU2", info, Contexts.Voltage, PortClassification.Input);
			InU3 = new Port<double>(this, "InU3", info, Contexts.Voltage, PortClassification.Input);
			U_ = new Port<double>(this, "U_", info, Contexts.Voltage, PortClassification.Input);
			OutI = new IterationPort(this, "OutI", info, Contexts.Current, PortClassification.Output);
			I_ = new Port<double>(this, "I_", info, Contexts.Current, PortClassification.Output);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			SimulationStatus result = SimulationStatus.Success;
			// loop selects the phase, and each phase returns a status that tells the framework
			// which components to update before the next call.
			switch (loop)
			{
			case 0:
			{
				Port<double> q = U_;
				if (!q.NewValueAvailable)
				{
					// Without a new target the method returns Success and stays in phase 0, so it
					// waits for U_.
					break;
				}
				Uist = U_.NewValue;
				int num2 = loop + 1;
				loop = num2;
				result = SimulationStatus.UpdateSubComponents;
				break;
			}
			case 1:
				OutI.NewValue = IIstWert;
				dk = IIstWert;
				int num = loop + 1;
				loop = num;
				result = SimulationStatus.UpdateConnectedComponents;
				break;
			case 2:
			{
				Port<double> q = InU1;
				if (!q.NewValueAvailable)
				{
					break;
				}
				q = InU2;
				if (!q.NewValueAvailable)
				{
					break;
				}
				q = InU3;
				if (!q.NewValueAvailable)
				{
					break;
				}
				dts = InU1.NewValue;
				kts = InU2.NewValue;
				its = InU3.NewValue;
				read = dts + kts + its;
				fE12 = Math.Abs((Uist - read) / Uist);
				// On convergence, the estimate is published on both I_ and OutI, and loop returns
				// to 0 for the next target.
				if (fE12 < relTolerance)
				{
					iResult = dk;
					I_.NewValue = iResult;
					OutI.NewValue = iResult;
					loop = 0;
					result = SimulationStatus.RetrySimulateSubComponents;
				}
				else
				{
					// The current is scaled by the relative error. For example, with a target of
					// 100 V, a sum of 102 V and dk = 5, fE12 is 0.02 and dk becomes 5.1. A zero dk
					// is first seeded near 0.001 so that the scaling can move it.
					if (read > Uist)
					{
						if (dk == 0.0)
						{
							dk = 0.001 * (1.0 + fE12);
						}
						else
						{
							dk *= 1.0 + fE12;
						}
					}
					else if (dk == 0.0)
					{
						dk = 0.001 * (1.0 - fE12);
					}
					else
					{
						dk *= 1.0 - fE12;
					}
					OutI.NewValue = dk;
					// Staying in phase 2 makes the next pass read the voltages again after the
					// subcomponents have used the new current.
					loop = 2;
					result = SimulationStatus.UpdateSubComponents;
				}
				break;
			}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Initialise()
		{
			base.Initialise();
			// Each run starts its iteration from IIstWert.
			dk = IIstWert;
		}
	}
}
