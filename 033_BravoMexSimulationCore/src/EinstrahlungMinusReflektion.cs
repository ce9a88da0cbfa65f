/*
 * Reduces plane irradiance for reflection. The isotropic part is multiplied by a fixed factor, and
 * the anisotropic part by an incidence-angle modifier 1 - b0*(1/cos θ - 1), clamped at 0.
 * Initialise derives b0 from the same parameter, and SimulateTimeStep uses it once all three
 * inputs are available.
 */
using System;

using BravoMex.Simulation.Core;

namespace BravoMex.Simulation.Core
{
	public class EinstrahlungMinusReflektion : Component
	{
		public Parameter<double> winkelKorrekturFaktor;

		public Port<double> cosEinfallsWinkelKollektorIn;

		public AveragePort einstrahlungIsotropIn;

		public AveragePort einstrahlungAnisotropIn;

		public AveragePort einstrahlungIsotropOut;

		public AveragePort einstrahlungAnisotropOut;

		public AveragePort einstrahlungNettoOut;

		public SumPort strahlungsEnergieBruttoOut;

		/// <summary>
		/// Set in Initialise. Left at its default of 0, the modifier would be 1 for every positive
		/// cosine.
		/// </summary>
		private double winkelKorrekturFaktorB_0;

		public EinstrahlungMinusReflektion(string name, SimulationInfo info)
			: base(name, info)
		{
			winkelKorrekturFaktor = new Parameter<double>(this, "winkelKorrekturFaktor", Contexts.Factor0To1);
			einstrahlungIsotropIn = new AveragePort(this, "einstrahlungDiffusIn", info, Contexts.Radiation, PortClassification.Input);
			einstrahlungAnisotropIn = new AveragePort(this, "einstrahlungDirektIn", info, Contexts.Radiation, PortClassification.Input);
			cosEinfallsWinkelKollektorIn = new Port<double>(this, "cosEinfallsWinkelKollektor", info, Contexts.Angle, PortClassification.Input);
			einstrahlungIsotropOut = new AveragePort(this, "einstrahlungIsotropOut", info, Contexts.Radiation, PortClassification.Output);
			einstrahlungAnisotropOut = new AveragePort(this, "einstrahlungAnisotropOut", info, Contexts.Radiation, PortClassification.Output);
			einstrahlungNettoOut = new AveragePort(this, "einstrahlungNettoOut", info, Contexts.Radiation, PortClassification.Output);
			strahlungsEnergieBruttoOut = new SumPort(this, "Strahlungsenergie_Brutto", info, Contexts.RadiationEnergy, PortClassification.Output);
		}

		public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			if (!cosEinfallsWinkelKollektorIn.NewValueAvailable || !einstrahlungIsotropIn.NewValueAvailable || !einstrahlungAnisotropIn.NewValueAvailable)
			{
				return SimulationStatus.Waiting;
			}
			double cosEinfallsWinkel = cosEinfallsWinkelKollektorIn.NewValue;
			double isotrop = einstrahlungIsotropIn.NewValue;
			double anisotrop = einstrahlungAnisotropIn.NewValue;
			// When neither part is positive all outputs are 0 and the angle is not used.
			if (isotrop <= 0.0 && anisotrop <= 0.0)
			{
				einstrahlungIsotropOut.NewValue = 0.0;
				einstrahlungAnisotropOut.NewValue = 0.0;
				einstrahlungNettoOut.NewValue = 0.0;
				strahlungsEnergieBruttoOut.NewValue = 0.0;
				return SimulationStatus.Success;
			}
			double isotropNetto = isotrop * winkelKorrekturFaktor.Value;
			double korrektur = 0.0;
			// With a cosine of zero or below the correction stays 0, which avoids dividing by zero.
			if (cosEinfallsWinkel > 0.0)
			{
				// With b0 ≈ 0.18 the modifier is 1 at normal incidence and 0.82 at 60 degrees
				// (1/cos = 2). It reaches 0 near 81 degrees, where the clamp below holds it.
				korrektur = 1.0 - winkelKorrekturFaktorB_0 * (1.0 / cosEinfallsWinkel - 1.0);
			}
			if (korrektur < 0.0)
			{
				korrektur = 0.0;
			}
			double anisotropNetto = anisotrop * korrektur;
			einstrahlungIsotropOut.NewValue = isotropNetto;
			einstrahlungAnisotropOut.NewValue = anisotropNetto;
			einstrahlungNettoOut.NewValue = isotropNetto + anisotropNetto;
			strahlungsEnergieBruttoOut.NewValue = (isotropNetto + anisotropNetto) * info.StepSize;
			return SimulationStatus.Success;
		}

		public override void Initialise()
		{
			base.Initialise();
			// Solves 1 - b0*(1/cos 50° - 1) = winkelKorrekturFaktor for b0. For 0.9, 1/cos 50° ≈
			// 1.556 gives b0 ≈ 0.1/0.556 ≈ 0.18. A factor of 1 gives b0 = 0, so there is no angle
			// loss.
			winkelKorrekturFaktorB_0 = (1.0 - winkelKorrekturFaktor.Value) / (1.0 / Math.Cos(50.0 * (Math.PI / 180.0)) - 1.0);
		}
	}
}
