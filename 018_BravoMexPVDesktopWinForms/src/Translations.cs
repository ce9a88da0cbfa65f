using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
	// Texts of the inverter connection boxes.
	internal static class Translations
	{
		internal static class UnitSign
		{
			// Follows an inverter quantity, e.g. "2x".
			public const string WR = "x";
		}

		internal static class Headline
		{
			public static string Inverters => Resources.RS_Wechselrichter;
		}
	}
}
