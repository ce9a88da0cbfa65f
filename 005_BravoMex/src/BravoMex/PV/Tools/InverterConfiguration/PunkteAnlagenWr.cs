/*
 * Scores a candidate AutomaticPvSystem against the limits in a PunkteDTO. The constructor turns
 * those limits into ranges and step sizes once. Points adds ceiling-rounded step counts for type
 * count, entry count, dimensioning factor, TeilDim spread, Wirkungsgradverlust and total count.
 * MaxPoints adds the matching maxima under the same conditions, so the two can be compared. The
 * Prozent methods give the same criteria as fractions and return -1 when that criterion's step is
 * zero.
 */
using QuareTix.Common;
using System;
using System.Linq;
using BravoMex.PV.Models;

namespace BravoMex.PV.Tools.InverterConfiguration;

public class PunkteAnlagenWr
{
	private PunkteDTO data;

	public string ProzentOptDimFak => string.Format("{0} %", (OptDimFak * 100.0).Round(1));

	private double TeilDimSchritt { get; set; }

	private double MaxTeilDimGes { get; set; }

	private double MinTeilDimGes { get; set; }

	private double DimFakSchritt { get; set; }

	private double WirkungsgradverlustSchritt { get; set; }

	private double MaxDimFak { get; set; }

	private double MaxWirkungsgradverlust { get; set; }

	private double MinDimFak { get; set; }

	private double OptDimFak { get; set; }

	private double MaxDiffDimFak { get; set; }

	private double MinWirkungsgradverlust { get; set; }

	private double AnzahlWrSchritt { get; set; }

	private int MaxAnzahlWr { get; set; }

	private int MinAnzahlWr { get; set; }

	public PunkteAnlagenWr(PunkteDTO data)
	{
		this.data = data;
		// The floor of 10 and the minimum of 1 make the step below at least 9/60, so the
		// AnzahlWrSchritt zero checks never fire.
		MaxAnzahlWr = Math.Max(10, data.MaxAnzahlWr);
		MinAnzahlWr = 1;
		AnzahlWrSchritt = (MaxAnzahlWr - MinAnzahlWr * 1.0) / 60.0;
		MaxDimFak = data.AbsMaxDimFaktor;
		MinDimFak = data.AbsMinDimFaktor;
		// The optimum sits three quarters of the way up the relative range, e.g. RelMin 0.8 and
		// RelMax 1.2 give 1.1.
		OptDimFak = data.RelMinFaktor + 0.75 * (data.RelMaxFaktor - data.RelMinFaktor);
		double num = Math.Abs(OptDimFak - MaxDimFak);
		double num2 = Math.Abs(OptDimFak - MinDimFak);
		// This is the larger distance from the optimum to either absolute bound, e.g. 0.4 for
		// bounds 0.7 and 1.3 with optimum 1.1, and it is where the rating reaches zero.
		MaxDiffDimFak = Math.Max(num, num2);
		MaxWirkungsgradverlust = 0.05;
		MinWirkungsgradverlust = 0.0;
		DimFakSchritt = MaxDiffDimFak / 48.0;
		WirkungsgradverlustSchritt = (MaxWirkungsgradverlust - MinWirkungsgradverlust) / 48.0;
		MaxTeilDimGes = MaxDimFak - MinDimFak;
		MinTeilDimGes = 0.0;
		// This is zero when AbsMax equals AbsMin, which switches off the TeilDim criterion here
		// and in MaxPoints.
		TeilDimSchritt = (MaxTeilDimGes - MinTeilDimGes) / 48.0;
	}

	public double ProzentAnzahlVerschaltungen(int anzahlVs)
	{
		// Maps 1 to 1.0, 2 to 0.5 and 3 to 0; larger inputs give negative values.
		return (3 - anzahlVs) * 1.0 / 2.0;
	}

	public double ProzentAnzahlWrTyp(int anzahlWrTyp)
	{
		return (3 - anzahlWrTyp) * 1.0 / 2.0;
	}

	public double ProzentTeilDim(double teilDim)
	{
		if (TeilDimSchritt.Equals(0.0))
		{
			return -1.0;
		}
		return (MaxTeilDimGes - teilDim) * 1.0 / (MaxTeilDimGes - MinTeilDimGes);
	}

	public double ProzentDimFak(AutomaticPvSystem anVsSystem, bool withPoints)
	{
		if (DimFakSchritt.Equals(0.0))
		{
			return -1.0;
		}
		// Average rating, weighted by each entry's Quantity times its Modulanzahl and divided by
		// the system's Modulanzahl.
		return anVsSystem.Sum((WrModel wr) => BewertungDimFak(anVsSystem.Dimensionierungsfaktoren[wr.Data.InverterConfigurationGuid], withPoints) * wr.Data.Quantity * wr.Modulanzahl) / anVsSystem.Modulanzahl;
	}

	private double BewertungDimFak(double dimFak, bool withPoints)
	{
		// With points the result counts steps, 48 at the optimum; without points it is a fraction,
		// 1 at the optimum and 0 at the farther absolute bound.
		double num = (withPoints ? DimFakSchritt : MaxDiffDimFak);
		return (MaxDiffDimFak - Math.Abs(OptDimFak - dimFak)) / num;
	}

	public double ProzentWirkungsgradverlust(double wirkungsgrad)
	{
		if (WirkungsgradverlustSchritt.Equals(0.0))
		{
			return -1.0;
		}
		// E.g. a loss of 0.01 gives (0.05 - 0.01) / 0.05 = 0.8.
		return (MaxWirkungsgradverlust - wirkungsgrad) * 1.0 / MaxWirkungsgradverlust;
	}

	public double ProzentAnzahlWr(int anzahlWr, bool IsModulWr)
	{
		if (AnzahlWrSchritt.Equals(0.0))
		{
			return -1.0;
		}
		double num = (MaxAnzahlWr - anzahlWr) * 1.0;
		if (IsModulWr)
		{
			// For a single-module system the distance above 1 is rewarded instead of the distance
			// below the maximum.
			num = Math.Abs(MinAnzahlWr - anzahlWr);
		}
		return num / (MaxAnzahlWr - MinAnzahlWr);
	}

	public bool IsModulWr(AutomaticPvSystem anSyst)
	{
		if (anSyst.Count == 1 && anSyst.GesModulAnzahl == 1)
		{
			return true;
		}
		return false;
	}

	public int Points(AutomaticPvSystem anSyst)
	{
		// Each count term is worth up to 3 × 16, so together they reach 96, matching MaxPoints.
		int num = ((!data.IsNormalVerschaltung) ? 0 : (Get2Points(anSyst.AnzahlWrTypen) * 16 + Get2Points(anSyst.Count) * 16));
		if (!DimFakSchritt.Equals(0.0))
		{
			num += Math.Ceiling(ProzentDimFak(anSyst, withPoints: true)).ToInt();
		}
		if (data.IsNormalVerschaltung)
		{
			if (!TeilDimSchritt.Equals(0.0))
			{
				num += Math.Ceiling((MaxTeilDimGes - anSyst.DiffTeilDim) / TeilDimSchritt).ToInt();
			}
		}
		if (!WirkungsgradverlustSchritt.Equals(0.0))
		{
			// E.g. for a loss of 0.01: 0.04 / (0.05 / 48) = 38.4, rounded up to 39 of 48.
			num += Math.Ceiling((MaxWirkungsgradverlust - anSyst.Wirkungsgradverlust) / WirkungsgradverlustSchritt).ToInt();
		}
		if (!AnzahlWrSchritt.Equals(0.0))
		{
			if (IsModulWr(anSyst))
			{
				num += Math.Ceiling(Math.Abs(MinAnzahlWr - anSyst.GesAnzahlAutomatic) / AnzahlWrSchritt).ToInt();
			}
			else
			{
				num += Math.Ceiling((MaxAnzahlWr - anSyst.GesAnzahlAutomatic) / AnzahlWrSchritt).ToInt();
			}
		}
		return num;
	}

	public int MaxPoints()
	{
		int num = (data.IsNormalVerschaltung ? 96 : 0);
		if (!DimFakSchritt.Equals(0.0))
		{
			num += 48;
		}
		if (data.IsNormalVerschaltung)
		{
			if (!TeilDimSchritt.Equals(0.0))
			{
				num += 48;
			}
		}
		if (!WirkungsgradverlustSchritt.Equals(0.0))
		{
			num += 48;
		}
		if (!AnzahlWrSchritt.Equals(0.0))
		{
			num += 60;
		}
		return num;
	}

	private static int Get2Points(int anzahlWrTyp)
	{
		// One gets 3 and two get 2; zero, or three and more, get 1.
		return anzahlWrTyp switch
		{
			2 => 2, 
			1 => 3, 
			_ => 1, 
		};
	}
}
