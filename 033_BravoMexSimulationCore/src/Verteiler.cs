/*
 * Distributes one voltage to all line sub-components and sums the currents they return. In phase 0
 * the input voltage is copied to every line. In phase 1, once all lines report a current, their
 * total becomes OutI0 and the energy E, and the overlap of feeding and drawing currents becomes
 * OutIEigen. Initialise must run before stepping, because it builds the line list from the
 * sub-components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Simulation.Core;

namespace BravoMex.Simulation.Core
{
	public class Verteiler : Component
	{
		private List<Leitung> leitungen;
		private double spannung;
		private double summeStrom;
		public Port<double> InU0;
		public AveragePort OutI0;
		public AveragePort OutIEigen;
		public SumPort E;

		public Verteiler(string name, SimulationInfo info)
			: base(name, info)
		{
			InU0 = new Port<double>(this, "InU0", info, Contexts.Voltage, PortClassification.Input);
			OutI0 = new AveragePort(this, "OutI0", info, Contexts.Current, PortClassification.Output);
			OutIEigen = new AveragePort(this, "OutIEigen", info, Contexts.Current, PortClassification.Output);
			E = new SumPort(this, "E", info, Contexts.Energy, PortClassification.Output);
		}

		public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			SimulationStatus result = SimulationStatus.Waiting;
			int schritt = base.loop;
			if (schritt == 0)
			{
				if (InU0.NewValueAvailable)
				{
					spannung = InU0.NewValue;
					for (int i = 0; i < leitungen.Count; i++)
					{
						leitungen[i].OutU.NewValue = spannung;
					}
					base.loop++;
					result = SimulationStatus.Step;
				}
				return result;
			}
			if (schritt != 1)
			{
				return result;
			}
			// Any line without a new current keeps the component in phase 1; with no lines at all,
			// the sum is zero.
			if (leitungen.Any(t => t.InI.NewValueAvailable == false))
			{
				return SimulationStatus.Waiting;
			}
			summeStrom = 0.0;
			for (int j = 0; j < leitungen.Count; j++)
			{
				if (leitungen[j].InI.NewValueAvailable)
				{
					summeStrom += leitungen[j].InI.NewValue;
				}
			}

			// The sign of the energy follows the summed current; for example, 3 A at 230 V over 60
			// s gives 41400.
			E.NewValue = summeStrom * spannung * info.StepSize;
			OutI0.NewValue = summeStrom;
			double positiv = 0.0;
			double negativ = 0.0;
			for (int k = 0; k < leitungen.Count; k++)
			{
				if (leitungen[k].InI.NewValue < 0.0)
				{
					negativ += leitungen[k].InI.NewValue;
				}
				else
				{
					positiv += leitungen[k].InI.NewValue;
				}
			}
			double eigen = 0.0;
			// Self-consumption is the current balanced inside the distributor: lines at +5 A and
			// -3 A give min(3, 5) = 3 A. With only one sign present it is zero.
			if (negativ < 0.0 && positiv > 0.0)
			{
				eigen = Math.Min(0.0 - negativ, positiv);
			}
			OutIEigen.NewValue = eigen;
			base.loop = 0;
			return SimulationStatus.Success;
		}
		public override void Initialise()
		{
			base.Initialise();
			//liste leitungen initialisiert///
			leitungen = new List<Leitung>();
			foreach (SubComponent subComponent in SubComponents)
			{
				// Exact type match, so only Leitung itself is collected.
				if (subComponent.GetType() == typeof(Leitung))
				{
					leitungen.Add(subComponent as Leitung);
				}
			}
		}
	}
}
