namespace BravoMex.PV.Desktop.WinForms
{
	// Leading mark of the listed steps in FormMessage.
	internal static class StringStrich
	{
		public const string DoppelPunkt = "-";
	}
}
