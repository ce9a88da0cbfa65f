using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
	// Texts that follow the module counts in ZweierVerschaltungsbox.
	internal static class ControlTexts
	{
		public static string MistringgroesseText => " " + Resources.RS_Module;

		public static string ModuleInglText => " " + Resources.RS_Modulanzahl;
	}
}
