using Svg;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	/// <summary>
	/// Класс описывающий соединитель с элементами в SVG
	/// </summary>
	class ParallelConnector : IParallelConnector
	{
		private Color lineColor;
		private List<ISvgPlanElement> parallelLines;
		private ISvgPlanElement verticalLine;
		private ISvgPlanElement horizontallLine;

		/// <summary>
		/// Конструктор
		/// </summary>
		public ParallelConnector()
		{
			// Starts with empty lists so GetPortLefts and GetSvgGroup can enumerate before any
			// ports are set.
			ParallelLines = new List<ISvgPlanElement>();
			PortLefts = new List<Vector>();
		}

		/// <summary>
		/// Сеттер (Устанавливает позиции элементу)
		/// </summary>
		protected virtual void SetPortLefts(List<Vector> position)
		{
			// Assigning PortLefts does not store the list; it redraws the lines through
			// LineDrawing.
			LineDrawing.DrawLinesForPlanConnector(position, this, LineColor, true);
		}

		/// <summary>
		/// Метод для получения позиции с правой стороны элемента (реализация интерфейса ISVGPositionPortRight)
		/// </summary>
		protected virtual Vector GetPortRight()
		{
			return HorizontalLine.PortRight;
		}

		/// <summary>
		/// Метод для получения позиции с левой стороны элемента (реализация интерфейса ISVGPositionPortLeft)
		/// </summary>
		protected virtual List<Vector> GetPortLefts()
		{
			// Returns a new list each time, so changing the result does not move any line.
			var result = new List<Vector>();
			foreach (ISvgPlanElement line in ParallelLines)
			{
				result.Add(line.PortLeft);
			}

			return result;
		}

		/// <summary>
		/// Возвращает готовый графический элемент в svg
		/// </summary>
		public SvgGroup GetSvgGroup()
		{
			// Every group gets the same ID from localization, so several connectors in one
			// document share an ID.
			var svgGroup = new SvgGroup
			{
				ID = Localize.Plans.ParallelConnectorGroupId
			};

			foreach (var line in ParallelLines)
			{
				svgGroup.Children.Add(line.SvgElement);
			}

			// A vertical line of zero height is left out of the group.
			if (VerticalLine.Bounds.Height > 0)
			{
				svgGroup.Children.Add(VerticalLine.SvgElement);
			}
			// The horizontal line is always added, so HorizontalLine must be set before this is
			// called.
			svgGroup.Children.Add(HorizontalLine.SvgElement);

			return svgGroup;
		}

		/// <summary>
		/// Корневая точка соединения слева
		/// </summary>
		public List<Vector> PortLefts
		{
			// Reading and writing are not symmetric: the getter returns ports derived from the
			// current ParallelLines.
			get { return GetPortLefts(); }
			set { SetPortLefts(value); }
		}
		/// <summary>
		/// Корневая точка соединения справа
		/// </summary>
		public Vector PortRight
		{
			get { return GetPortRight(); }
		}
        /// <summary>
        /// Цвет линии
        /// </summary>
        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }
        /// <summary>
        /// Линии для параллельного соединения слева
        /// </summary>
        public List<ISvgPlanElement> ParallelLines
        {
            get { return parallelLines; }
            set { parallelLines = value; }
        }
        /// <summary>
        /// Вертикальная линия соединения
        /// </summary>
        public ISvgPlanElement VerticalLine
        {
            get { return verticalLine; }
            set { verticalLine = value; }
        }
        /// <summary>
        /// Горизонтальная линия соединения
        /// </summary>
        public ISvgPlanElement HorizontalLine
        {
            get { return horizontallLine; }
            set { horizontallLine = value; }
        }
}
}
