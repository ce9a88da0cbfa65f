/*
 * Implementers take one call that hands over the sender of forwarded user input.
 */
namespace BravoMex.PV.GUI.UserControls
{
	public interface ICablePageItem
	{
		void RedirectUserInput(object sender);
	}
}
