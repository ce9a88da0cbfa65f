/*
 * Groups several battery systems behind a many-to-one connector, with an optional line to the
 * cable switched by DrawLineToCable. Battery systems and electric cars get separate element and
 * frame colors. The group has one right port and a list of left ports. PlaceBatterySystems takes a
 * start vector and returns a vector, and OrderElements takes an end position.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface IBatterySystems : ISvgPositionList, ISvgPositionPortRight, ISvgPositionPortLefts, ISvgGetGroup
	{
		Color LineColor { get; set; }
		Color BatterySystemsElementColor { get; set; }
		Color BatterySystemsFrameColor { get; set; }
		Color ECarElementColor { get; set; }
		Color ECarFrameColor { get; set; }
		List<IBatterySystem> ConnectedBatterySystems { get; }
		IManyToOneConnector BatterySystemManyToOneLines { get; }
		ISvgPlanElement LineToCable { get; set; }
		bool DrawLineToCable { get; set; }

		void OrderElements(Vector endPosition);
		Vector PlaceBatterySystems(Vector start);
	}
}
