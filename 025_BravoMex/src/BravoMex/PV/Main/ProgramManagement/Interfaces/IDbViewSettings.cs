/*
 * Extends size and location with a window state, and copies these settings to or from a Windows
 * Forms form.
 */
using System.Windows.Forms;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
	public interface IDbViewSettings : IFormProperties
	{
		FormWindowState WindowState { get; set; }

		void ApplyPropertiesToForm(Form form);
		void AdoptPropertiesFromForm(Form form);
	}
}
