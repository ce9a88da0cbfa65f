using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
	// Format texts of the inverter wiring views; {0} is the sizing factor as a ratio (1.05 shows 105 %).
	internal static class Module_Text
	{
		public static string LN_WRMPPMANUELL_DIMFAKTOR => Resources.RS_Dimensionierungsfaktor + ": {0:P0}";
	}
}
