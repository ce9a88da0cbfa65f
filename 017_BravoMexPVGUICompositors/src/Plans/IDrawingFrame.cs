/*
 * Describes the page frame and title block, the page rectangle with its margins, and the area left
 * for drawing.
 */
using Svg;
using System.Drawing;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IDrawingFrame : ISvgGetGroup
	{
		int DrawingAreaMargin { get; }
		RectangleF PageSizeWithMargins { get; }
		RectangleF PossibleDrawingArea { get; }
		ISvgPlanElement Frame { get; }
		ISvgPlanElement TitleBlock { get; }
	}
}
