/*
 * Describes one battery system or electric vehicle that can be placed on the plan. It has a
 * product Guid and version, its storage kind, element and frame colors, and its drawn SVG element.
 */
using System;
using System.Drawing;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IBatterySystem : ISvgPosition, ISvgPositionPortRight, ISvgPositionPortLeft, ISvgGetGroup
	{
		Guid BatterySystemGuid { get; }
		int BatterySystemVersion { get; }
		BatterySystemsType BatterySystemsType { get; }
		Color ElementColor { get; set; }
		Color FrameColor { get; set; }

		ISvgPlanElement SvgBatterySystem { get; }
	}
}
