/*
 * Plan element whose left and right connection ports sit at fixed fractions of its height rather
 * than at fixed offsets. The constructors pass their arguments on to the base element and keep the
 * two fractions. The port overrides recompute each point from the current bounds on every read, so
 * ports follow the element when it is moved or resized.
 */
using Svg;
using System.Windows;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	internal class SvgPlanElementRelativePortHeight : SvgPlanElement
	{
		/// <summary>
		/// Fraction of the height measured down from the top; 0 is the top edge, 1 the bottom.
		/// </summary>
		private double portLeft;
		private double portRight;
		
		public SvgPlanElementRelativePortHeight(string svgId, SvgDocument svgDocument, PlanElementType planElementType, double relativePositionPortLeft, double relativePositionPortRight) :
			base(svgId, svgDocument, planElementType)
        {
			portLeft = relativePositionPortLeft;
			portRight = relativePositionPortRight;
		}

        public SvgPlanElementRelativePortHeight(SvgGroup svgGroup, float strokeWidth, PlanElementType planElementType, double relativePositionPortLeft, double relativePositionPortRight):
		    base(svgGroup, strokeWidth, planElementType)
        {
			portLeft = relativePositionPortLeft;
			portRight = relativePositionPortRight;

		}

		/// <summary>
		/// Получает точку соединения с левой стороны
		/// </summary>
		protected override Vector GetPortLeft()
		{
			// Example: with Top 10, Height 40 and a fraction of 0.25, the port is at y = 10 + 40 ×
			// 0.25 = 20, on the left edge.
			return new Vector(Bounds.Left, Bounds.Top + Bounds.Height * portLeft);
		}

		/// <summary>
		/// Получает точку соединения с правой стороны
		/// </summary>
		protected override Vector GetPortRight()
		{
			// Same rule on the right edge, using the right fraction.
			return new Vector(Bounds.Right, Bounds.Top + Bounds.Height * portRight);
		}
	}
}
