namespace BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle
{
	/// <summary>
	/// Konfiguration der Tabelle
	/// </summary>
	public class PowerOptimizerTableKonfig
	{
		/// <summary>
		/// Column indices of the checkbox and manufacturer combo; -1 means the column is absent.
		/// </summary>
		public int PowerOptimizerCheckedCol;
		public int PowerOptimizerHerstellerCol;
	}
}
