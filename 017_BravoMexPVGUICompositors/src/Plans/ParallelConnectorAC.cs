using System.Collections.Generic;
using System.Windows;
using BravoMex.PV.GUI.Compositors.Plans;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	/// <summary>
	/// Класс описывающий соединитель с элементами в SVG
	/// </summary>
	class ParallelConnectorAC : ParallelConnector
	{
		/// <summary>
		/// Сеттер (Устанавливает позиции элементу)
		/// </summary>
		protected override void SetPortLefts(List<Vector> position)
		{			
			// Same drawing as the base class, but with the last flag false instead of true.
			LineDrawing.DrawLinesForPlanConnector(position, this, LineColor, false);
		}
	}
}
