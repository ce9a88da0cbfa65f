/*
 * An ordered list of plan elements that share a line color, rendered together as one SvgGroup with
 * left and right ports.
 */
using Svg;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface ISvgPlanGroup : ISvgPosition, ISvgPositionPortRight, ISvgPositionPortLeft
	{
		Color LineColor { get; set; }
		List<ISvgPlanElement> SvgPlanElements { get; set; }
		SvgGroup GetSvgGroup();
	}
}
