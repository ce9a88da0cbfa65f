/*
 * Models one off-grid component with its unit price, lifetime and installed count, and works out
 * what it costs over a planning period. OffgridKomponentData only stores values;
 * OffgridComponentModel wraps it for opt-in JSON serialization and does the arithmetic.
 * CostsInYear gives a yearly cost schedule, and AnzahlLebensdauer and KostenLebensdauer give
 * totals. A lifetime of zero or less counts as no replacements.
 */
using System;
using Newtonsoft.Json;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
	public class OffgridKomponentData
	{
		internal OffgridKomponentData()
		{
			TypeOfProduct = TypeOfProduct.Solarwechselrichter;
			ProductName = string.Empty;
			Kosten = 0;
			Lebensdauer = 0;
		}
		internal OffgridKomponentData(TypeOfProduct komponente, string typ, double kosten, double lebensdauer)
		{
			TypeOfProduct = komponente;
			ProductName = typ;
			Kosten = kosten;
			Lebensdauer = lebensdauer;
		}
		/// <summary>
		/// Only this constructor sets InstalledElements. The other two leave it at 0, which makes
		/// Installationskosten 0.
		/// </summary>
		internal OffgridKomponentData(TypeOfProduct komponente, string typ, double kosten, double lebensdauer, int installedElements)
		{
			TypeOfProduct = komponente;
			ProductName = typ;
			Kosten = kosten;
			Lebensdauer = lebensdauer;
			InstalledElements = installedElements;
		}

		public int InstalledElements { get; set; }
		public double Kosten { get; set; }
		public double Lebensdauer { get; set; }
		public string ProductName { get; set; }
		public TypeOfProduct TypeOfProduct { get; set; }
	}

	[JsonObjectAttribute(MemberSerialization.OptIn)]
	public class OffgridComponentModel
	{
		[JsonProperty]
		public OffgridKomponentData Data;

		public OffgridComponentModel()
		{
			Data = new OffgridKomponentData();
		}

		public OffgridComponentModel(TypeOfProduct typeOfProduct, string productName, float kosten, float lebensdauer)
		{
			Data = new OffgridKomponentData(typeOfProduct, productName, kosten, lebensdauer);
		}

		/// <summary>
		/// Gives the cost of the whole installed set, for example 2 elements at 500 each cost 1000.
		/// </summary>
		public double Installationskosten => Data.InstalledElements * Data.Kosten;

		public int AnzahlLebensdauer(double betrachtungszeitraum)
		{
			if (Data.Lebensdauer <= 0)
				return 0;

			// The count of units bought over the period, with initial units included. For example,
			// 2 elements with a 10-year life over 25 years give 2 × ceiling(2.5) = 6.
			return Convert.ToInt32(Data.InstalledElements * Math.Ceiling(betrachtungszeitraum / Data.Lebensdauer));
		}

		/// <summary>
		/// Year 0 returns the initial purchase. For a later year, the method steps through
		/// replacement points at multiples of Lebensdauer and returns the installed-set cost only
		/// when the year matches one inside the period. With a 10-year life over 25 years, year 20
		/// returns the cost and year 25 returns 0.
		/// </summary>
		public double CostsInYear(int year, double betrachtungszeitraum)
		{
			if (year == 0)
				return Installationskosten;

			if (Data.Lebensdauer <= 0)
				return 0;

			var auswechselungsMonat = Data.Lebensdauer;

			while (auswechselungsMonat <= year)
			{
				if (year - auswechselungsMonat < 1 && year - auswechselungsMonat >= 0)
					return Installationskosten;

				auswechselungsMonat += Data.Lebensdauer;

				if (auswechselungsMonat > betrachtungszeitraum)
					return 0;
			}
			return 0;
		}

		/// <summary>
		/// AnzahlLebensdauer already multiplies by InstalledElements, so only the unit price is
		/// applied here.
		/// </summary>
		public double KostenLebensdauer(double betrachtungszeitraum)
		{
			return Data.Kosten * AnzahlLebensdauer(betrachtungszeitraum);
		}
	}
}
