/*
 * One drawn plan element: its bounds, SVG group and element type, plus a typed lookup of a child
 * element by SVG id.
 */
using Svg;
using System.Drawing;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface ISvgPlanElement : ISvgPosition, ISvgPositionPortRight, ISvgPositionPortLeft
	{
		RectangleF Bounds { get; }
		SvgGroup SvgElement { get; }
		PlanElementType PlanElementType { get; }

		TSvgElement FindElementInSvgGroup<TSvgElement>(string subSvgId) where TSvgElement : SvgElement;
	}
}
