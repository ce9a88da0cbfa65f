/*
 * Contract for parts that arrange their child elements in one parameterless call.
 */
namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface ISvgOrderElements
	{
		void OrderElements();
	}
}
