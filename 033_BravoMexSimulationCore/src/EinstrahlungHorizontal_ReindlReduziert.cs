/*
 * Splits a measured global horizontal irradiance into diffuse and direct parts each time step,
 * using a three-band clearness-index correlation. It also reports a clear-sky reference and the
 * ratio of global irradiance to it. SimulateTimeStep waits for all four inputs, then gets the
 * diffuse part from Reindl1. When the sine of the elevation is below 0.08 it treats everything as
 * diffuse instead. It then scales global and diffuse by the same loss factor and takes direct as
 * their difference.
 */
using System;

using BravoMex.Simulation.Core;

namespace BravoMex.Simulation.Core
{
	public class EinstrahlungHorizontal_ReindlReduziert : Component
	{
		public Parameter<double> verlusteSpektrumsAbweichung;

		public AveragePort einstrahlungIn;

		public AveragePort einstrahlungExtrateristrischIn;

		public AveragePort hoehenWinkelSonneIn;

		public AveragePort azimutSonneIn;

		public AveragePort einstrahlungDiffusOut;

		public AveragePort einstrahlungDirektOut;

		public AveragePort clearSkyRadiationOut;

		public AveragePort kt;

		public AveragePort einstrahlungOut;

		public SumPort strahlungsEnergieOut;

		public SumPort strahlungsEnergieOutDiffus;

		public EinstrahlungHorizontal_ReindlReduziert(string name, SimulationInfo info)
			: base(name, info)
		{
			verlusteSpektrumsAbweichung = new Parameter<double>(this, "Verluste_Horiz_Spektrum_bg", Contexts.Factor0To1);
			einstrahlungIn = new AveragePort(this, "Einstrahlung_Global_Horizontal", info, Contexts.Radiation, PortClassification.Input);
			einstrahlungExtrateristrischIn = new AveragePort(this, "Einstrahlung_Extraterrestisch_Horizontal", info, Contexts.Radiation, PortClassification.Input);
			hoehenWinkelSonneIn = new AveragePort(this, "Winkel_Sonnen_Elevation", info, Contexts.Angle, PortClassification.Input);
			azimutSonneIn = new AveragePort(this, "Winkel_Sonnen_Azimut", info, Contexts.Angle, PortClassification.Input);
			einstrahlungDirektOut = new AveragePort(this, "Einstrahlung_Direkt_Horizontal", info, Contexts.Radiation, PortClassification.Output);
			einstrahlungDiffusOut = new AveragePort(this, "Einstrahlung_Diffus_Horizontal", info, Contexts.Radiation, PortClassification.Output);
			clearSkyRadiationOut = new AveragePort(this, "Einstrahlung_ClearSky_Only_for_Plots", info, Contexts.Radiation, PortClassification.Output);
			kt = new AveragePort(this, "ST", info, Contexts.Factor0To1, PortClassification.Output);
			einstrahlungOut = new AveragePort(this, "Einstrahlung_Global_Horizontal_Revised", info, Contexts.Radiation, PortClassification.Output);
			strahlungsEnergieOut = new SumPort(this, "Einstrahlungsenergie_Global_Horizontal_Revised", info, Contexts.RadiationEnergy, PortClassification.Output);
			strahlungsEnergieOutDiffus = new SumPort(this, "Einstrahlungsenergie_Diffus_Horizontal", info, Contexts.RadiationEnergy, PortClassification.Output);
		}

		public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			double globalHorizontal;
			double extraterrestrischHorizontal;
			double hoehenWinkel;
			double direkt;
			double sinHoehenWinkel;
			double diffus;
			if (!einstrahlungIn.NewValueAvailable || !einstrahlungExtrateristrischIn.NewValueAvailable || !hoehenWinkelSonneIn.NewValueAvailable || !azimutSonneIn.NewValueAvailable)
			{
				return SimulationStatus.Waiting;
			}
			globalHorizontal = einstrahlungIn.NewValue;
			extraterrestrischHorizontal = einstrahlungExtrateristrischIn.NewValue;
			hoehenWinkel = hoehenWinkelSonneIn.NewValue;
			_ = azimutSonneIn.NewValue;
			sinHoehenWinkel = Math.Sin(hoehenWinkel);
			// Below 0.08 (about 4.6 degrees) the whole global value counts as diffuse, so direct
			// becomes 0; this branch also takes negative elevations, as this class has no separate
			// night case.
			if (sinHoehenWinkel < 0.08)
			{
				diffus = globalHorizontal;
			}
			else
			{
				diffus = Reindl1(sinHoehenWinkel, ref globalHorizontal, extraterrestrischHorizontal);
			}
			// The loss is applied after the split, so direct keeps its share: with loss 0.05, G =
			// 300 and D = 131.7 become 285 and 125.1, leaving direct at 159.9.
			globalHorizontal *= 1.0 - verlusteSpektrumsAbweichung.Value;
			diffus *= 1.0 - verlusteSpektrumsAbweichung.Value;
			direkt = globalHorizontal - diffus;
			einstrahlungDiffusOut.NewValue = diffus;
			einstrahlungDirektOut.NewValue = direkt;
			// The sine is clamped at 0, so a negative elevation gives a clear-sky value of 0
			// rather than a negative one; kt then falls back to 0 instead of dividing by it.
			double clearSky = (clearSkyRadiationOut.NewValue = ReindlReduziertClearskyCalucation(extraterrestrischHorizontal, Math.Max(sinHoehenWinkel, 0.0)));
			kt.NewValue = ((clearSky > 0.0) ? (globalHorizontal / clearSky) : 0.0);
			einstrahlungOut.NewValue = globalHorizontal;
			strahlungsEnergieOut.NewValue = globalHorizontal * info.StepSize;
			strahlungsEnergieOutDiffus.NewValue = diffus * info.StepSize;
			return SimulationStatus.Success;
		}

		/// <summary>
		/// Returns diffuse irradiance from kt = global / (extra * sin h), in bands split at 0.3 and
		/// 0.78, each a linear formula in kt and sin h that is then clamped. Example: extra 1000,
		/// sin h 0.5 and global 300 give kt 0.6, the middle-band factor 1.4 - 1.749*0.6 + 0.177*0.5
		/// ≈ 0.439, so about 131.7, inside that band's limits of 30 and 291. The global value is
		/// passed by reference but is not changed here.
		/// </summary>
		private double Reindl1(double sinhoehenWinkelSonne, ref double einstrahlungHorizontal, double einstrahlungHorizontalExtra)
		{
			double extraHorizontal = einstrahlungHorizontalExtra * sinhoehenWinkelSonne;
			double klarheitsIndex = einstrahlungHorizontal / extraHorizontal;
			double result;
			if (klarheitsIndex <= 0.3)
			{
				result = einstrahlungHorizontal * (1.02 - 0.254 * klarheitsIndex + 0.0123 * sinhoehenWinkelSonne);
				if (result > einstrahlungHorizontal)
				{
					result = einstrahlungHorizontal;
				}
			}
			else if (klarheitsIndex <= 0.78)
			{
				result = einstrahlungHorizontal * (1.4 - 1.749 * klarheitsIndex + 0.177 * sinhoehenWinkelSonne);
				if (result > 0.97 * einstrahlungHorizontal)
				{
					result = 0.97 * einstrahlungHorizontal;
				}
				if (result < 0.1 * einstrahlungHorizontal)
				{
					result = 0.1 * einstrahlungHorizontal;
				}
			}
			else
			{
				// Clear band: the share grows with kt and shrinks as the sun rises, e.g. kt 0.9
				// and sin h 0.5 give 0.486*0.9 - 0.182*0.5 ≈ 0.346 of global.
				result = einstrahlungHorizontal * (0.486 * klarheitsIndex - 0.182 * sinhoehenWinkelSonne);
				if (result < 0.1 * einstrahlungHorizontal)
				{
					result = 0.1 * einstrahlungHorizontal;
				}
			}
			// Whichever band ran, these guards keep diffuse between 0 and global, so the caller's
			// direct part does not go below zero.
			if (result < 0.0)
			{
				result = 0.0;
			}
			if (result > einstrahlungHorizontal)
			{
				result = einstrahlungHorizontal;
			}
			return result;
		}

		private double ReindlReduziertClearskyCalucation(double extraterrestrischRadiationHorizontal, double sinSonnenhoeheUeberHorizont)
		{
			return extraterrestrischRadiationHorizontal * sinSonnenhoeheUeberHorizont;
		}
	}
}
