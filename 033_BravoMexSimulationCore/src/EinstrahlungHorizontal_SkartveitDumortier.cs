/*
 * Splits global horizontal irradiance into diffuse and direct parts with the same three-band
 * clearness-index scheme as the other Skartveit components. Here k2 tends toward 0.82 and the
 * background diffuse share d toward 0.12 as the sun rises. SimulateTimeStep waits for every input
 * and zeroes all outputs below a sine of -0.05. It passes everything as diffuse below 0.08 and
 * otherwise calls Skartveit2Komponenten. The loss factor then scales global and diffuse alike, and
 * direct is their difference. Initialise resets the loss parameter when it is outside 0 to 1.
 */
using System;

using BravoMex.Simulation.Core;

namespace BravoMex.Simulation.Core
{
	public class EinstrahlungHorizontal_SkartveitDumortier : Component
	{
		public Parameter<double> verlusteSpektrumsAbweichung;

		public AveragePort einstrahlungIn;

		public AveragePort einstrahlungExtrateristrischIn;

		public AveragePort hoehenWinkelSonneIn;

		public AveragePort azimutSonneIn;

		public AveragePort einstrahlungDiffusOut;

		public AveragePort einstrahlungDirektOut;

		public AveragePort einstrahlungOut;

		public SumPort strahlungsEnergieOut;

		public EinstrahlungHorizontal_SkartveitDumortier(string name, SimulationInfo info)
			: base(name, info)
		{
			verlusteSpektrumsAbweichung = new Parameter<double>(this, "Verluste_Horiz_Spektrum_bg", Contexts.Factor0To1);
			einstrahlungIn = new AveragePort(this, "Einstrahlung_Global_Horizontal", info, Contexts.Radiation, PortClassification.Input);
			einstrahlungExtrateristrischIn = new AveragePort(this, "Einstrahlung_Extraterrestisch_Horizontal", info, Contexts.Radiation, PortClassification.Input);
			hoehenWinkelSonneIn = new AveragePort(this, "Winkel_Sonnen_Elevation", info, Contexts.Angle, PortClassification.Input);
			azimutSonneIn = new AveragePort(this, "Winkel_Sonnen_Azimut", info, Contexts.Angle, PortClassification.Input);
			einstrahlungDirektOut = new AveragePort(this, "Einstrahlung_Direkt_Horizontal", info, Contexts.Radiation, PortClassification.Output);
			einstrahlungDiffusOut = new AveragePort(this, "Einstrahlung_Diffus_Horizontal", info, Contexts.Radiation, PortClassification.Output);
			einstrahlungOut = new AveragePort(this, "Einstrahlung_Global_Horizontal_Revised", info, Contexts.Radiation, PortClassification.Output);
			strahlungsEnergieOut = new SumPort(this, "Einstrahlungsenergie_Global_Horizontal_Revised", info, Contexts.RadiationEnergy, PortClassification.Output);
		}

		public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			double globalHorizontal;
			double extraterrestrischHorizontal;
			double hoehenWinkel;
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
			// At a sine below -0.05 all outputs are forced to 0 and the step succeeds; the split
			// below only runs for higher sun positions.
			if (sinHoehenWinkel < -0.05)
			{
				einstrahlungDiffusOut.NewValue = 0.0;
				einstrahlungDirektOut.NewValue = 0.0;
				einstrahlungOut.NewValue = 0.0;
				strahlungsEnergieOut.NewValue = 0.0;
				return SimulationStatus.Success;
			}
			if (sinHoehenWinkel < 0.08)
			{
				diffus = globalHorizontal;
			}
			else
			{
				// Because of the ref argument, a global value above the extraterrestrial
				// horizontal value comes back capped and is used for all later outputs.
				diffus = Skartveit2Komponenten(sinHoehenWinkel, ref globalHorizontal, extraterrestrischHorizontal);
			}
			globalHorizontal *= 1.0 - verlusteSpektrumsAbweichung.Value;
			diffus *= 1.0 - verlusteSpektrumsAbweichung.Value;
			double direkt = globalHorizontal - diffus;
			einstrahlungDiffusOut.NewValue = diffus;
			einstrahlungDirektOut.NewValue = direkt;
			einstrahlungOut.NewValue = globalHorizontal;
			strahlungsEnergieOut.NewValue = globalHorizontal * info.StepSize;
			return SimulationStatus.Success;
		}

		/// <summary>
		/// Returns diffuse irradiance from kt = global / (extra * sin h). The elevation in degrees
		/// comes from Asin, so it lies between about 4.6 and 90 here. At 30 degrees, exp(-1.8) ≈
		/// 0.165 gives k2 ≈ 0.736, d ≈ 0.196 and an upper break of 1.09*k2 ≈ 0.802.
		/// </summary>
		private double Skartveit2Komponenten(double sinhoehenWinkelSonne, ref double einstrahlungHorizontal, double einstrahlungHorizontalExtra)
		{
			double hoehenWinkelGrad = Math.Asin(sinhoehenWinkelSonne) * 180.0 / Math.PI;
			double k = 0.2;
			double k2 = 0.82 - 0.51 * Math.Exp(-0.06 * hoehenWinkelGrad);
			double faktor = 1.09;
			double diffusbg = 0.12 + 0.46 * Math.Exp(-0.06 * hoehenWinkelGrad);
			double a1 = 0.27;
			double a0 = 0.0;
			double extraHorizontal = einstrahlungHorizontalExtra * sinhoehenWinkelSonne;
			if (einstrahlungHorizontal > extraHorizontal)
			{
				einstrahlungHorizontal = extraHorizontal;
			}
			double klarheitsIndex = einstrahlungHorizontal / extraHorizontal;
			double result;
			// At kt 0.2 or below everything is diffuse.
			if (klarheitsIndex <= k)
			{
				result = einstrahlungHorizontal;
			}
			else if (klarheitsIndex <= faktor * k2)
			{
				double kq = KQ86(klarheitsIndex, k, k2);
				double t = TSkartveit2(kq, a1, a0, diffusbg);
				result = einstrahlungHorizontal * t;
			}
			else
			{
				// Upper band: t is frozen at the break, so direct stays at 1.09*k2*(1 -
				// t)*extra*sin h and extra global goes to diffuse; at 30 degrees and kt 0.9 the
				// diffuse share is ≈ 0.325.
				double kq = KQ86(faktor * k2, k, k2);
				double t = TSkartveit2(kq, a1, a0, diffusbg);
				result = einstrahlungHorizontal * (1.0 - faktor * k2 * (1.0 - t) / klarheitsIndex);
			}
			// Only a negative result is corrected; there is no upper cap here, unlike the Reindl
			// correlation.
			if (result < 0.0)
			{
				result = 0.0;
			}
			return result;
		}

		/// <summary>
		/// Sine ramp that is 0 at x = k1 and 1 at x = k2, falling again beyond k2.
		/// </summary>
		private double KQ86(double x, double k1, double k2)
		{
			return 0.5 * (1.0 + Math.Sin(Math.PI * ((x - k1) / (k2 - k1) - 0.5)));
		}

		/// <summary>
		/// Diffuse fraction that is 1 at kq 0 and d at kq 1; with a0 = 0 the weights are 0.27 on
		/// sqrt(kq) and 0.73 on kq squared.
		/// </summary>
		private double TSkartveit2(double kq, double a1, double a0, double diffusbg)
		{
			return 1.0 - (1.0 - diffusbg) * (a1 * Math.Sqrt(kq) + a0 * kq + (1.0 - a1 - a0) * kq * kq);
		}

		public override void Initialise()
		{
			base.Initialise();
			// Replaces loss values above 1 or below 0 with text values, because SimulateTimeStep
			// multiplies by 1 - value.
			if (verlusteSpektrumsAbweichung.Value > 1.0)
			{
				verlusteSpektrumsAbweichung.SetValueFromString("0,99");
			}
			if (verlusteSpektrumsAbweichung.Value < 0.0)
			{
				verlusteSpektrumsAbweichung.SetValueFromString("0,0");
			}
		}
	}
}
