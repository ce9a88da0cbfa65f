/*
 * Describes the whole circuit diagram page: page size, drawing and wiring areas, inverters
 * gathered by a many-to-one connector, and the AC cable. The drawing frame is optional, and so is
 * the legend. Separate getters return the plan, frame and legend as SvgGroups, others collect
 * module areas and battery systems, and GetDrawingAreaIncludingAllSubPlans returns one rectangle.
 */
using Svg;
using System.Collections.Generic;
using System.Drawing;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface ICircuitDiagram : ISvgPositionList, ISvgPositionPortRight, ISvgPositionPortLefts, ISvgOrderElements
	{
		SizeF PageSize { get; }
		RectangleF DrawingArea { get; }
		RectangleF WiringArea { get; }
		Color LineColor { get; set; }

		#region Building parts

		/// <summary>
		/// HasDrawingFrame can be set by callers, but HasLegend is read-only.
		/// </summary>
		bool HasDrawingFrame { get; set; }
		bool HasLegend { get; }
		List<IInverter> Inverters { get; set; }
		IManyToOneConnector Connector { get; }
		IAcCable AcCable { get; set; }

		IDrawingFrame DrawingFrame { get; set; }
		IPlanLegend PlanLegend { get; set; }

		#endregion

		RectangleF GetDrawingAreaIncludingAllSubPlans();
		SvgGroup GetSvgGroupPlan();
		SvgGroup GetSvgGroupDrawingFrame();
		SvgGroup GetSvgGroupPlanLegend();
		List<IModuleArea> GetAllModuleAreas();
		List<IBatterySystem> GetAllBatterySystems();
		void CreateDynamicPowerClipping(string interfaceName, ISvgPlanElement planElement);
	}
}
