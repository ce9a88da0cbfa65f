/*
 * Describes one consumer branch: a connection line with a settable length and color, and the
 * consumer symbol. One of three Create methods fills in that symbol.
 */
using Svg;
using System.Drawing;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IConsumer : ISvgPosition, ISvgPositionPortRight, ISvgPositionPortLeft, ISvgGetGroup
	{
		float LineLength { get; set; }
		Color LineColor { get; set; }
		ISvgPlanElement ConnectionLine { get; set; }
		ISvgPlanElement ConsumerElement { get; set; }

		void CreateConsumer(string name, string consumption, string maxPower);
		void CreateHeatingRod();
		void CreateHeatPump();
	}
}
