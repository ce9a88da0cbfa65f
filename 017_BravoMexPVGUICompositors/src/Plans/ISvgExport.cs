using Svg;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	/// <summary>
	/// Интерфейс для графического элемента при экспорте
	/// </summary>
	public interface ISvgExport
	{
		/// <summary>
		/// Возвращает готовый графический элемент в svg
		/// </summary>
		/// <returns></returns>
		SvgGroup GetSvgGroup();
	}
}
