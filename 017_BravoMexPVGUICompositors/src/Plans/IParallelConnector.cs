using System.Collections.Generic;
using System.Drawing;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	/// <summary>
	/// Интерфейс соединителя
	/// </summary>
	public interface IParallelConnector : ISvgPositionList, ISvgPositionPortRight, ISvgPositionPortLefts, ISvgGetGroup
	{
		/// <summary>
		/// Цвет линии
		/// </summary>
		Color LineColor { get; set; }
		/// <summary>
		/// Линии для параллельного соединения
		/// </summary>
		List<ISvgPlanElement> ParallelLines { get; set; }
		/// <summary>
		/// Вертикальная линия соединения
		/// </summary>
		ISvgPlanElement VerticalLine { get; set; }
		/// <summary>
		/// Горизонтальная линия соединения
		/// </summary>
		ISvgPlanElement HorizontalLine { get; set; }
	}	
}
