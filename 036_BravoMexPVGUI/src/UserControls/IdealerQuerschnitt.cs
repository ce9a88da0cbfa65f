/*
 * Delegate type for a parameterless callback that returns a double when invoked.
 */
namespace BravoMex.PV.GUI.UserControls
{
	public delegate double IdealerQuerschnitt();
}
