/*
 * Describes the AC side of a plan as one unit that can be placed, grouped and ordered. It carries
 * colors, bounds and the grid choice, and holds the generator and grid symbols, the battery
 * systems and the security devices before and after the consumer. It also holds the consumer
 * elements. The Create methods add a consumer, a heating rod, a heat pump or a grid, and every
 * consumer and grid value is passed in as a string.
 */
using Svg;
using System.Drawing;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IAcCable : ISvgPosition, ISvgPositionPortRight, ISvgPositionPortLeft, ISvgGetGroup, ISvgOrderElements
	{
		Color LineColorSingleInverter { get; set; }
		Color LineColorAllInverter { get; set; }
		Color GeneratorFillColor { get; set; }
		RectangleF Bounds { get; }
		bool HasBatteries { get; }
		GridType GridType { get; set; }

		ISvgPlanElement FeedMeterInConnectionLine { get; set; }
		ISvgElementLine SecurityDevicesBeforeConsumer { get; }
		ISvgElementLine SecurityDevicesAfterConsumer { get; }
		ISvgPlanElement Generator { get; }
		ISvgPlanElement Grid { get; }
		IBatterySystems BatterySystems { get; }
		string SubElementsConnectionLineText { get; set; }
		IConsumerElements ConsumerElements { get; }

		void CreateConsumer(string name, string consumption, string maxPower);
		void CreateHeatingRod();
		void CreateHeatPump();
		void CreateGrid(string name, string voltage, string cosphi);
	}
}
