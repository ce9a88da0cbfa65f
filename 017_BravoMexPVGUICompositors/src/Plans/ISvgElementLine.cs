using Svg;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	/// <summary>
	/// Row of devices drawn along one line, such as fuses and switches.
	/// </summary>
	public interface ISvgElementLine : ISvgGetGroup
	{
		Color LineColor { get; set; }
		ISvgPlanGroup ElementLine { get; set; }
		List<ISvgPlanElement> LineElements { get; set; }

		/// <summary>
		/// if LineElements contains more than one element these elements are separated by lines if ElementIsSeparatedByLines is true.
		/// Exception: if DrawLine function of LineElement is true.
		/// </summary>
		bool ElementsAreSeparatedByLines { get; }
	}
}
