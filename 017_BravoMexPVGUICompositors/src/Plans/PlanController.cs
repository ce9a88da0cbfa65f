using Svg;
using System.Drawing;
using System.Linq;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// A helper class responsible for controlling plan draw.
    /// </summary>
    class PlanController
    {
        private readonly PlanDrawer planDrawer;

        /// <summary>
        /// Creates a new plan controller.
        /// </summary>
        public PlanController()
        {
            planDrawer = new PlanDrawer();
        }

        /// <summary>
        /// Gets a circuit diagram after assignment of colors and sizes.
        /// </summary>
        /// <param name="pageSize">The sze of the output document.</param>
        /// <param name="listOfAllInverters">A list of all inverters of one plant part.</param>
        /// <param name="acCable">The acCable element of the plant part.</param>
        /// <param name="colorOption">The color option.</param>
        /// <returns>Plan diagram type ICircuitDiagram.</returns>
        public ICircuitDiagram GetCircuitDiagram(
            SizeF pageSize, 
            System.Collections.Generic.List<IInverter> listOfAllInverters, 
            IAcCable acCable, 
            Infrastructure.Common.Enums.ColorOption colorOption,
            bool withDrawingFrame,
            Infrastructure.Common.Enums.PlanLegendPosition legendPosition)
        {
            // Builds the diagram with colours and lengths set; element positions are set later by
            // DrawCircuitDiagram.
            ICircuitDiagram circuitDiagram = planDrawer.DrawDiagram(pageSize, listOfAllInverters, acCable, colorOption);
            circuitDiagram.HasDrawingFrame = withDrawingFrame;
            // The frame is always created; HasDrawingFrame only decides whether it is written to
            // the document.
            circuitDiagram.DrawingFrame = SvgCollectionFactory.Instance.CreateDrawingFrame(circuitDiagram.PageSize, 20, 10, 10, 10);
            // With a frame, the legend has to fit inside the frame's usable area instead of the
            // whole drawing area.
            RectangleF possibleDrawingArea = withDrawingFrame ? circuitDiagram.DrawingFrame.PossibleDrawingArea : circuitDiagram.DrawingArea;
            circuitDiagram.PlanLegend = PlanElementFactory.Instance.CreatePlanLegend(possibleDrawingArea, legendPosition, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Legende, true);

            return circuitDiagram;
        }

        /// <summary>
        /// Set positions of all plan elements.
        /// </summary>
        /// <param name="circuitDiagram">Plan diagram type</param>
        public void DrawCircuitDiagram(ICircuitDiagram circuitDiagram)
        {
            planDrawer.SetPositionDiagramElements(circuitDiagram);
        }

        /// <summary>
        /// Creates the circuit diagram and writes the file.
        /// </summary>
        /// <param name="fitOption">The fit option.</param>
        /// <param name="circuitDiagram">The drawn plan diagram.</param>
        /// <param name="circutDiagramFilePath">The file path.</param>
        /// <param name="possibleDrawingArea">An area in which the plan can be scaled and drawn.</param>
        /// <param name="pageSize">The SVG page size.</param>
        /// <param name="legendColor">The color of the legend.</param>
        public void SetAndWriteCircuitDiagram(Infrastructure.Common.Enums.FitOption fitOption, ICircuitDiagram circuitDiagram, string circutDiagramFilePath, RectangleF possibleDrawingArea, SizeF pageSize, Color legendColor)
        {
            PlanSvgDocument planSvgDocument = new PlanSvgDocument(legendColor);
            SvgDocument svgDocument = planSvgDocument.GetSvgDocument(pageSize.Width, pageSize.Height);

            if (circuitDiagram.HasDrawingFrame)
            {
                SvgGroup svgGroupDrawingFrame = circuitDiagram.GetSvgGroupDrawingFrame();
                svgDocument.Children.Add(svgGroupDrawingFrame);
            }

            // The plan gets its own scale factor so that it fits this area; the legend is scaled
            // separately using its own factor.
            RectangleF possibleDrawingArea2 = possibleDrawingArea;
            SvgGroup svgGroupPlan = circuitDiagram.GetSvgGroupPlan();

            if (circuitDiagram.HasLegend)
            {
                // A legend with no entries is skipped entirely, even if HasLegend is set.
                if (circuitDiagram.PlanLegend.SvgLegendEntries.Any())
                {
                    IPlanLegend planLegend = circuitDiagram.PlanLegend;
                    SvgGroup svgGroupPlanLegend = circuitDiagram.GetSvgGroupPlanLegend();
                    RectangleF drawingAreaLegend = circuitDiagram.PlanLegend.GetDrawingAreaLegend();
                    // The legend is recoloured before scaling so all of it uses the legend colour.
                    SvgManipulator.ChangeColorSvgGroup(legendColor, svgGroupPlanLegend);
                    planDrawer.FitSvgGroup(svgGroupPlanLegend, Infrastructure.Common.Enums.FitOption.GrowAndShrink, drawingAreaLegend, planLegend.ScalingFactor);
                    svgDocument.Children.Add(svgGroupPlanLegend);
                }
            }

            // Uses the smaller of the width and height ratios so the whole wiring area fits while
            // keeping its aspect ratio.
            float scaleFactor = planDrawer.GetScaleFactor(circuitDiagram.WiringArea.Size, possibleDrawingArea2.Size);
            planDrawer.FitSvgGroup(svgGroupPlan, fitOption, possibleDrawingArea2, scaleFactor);
            svgDocument.Children.Add(svgGroupPlan);
            planSvgDocument.Write(svgDocument, circutDiagramFilePath);
        }
    }
}
