/*
 * Describes a window's size and location as settable System.Drawing values.
 */
using System.Drawing;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
	public interface IFormProperties
	{
		Size Size { get; set; }
		Point Location { get; set; }
	}
}
