/*
 * Describes one string cable: its module areas, added one at a time, plus an info text, security
 * devices and a line color.
 */
using Svg;
using System.Drawing;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IStringCable : ISvgPosition, ISvgPositionPortRight, ISvgPositionPortLeft, ISvgGetGroup, ISvgOrderElements
	{
		Color LineColor { get; set; }
		IModuleAreas ModuleAreas { get; }
		ISvgInfoText CableInfoText { get; }
		ISvgElementLine SecurityDevices { get; }

		void AddModuleArea(IModuleArea moduleArea);
	}
}
