/*
 * Describes the plan legend: its placement, its entries and its scaling factor, plus separate
 * rectangles for the plan and for the legend.
 */
using Svg;
using System.Collections.Generic;
using System.Drawing;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IPlanLegend : ISvgGetGroup, ISvgOrderElements
	{
		PlanLegendPosition PlanLegendPosition { get; }
		List<ISvgLegendEntry> SvgLegendEntries { get; }
		float ScalingFactor { get; }

		RectangleF GetDrawingAreaPlan();
		RectangleF GetDrawingAreaLegend();
	}
}
