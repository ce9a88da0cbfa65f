/*
 * Holds the settings shared by connectors: the marker at connections, the horizontal line
 * position, line color, the parallel, vertical and horizontal line elements, and a flag to draw
 * only the connectors.
 */
using Svg;
using System.Collections.Generic;
using System.Drawing;
using BravoMex.PV.GUI.Compositors.Plans.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IConnector : ISvgGetGroup
	{
		LineMarker LineMarkerForConnections { get; set; }
		Position HorizontalLinePosition { get; set; }
		Color LineColor { get; set; }
		List<ISvgPlanElement> ParallelLines { get; set; }
		ISvgPlanElement VerticalLine { get; set; }
		ISvgPlanElement HorizontalLine { get; set; }
		bool DrawOnlyConnectors { get; set; }
	}
}
