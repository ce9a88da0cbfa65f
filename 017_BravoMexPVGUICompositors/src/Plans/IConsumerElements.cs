/*
 * Holds the consumers fed from one left port through a one-to-many connector, with a list of right
 * ports. Draw takes a line length, a start position and the y values where the branches end.
 * NeededMinLineWidth reports the smallest width the layout needs.
 */
using System.Collections.Generic;
using System.Drawing;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IConsumerElements : ISvgGetGroup, ISvgPositionPortLeft, ISvgPositionPortRights
	{
		IOneToManyConnector Connector { get; }
		IReadOnlyList<IConsumer> Consumers { get; }
		bool HasConsumer { get; }
		Color LineColor { get; set; }
		float NeededMinLineWidth { get; }

		void AddConsumer(string name, string consumption, string maxPower);
		void CreateHeatingRod();
		void CreateHeatPump();

		/// <param name="startPosition">First line starts and consumer lines end.</param>
		void Draw(double lineLength, System.Windows.Vector startPosition, List<double> yLayerOfEndpoints);
	}
}
