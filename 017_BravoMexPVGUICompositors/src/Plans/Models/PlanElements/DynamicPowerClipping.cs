/*
 * Draws dashed SVG lines that join the top of each inverter to a many-to-one connector, and a line
 * from the connector's output to the top of a target element, with optional text at its bend. Set
 * does nothing until ElementToConnect is assigned; once it is assigned, Set must run, with
 * inverters already laid out, before GetSvgGroup, which reads the lines and connector that Set
 * creates. LinesToParallelConnector is never cleared, so a second Set appends a second set of
 * inverter lines.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using Svg;
using BravoMex.PV.GUI.Compositors.Plans.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans.Models.PlanElements
{
    public class DynamicPowerClipping
    {
        public string Text { get; set; }
        public ISvgPlanElement ElementToConnect { get; set; }
        public List<ISvgPlanElement> LinesToParallelConnector { get; }

        public IManyToOneConnector ManyToOneConnector { get; private set; }
        public ISvgPlanElement LineToEndPoint { get; private set; }
        /// <summary>
        /// Whether the element is active depends only on ElementToConnect; Text is optional.
        /// </summary>
        public bool DynamicPowerClippingIsSet => ElementToConnect != null;

        public DynamicPowerClipping()
        {
            LinesToParallelConnector = new List<ISvgPlanElement>();
        }

        public void Set(List<IInverter> inverters)
        {
            if (!DynamicPowerClippingIsSet)
                return;

            // Builds the inverter lines first, because their end points become the connector's
            // left ports.
            var listOfInverterOutputPoints = GetListOfInverterOutputPointsInStartPosition(inverters);
            var connectionPoint = GetConnectionPointAfterAllocationToObject(listOfInverterOutputPoints);

            ConnectManyToOneConnector(ElementToConnect, connectionPoint);
        }

        private Vector GetConnectionPointAfterAllocationToObject(List<Vector> inverterOutPutPoints)
        {
            // Each call creates a new connector with its horizontal line in the middle and no
            // markers. Its right port is returned as the start of the line to the target element.
            ManyToOneConnector = SvgCollectionFactory.Instance.CreateParallelConnector();
            ManyToOneConnector.HorizontalLinePosition = Position.Middle;
            ManyToOneConnector.LineMarkerForConnections = LineMarker.None;
            ManyToOneConnector.PortLefts = inverterOutPutPoints;
            AddStroke(ManyToOneConnector.HorizontalLine.SvgElement);
            AddStroke(ManyToOneConnector.VerticalLine.SvgElement);
            ManyToOneConnector.ParallelLines.ForEach(line => AddStroke(line.SvgElement));
            return ManyToOneConnector.PortRight;
        }

        private List<Vector> GetListOfInverterOutputPointsInStartPosition(IReadOnlyCollection<IInverter> inverters)
        {
            var listOfInverterOutputPointsInAllocationPosition = new List<Vector>();

            foreach (var inverter in inverters)
            {
                var boundaries = inverter.SvgInverter.Bounds;

                // Worked example: bounds left 10, right 30, top 50 give a top centre of (20,50), a
                // point above it at (20,49.7), and an allocation point at (31,49.7), one unit
                // right of the inverter.
                Vector topLastOutput = new Vector((boundaries.Left + boundaries.Right) / 2,
                    boundaries.Top);

                Vector aboveLastOutput = new Vector(topLastOutput.X, topLastOutput.Y - 0.3);

                Vector aboveLastOutputAfterAllocationPosition = new Vector(boundaries.Right + 1,
                    aboveLastOutput.Y);

                listOfInverterOutputPointsInAllocationPosition.Add(aboveLastOutputAfterAllocationPosition);

                // The line starts 3 units below the top edge (20,53 in the example), rises to
                // 49.7, and turns right to the allocation point.
                var listOfPointsOfConnectionLine = new List<Vector>
                {
                    new Vector(topLastOutput.X, topLastOutput.Y + 3),
                    aboveLastOutput,
                    aboveLastOutputAfterAllocationPosition
                };

                var lineToAllocationPosition = SvgPlanElementFactory.Instance.CreateConnectionLine(Color.Black);
                lineToAllocationPosition.SvgElement.ChangePathElementsInSvgPath(listOfPointsOfConnectionLine,
                    LineMarker.None, LineMarker.None);
                AddStroke(lineToAllocationPosition.SvgElement);
                LinesToParallelConnector.Add(lineToAllocationPosition);
            }

            return listOfInverterOutputPointsInAllocationPosition;
        }

        private void ConnectManyToOneConnector(ISvgPlanElement element, Vector connectionPoint)
        {
            var boundaries = element.Bounds;
            // Example: connector output (40,49.7) and element bounds left 60, right 80, top 70
            // give the path (40,49.7) → (70,49.7) → (70,70): horizontal at connector height, then
            // straight to the top centre.
            var middleOfBox = (boundaries.Left + boundaries.Right) / 2;

            Vector connectionPointOnBox = new Vector(middleOfBox, boundaries.Top);
            Vector higherConnectionPointOnBox = new Vector(connectionPointOnBox.X, connectionPoint.Y);

            var points = new List<Vector>
            {
                connectionPoint,
                higherConnectionPointOnBox,
                connectionPointOnBox
            };

            LineToEndPoint = SvgPlanElementFactory.Instance.CreateConnectionLine(Color.Black);
            LineToEndPoint.SvgElement.ChangePathElementsInSvgPath(points, LineMarker.None, LineMarker.None);
            AddStroke(LineToEndPoint.SvgElement);
            AddText(higherConnectionPointOnBox, LineToEndPoint.SvgElement);
        }

        private void AddText(Vector position, SvgGroup parent)
        {
            if (string.IsNullOrEmpty(Text))
                return;

            // Text sits 0.5 left of and above the bend, right-aligned by the End anchor so that it
            // ends just before the vertical segment. In the example it is placed at (69.5,49.2).
            Vector positionOfText = new Vector(position.X - 0.5, position.Y - 0.5);
            var svgText = positionOfText.GetSvgTextAtPosition(Text, 2.1f, SvgTextAnchor.End);
            parent.Children.Add(svgText);
        }

        public SvgGroup GetSvgGroup()
        {
            var svgGroup = new SvgGroup
            {
                ID = "DynamicPowerClippingConnector"
            };

            // When the element is not set, the group is returned empty but still carries its ID.
            if (!DynamicPowerClippingIsSet)
                return svgGroup;

            svgGroup.Children.Add(LineToEndPoint.SvgElement);

            foreach (var line in LinesToParallelConnector)
            {
                svgGroup.Children.Add(line.SvgElement);
            }

            svgGroup.Children.Add(ManyToOneConnector.GetSvgGroup());
            return svgGroup;
        }

        private void AddStroke(SvgGroup group)
        {
            // Only the first path found in the group is dashed, with 0.75 dash and gap; a group
            // without a path keeps its stroke unchanged.
            var svgPath = group.Children.FindSvgElementOf<SvgPath>();

            if (svgPath == null)
                return;

            svgPath.StrokeDashArray = new SvgUnitCollection {0.75f};
        }
    }
}
