/*
 * One legend entry, holding either a single text or texts added at a numbered layer.
 */
namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface ISvgLegendEntry : ISvgPosition, ISvgPositionPortRight, ISvgPositionPortLeft
	{
		ISvgPlanElement Entry { get; }

		void AddSingleText(string text);
		void AddText(string text, int layer);
	}
}
