using Svg;
using System.Collections.Generic;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	/// <summary>
	/// Интерфейс последнего элемента
	/// </summary>
	public interface ISvgLastElement
	{
		/// <summary>
		/// Корневая точка соединения слева
		/// </summary>
		Vector PortLeft { get; set; }
		/// <summary>
		/// Корневая точка соединения справа
		/// </summary>
		Vector PortRight { get; }
		/// <summary>
		/// Линия соединения
		/// </summary>
		ISvgPlanElement Line { get; set; }
		/// <summary>
		/// Графический элемент с текстом
		/// </summary>
		ISvgInfoText InfoText { get; }
		/// <summary>
		/// Устанавливет текст
		/// </summary>
		void SetText(List<string> texts);
		/// <summary>
		/// Возвращает готовый графический элемент в svg
		/// </summary>
		/// <returns></returns>
		SvgGroup GetSvgGroup();
	}
}
