/*
 * Carries the inputs that PunkteAnlagenWr reads once in its constructor: the absolute and relative
 * factor bounds, MaxAnzahlWr and the normal Verschaltung flag. That constructor raises MaxAnzahlWr
 * to at least 10 and places the optimum three quarters of the way from RelMin towards RelMax.
 */
namespace BravoMex.PV.Tools.InverterConfiguration;

public class PunkteDTO
{
	private bool isNormalVerschaltung;

	private double absMaxDimFaktor;

	private double absMinDimFaktor;

	private double relMaxFaktor;

	private double relMinFaktor;

	private int maxAnzahlWr;

	/// <summary>
	/// When this is false, Points and MaxPoints skip the type and entry count terms and the TeilDim
	/// term.
	/// </summary>
	public bool IsNormalVerschaltung
	{
		get
		{
			return isNormalVerschaltung;
		}
		set
		{
			isNormalVerschaltung = value;
		}
	}

	public double AbsMaxDimFaktor
	{
		get
		{
			return absMaxDimFaktor;
		}
		set
		{
			absMaxDimFaktor = value;
		}
	}

	public double AbsMinDimFaktor
	{
		get
		{
			return absMinDimFaktor;
		}
		set
		{
			absMinDimFaktor = value;
		}
	}

	public double RelMaxFaktor
	{
		get
		{
			return relMaxFaktor;
		}
		set
		{
			relMaxFaktor = value;
		}
	}

	public double RelMinFaktor
	{
		get
		{
			return relMinFaktor;
		}
		set
		{
			relMinFaktor = value;
		}
	}

	public int MaxAnzahlWr
	{
		get
		{
			return maxAnzahlWr;
		}
		set
		{
			maxAnzahlWr = value;
		}
	}
}
