/*
 * Splits a supply current between a consumer and the grid-side output. Phase 0 forwards the input
 * voltage to OutU and OutUVer. Phase 1 waits for the supply current and the consumer's set
 * current, passes their difference on as OutI0, and books both the directly used energy and the
 * self-consumed energy for the step.
 */
using BravoMex.Simulation.Core;

namespace BravoMex.Simulation.Core
{
	public class VerteilerNetzVerbraucher : Component
	{
		public Port<double> InI;
		public Port<double> InIEigen;
		public Port<double> InIVer_soll;
		public Port<double> InU0;
		public Port<double> OutI0;
		public Port<double> OutU;
		public Port<double> OutUVer;
		public SumPort VerDirektgenutzt;
		public SumPort OutEEigenverbrauch;
		private double strom;
		private double spannung;

		public VerteilerNetzVerbraucher(string name, SimulationInfo info)
			: base(name, info)
		{
			InI = new Port<double>(this, "InI", info, Contexts.Current, PortClassification.Input);
			InIEigen = new Port<double>(this, "InIEigen", info, Contexts.Current, PortClassification.Input);
			InIVer_soll = new Port<double>(this, "InIVer_soll", info, Contexts.Current, PortClassification.Input);
			InU0 = new Port<double>(this, "InU0", info, Contexts.Voltage, PortClassification.Input);
			OutU = new Port<double>(this, "OutU", info, Contexts.Voltage, PortClassification.Output);
			OutUVer = new Port<double>(this, "OutUVer", info, Contexts.Voltage, PortClassification.Output);
			OutI0 = new Port<double>(this, "OutI0", info, Contexts.Current, PortClassification.Output);
			VerDirektgenutzt = new SumPort(this, "VerDirektgenutzt", info, Contexts.Energy, PortClassification.Output);
			OutEEigenverbrauch = new SumPort(this, "OutEEigenverbrauch", info, Contexts.Energy, PortClassification.Output);
		}

		public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			SimulationStatus result = SimulationStatus.Waiting;
			switch (base.loop)
			{
			case 0:
				if (InU0.NewValueAvailable)
				{
					spannung = InU0.NewValue;
					OutUVer.NewValue = spannung;
					OutU.NewValue = spannung;
					base.loop++;
					result = SimulationStatus.Step;
				}
				break;
			case 1:
				if (InI.NewValueAvailable && InIVer_soll.NewValueAvailable)
				{
					strom = InI.NewValue;
					// Current left after the consumer; for example, 5 A supplied and 2 A wanted
					// gives 3 A. It turns negative when the consumer wants more than is supplied.
					OutI0.NewValue = strom - InIVer_soll.NewValue;
					// This reduces to consumer set current times voltage times step length: (5 −
					// 3) A × 230 V × 60 s = 27600.
					VerDirektgenutzt.NewValue = (InI.NewValue * OutU.NewValue - OutI0.NewValue * OutU.NewValue) * info.StepSize;
					double positiverStrom = ((InI.NewValue > 0.0) ? InI.NewValue : 0.0);
					double ueberschuss = ((InI.NewValue > InIVer_soll.NewValue) ? (InI.NewValue - InIVer_soll.NewValue) : 0.0);
					double eigenStrom = 0.0;
					if (InIEigen.NewValueAvailable)
					{
						eigenStrom = InIEigen.NewValue;
					}
					// Counts positive supply current minus any surplus, plus the optional InIEigen
					// current, which counts as zero when absent; for example, 5 A with a 3 A
					// surplus and no InIEigen gives 2 A × 230 V × 60 s = 27600.
					OutEEigenverbrauch.NewValue = (positiverStrom - ueberschuss + eigenStrom) * OutU.NewValue * info.StepSize;
					base.loop = 0;
					result = SimulationStatus.Success;
				}
				break;
			}
			return result;
		}
	}
}
