/*
 * Groups the energy and cost balance series of a calculation as BilanzItem rows. The internal
 * constructor gives every row its own twelve-element Value array, all zero, so code that fills the
 * rows can write by index without allocating first. Rows are not shared between properties, so
 * writing to one array never changes another.
 */
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Models
{
	public class EnergiekontoData
	{
		/// <summary>
		/// Sixteen rows are tagged kWh and the last three, the cost rows, are tagged currency; the
		/// Unit tag is the only thing that separates energy rows from money rows.
		/// </summary>
		internal EnergiekontoData()
		{
			PVErzeugungOhneDegradation = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};
			PVErzeugung = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};

			Verbrauch = new BilanzItem
			{
				Value = new double[12],
				Unit = BilanzUnit.kWh
			};

			DirekterEigenverbrauch = new BilanzItem
			{
				Value = new double[12],
				Unit = BilanzUnit.kWh
			};

			VerloreneNetzeinspeisung = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};

			PeriodenSaldoInKWh = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};

			PeriodenSaldoInKWhNachCap = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};

			KummulierterSaldoInKWh = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};

			GutschriftAusVormonat = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};

			Rechnung = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};

			Verlust = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};

			GutschriftMonat = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};

			GutschriftKumuliert = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};

			PeriodenErsparnisse = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};

			PeriodenErsparnisseKumuliert = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};

			Netzbezug = new BilanzItem
			{
				Unit = BilanzUnit.kWh,
				Value = new double[12]
			};

			KostenOhneSolar = new BilanzItem
			{
				Unit = BilanzUnit.currency,
				Value = new double[12]
			};

			KostenMitSolar = new BilanzItem
			{
				Unit = BilanzUnit.currency,
				Value = new double[12]
			};

			KostenErsparnis = new BilanzItem
			{
				Unit = BilanzUnit.currency,
				Value = new double[12]
			};
		}
		/// <summary>
		/// The setters are public, so a caller can replace a row, and the replacement's array
		/// length is not checked here.
		/// </summary>
		public BilanzItem PVErzeugungOhneDegradation { get; set; }
		public BilanzItem PVErzeugung { get; set; }
		public BilanzItem Verbrauch { get; set; }
		public BilanzItem DirekterEigenverbrauch { get; set; }
		public BilanzItem VerloreneNetzeinspeisung { get; set; }
		public BilanzItem PeriodenSaldoInKWh { get; set; }
		public BilanzItem PeriodenSaldoInKWhNachCap { get; set; }
		public BilanzItem KummulierterSaldoInKWh { get; set; }
		public BilanzItem GutschriftAusVormonat { get; set; }
		public BilanzItem Rechnung { get; set; }
		public BilanzItem Verlust { get; set; }
		public BilanzItem GutschriftMonat { get; set; }
		public BilanzItem GutschriftKumuliert { get; set; }
		public BilanzItem PeriodenErsparnisse { get; set; }
		public BilanzItem PeriodenErsparnisseKumuliert { get; set; }
		public BilanzItem Netzbezug { get; set; }
		public BilanzItem KostenOhneSolar { get; set; }
		public BilanzItem KostenMitSolar { get; set; }
		public BilanzItem KostenErsparnis { get; set; }
	}
}
