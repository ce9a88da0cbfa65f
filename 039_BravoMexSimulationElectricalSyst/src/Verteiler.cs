/*
 * Passes one input voltage to every Leitung subcomponent and collects their currents. Phase 0
 * copies InU0 to each line's OutU, and phase 1 waits until all lines report a current. It then
 * sums the currents into OutI0, computes the energy E from current, voltage and step size, and
 * sets OutIEigen to the current that is balanced between opposite flows. Initialise must fill the
 * line list before the first step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.ElectricalSystems
{
	public class Verteiler : Component
	{
		/// <summary>
		/// Filled in Initialise with subcomponents whose runtime type is exactly Leitung, so
		/// subclasses of Leitung are not included.
		/// </summary>
		private List<Leitung> subComponents;

		private double ptr;

		private double val;

		public Port<double> InU0;

		public AveragePort OutI0;

		public AveragePort OutIEigen;

		public SumPort E;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Verteiler(string name, SimulationInfo info)
			: base(name, info)
		{
			InU0 = new Port<double>(this, "InU0", info, Contexts.Voltage, PortClassification.Input);
			OutI0 = new AveragePort(this, "OutI0", info, Contexts.Current, PortClassification.Output);
			OutIEigen = new AveragePort(this, "OutIEigen", info, Contexts.Current, PortClassification.Output);
			E = new SumPort(this, "E", info, Contexts.Energy, PortClassification.Output);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			SimulationStatus result = SimulationStatus.Success;
			int num = loop;
			switch (num)
			{
			case 0:
				if (InU0.NewValueAvailable)
				{
					ptr = InU0.NewValue;
					for (int i = 0; i < subComponents.Count; i++)
					{
						subComponents[i].OutU.NewValue = ptr;
					}
					int num2 = loop + 1;
					loop = num2;
					result = SimulationStatus.UpdateConnectedComponents;
				}
				break;
			case 1:
				// The method proceeds only when every line has a new current; with no lines, Any
				// returns false, so the sum is 0 at once.
				if (!subComponents.Any((Leitung a) => !a.InI.NewValueAvailable))
				{
					val = 0.0;
					for (int j = 0; j < subComponents.Count; j++)
					{
						Port<double> inI = subComponents[j].InI;
						if (inI.NewValueAvailable)
						{
							val += subComponents[j].InI.NewValue;
						}
					}
					// The energy is the summed current times the voltage read in phase 0 times the
					// step size. For example, currents of 3 A and -1 A at 230 V give 2 * 230 *
					// StepSize.
					E.NewValue = val * ptr * info.StepSize;
					OutI0.NewValue = val;
					double num3 = 0.0;
					double num4 = 0.0;
					for (int k = 0; k < subComponents.Count; k++)
					{
						if (subComponents[k].InI.NewValue < 0.0)
						{
							num4 += subComponents[k].InI.NewValue;
						}
						else
						{
							num3 += subComponents[k].InI.NewValue;
						}
					}
					// OutIEigen is the smaller of the total inflow and the total outflow. For
					// example, currents of 5 A and -3 A give min(3, 5) = 3. If the currents all
					// share one sign, it stays 0.
					double num5 = 0.0;
					if (num4 < 0.0 && num3 > 0.0)
					{
						num5 = Math.Min(0.0 - num4, num3);
					}
					OutIEigen.NewValue = num5;
					loop = 0;
					// Resetting loop to 0 makes the retried step read the input voltage again.
					result = SimulationStatus.RetrySimulateTimeStep;
				}
				break;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Initialise()
		{
			base.Initialise();
			this.subComponents = new List<Leitung>();
			SubComponent[] subComponents = base.SubComponents;
			foreach (SubComponent subComponent in subComponents)
			{
				if (subComponent.GetType() == typeof(Leitung))
				{
					this.subComponents.Add((Leitung)(object)subComponent);
				}
			}
		}
	}
}
