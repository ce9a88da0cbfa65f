using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BravoMex.PV.GUI.Compositors.Plans;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	/// <summary>
	/// Класс, описывающий блок Аккумуляторных батарей  для отображения в SVG
	/// </summary>
	class BatterySystemsAC : BatterySystems
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public BatterySystemsAC()
		{			
			BatterySystemParallelLines = SvgCollectionFactory.Instance.CreateParallelConnectorAc();
		}

		/// <summary>
		/// Устанавливает позиции элементу
		/// </summary>
		/// <param name="endPosition">Готовая точка</param>
		public override void OrderElements(Vector endPosition)
		{
			// Each connected battery system's right port becomes one left port of the parallel
			// lines, in the same order as ConnectedBatterySystems.
			PortLefts = ConnectedBatterySystems.Select(b => b.PortRight).ToList();
			// The cable path runs from the vertical line's left port, across at the connector's
			// right-port height to endPosition.X, then to endPosition itself.
			var positionVerticalConnector = new List<Vector>
			{
				BatterySystemParallelLines.VerticalLine.PortLeft,
				new Vector(endPosition.X, BatterySystemParallelLines.PortRight.Y),
				endPosition
			};

			// A new line is created on every call, so calling this again replaces LineToCable
			// instead of adding to it.
			LineToCable = SvgPlanElementFactory.Instance.CreateConnectionLine(LineColor);
			SvgManipulator.ChangePathElementsInSvgPath(LineToCable.SvgElement, positionVerticalConnector, LineMarker.Circle);
		}
	}
}
