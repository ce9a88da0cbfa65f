/*
 * Builds the SVG pieces of a plan diagram: horizontal rows of plan elements with fixed-length
 * separators, stepped connection paths between module areas and to inverter inputs, lines carrying
 * centred info texts, and the dashed frame drawn around an inverter group. Lengths are measured
 * from each element's left and right ports, so DrawLineWithElements calls GetLineLength after
 * placing elements to pad a row up to a minimum length. Connection paths are built as vertex lists
 * and passed to SvgManipulator; the inverter routines route each DC cable through
 * GetConnectionLine with a break point stepped back by SeparatorLineLength per lane. Row elements
 * are recoloured by SetLineColor before they are added. Most drawing methods write their result
 * onto the passed-in model objects; GetConnectionLine and DrawFrameInverter return theirs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using QuareTix.Common;
using Svg;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Holds only static helpers, so no instance state is shared between calls; everything is read
    /// from and written to the model objects passed in.
    /// </summary>
    internal class LineDrawing
    {
        #region Fields, Properties

        /// <summary>
        /// Common spacing unit: the gap before the first element, between elements and after the
        /// last one, the per-lane step of inverter break points, and the inset of the inverter
        /// amount label from the frame corner.
        /// </summary>
        internal static float SeparatorLineLength => 2f;

        #endregion

        #region Methods
        #region Main

        /// <summary>
        /// Rebuilds the row held by elementLine.ElementLine. With separators and drawFirstLine, two
        /// elements 5 units wide give 2 + 5 + 2 + 5 + 2 = 16; with minLength 20 a final 4-unit line
        /// pads the row. lineColor is applied only to the elements' own wires, while every
        /// separator and padding line uses elementLine.LineColor.
        /// </summary>
        internal static void DrawLineWithElements(ISvgElementLine elementLine, Color lineColor, double minLength = 2f, bool drawFirstLine = true)
        {
            var svgGroup = elementLine.ElementLine;
            // Existing children are dropped first so repeated calls rebuild the row instead of
            // appending a second copy of the elements and separators.
            elementLine.ElementLine.SvgPlanElements.Clear();

            if (!elementLine.LineElements.Any())
            {
                // With no elements the row is one plain line of minLength, or a zero-length line
                // when drawFirstLine is false; the padding step further down is not reached in
                // this branch.
                var separatorLineLength = drawFirstLine ? minLength : 0f;
                var separatorLine = SvgPlanElementFactory.Instance.CreateHorizontalLine((float)separatorLineLength, LineMarker.None, elementLine.LineColor);
                svgGroup.SvgPlanElements.Add(separatorLine);
                elementLine.ElementLine = svgGroup;
            }
            else
            {
                // The leading gap is only drawn when elements are separated by lines and the
                // caller asks for the first line; otherwise the first element starts the row.
                if (elementLine.ElementsAreSeparatedByLines && drawFirstLine)
                {
                    // Distanz Start-Linie zum ersten Element
                    var separatorLine = SvgPlanElementFactory.Instance.CreateHorizontalLine(SeparatorLineLength, LineMarker.None, elementLine.LineColor);
                    svgGroup.SvgPlanElements.Add(separatorLine);
                }

                var amount = elementLine.LineElements.Count;
                for (int x = 0; x < amount; x++)
                {
                    var element = elementLine.LineElements[x];
                    // The element's internal wire paths take the row colour before it joins the
                    // group.
                    SetLineColor(element, lineColor);
                    svgGroup.SvgPlanElements.Add(element);

                    // The last element always gets a trailing separator, even when
                    // ElementsAreSeparatedByLines is false; gaps between elements are only drawn
                    // when it is true.
                    if (x == amount - 1)
                    {
                        // Distanz Element zur End-Linie
                        var separatorLine = SvgPlanElementFactory.Instance.CreateHorizontalLine(SeparatorLineLength, LineMarker.None, elementLine.LineColor);
                        svgGroup.SvgPlanElements.Add(separatorLine);
                    }
                    else if (!elementLine.ElementsAreSeparatedByLines)
                    {
                    }
                    else
                    {
                        // Distanz zwischen zwei Elementen
                        var separatorLine = SvgPlanElementFactory.Instance.CreateHorizontalLine(SeparatorLineLength, LineMarker.None, elementLine.LineColor);
                        svgGroup.SvgPlanElements.Add(separatorLine);
                    }
                }

                // The measured length includes every separator added above, because GetLineLength
                // sums all children of the group.
                var lineLength = GetLineLength(svgGroup);
                // Padding is only added when the row is short; a row already at or above minLength
                // is left as built.
                if (lineLength < minLength)
                {
                    // Distanz bis minimale Zeilenlänge wird mit einer Linie aufgefüllt, wenn nötig
                    var separatorLine = SvgPlanElementFactory.Instance.CreateHorizontalLine((float)minLength - (float)lineLength, LineMarker.None, elementLine.LineColor);
                    svgGroup.SvgPlanElements.Add(separatorLine);
                }
            }
        }

        /// <summary>
        /// Sums the horizontal distance between each child's left and right port, treating the
        /// children as laid end to end; vertical offsets are ignored. An empty group gives 0.
        /// </summary>
        internal static double GetLineLength(ISvgPlanGroup planGroup)
        {
            double length = 0;
            foreach (var element in planGroup.SvgPlanElements)
            {
                length += Math.Abs(element.PortLeft.X - element.PortRight.X);
            }

            return length;
        }

        /// <summary>
        /// Horizontal span of a single element, computed the same way as for a group.
        /// </summary>
        internal static double GetLineLength(ISvgPlanElement svgPlanElement)
        {
            return Math.Abs(svgPlanElement.PortLeft.X - svgPlanElement.PortRight.X);
        }

        /// <summary>
        /// Gives each module area except the last a stepped line down to the next area, and the
        /// last one a short horizontal stub. The list must not be empty, because Last() throws
        /// InvalidOperationException on an empty sequence.
        /// </summary>
        internal static void DrawPolystringLinesRow(List<IModuleArea> moduleAreas, Color lineColor)
        {
            for (int x = 0; x < moduleAreas.Count - 1; x++)
            {
                // Areas x and x + 1 are joined, so a list of n areas produces n - 1 connection
                // lines plus the final stub.
                var connectionLine = GetPolystringConnectionLine(moduleAreas[x].SvgModuleArea, moduleAreas[x + 1].SvgModuleArea, lineColor);
                moduleAreas[x].PolystringLineRow = connectionLine;
            }

            // The stub is 2 units long, the same as SeparatorLineLength, and starts at the last
            // area's right port.
            var lastElement = SvgPlanElementFactory.Instance.CreateHorizontalLine(2f, LineMarker.None, lineColor, moduleAreas.Last().SvgModuleArea.PortRight);
            moduleAreas.Last().PolystringLineRow = lastElement;
        }

        /// <summary>
        /// Routes out of the upper element's right port, down to the mid height, back past its left
        /// side, down to the lower element's left port height and in. With top ports (0,0) and
        /// (10,0) and lower left port (0,6), the vertices are (10,0), (12,0), (12,3), (-2,3),
        /// (-2,6), (1,6).
        /// </summary>
        private static ISvgPlanElement GetPolystringConnectionLine(ISvgPlanElement elementTop, ISvgPlanElement elementBelow, Color lineColor)
        {
            var connection1 = elementTop.PortRight.Y;
            // The horizontal run back to the left side sits halfway between the two right-port
            // heights.
            var connection2 = (elementTop.PortRight.Y + elementBelow.PortRight.Y) / 2;
            var connection3 = elementBelow.PortLeft.Y;

            var pathData = new List<Vector>()
            {
                new Vector(elementTop.PortRight.X, connection1),
                new Vector(elementTop.PortRight.X + 2, connection1),
                new Vector(elementTop.PortRight.X + 2, connection2),
                new Vector(elementTop.PortLeft.X - 2, connection2),
                new Vector(elementTop.PortLeft.X - 2, connection3),
                new Vector(elementBelow.PortLeft.X + 1, connection3)
            };

            // A connection-line element is created first and its SVG path is then replaced by the
            // vertex list, with no end marker.
            var planElement = SvgPlanElementFactory.Instance.CreateConnectionLine(lineColor);
            SvgManipulator.ChangePathElementsInSvgPath(planElement.SvgElement, pathData, LineMarker.None);
            return planElement;
        }

        /// <summary>
        /// Builds a three-segment orthogonal path: horizontal from start to breakPoint, vertical to
        /// end.Y, then horizontal to end. For start (0,0), end (10,4) and breakPoint 6 the vertices
        /// are (0,0), (6,0), (6,4), (10,4). The single path is wrapped in a new plan group.
        /// </summary>
        internal static ISvgPlanGroup GetConnectionLine(Vector start, Vector end, double breakPoint, LineMarker lineMarker, Color lineColor)
        {
            var pathData = new List<Vector>()
            {
                start,
                new Vector(breakPoint, start.Y),
                new Vector(breakPoint, end.Y),
                end,
            };

            // lineMarker is passed through to the path, so callers choose the marker; the inverter
            // routing passes SemiCircleIn.
            var planElement = SvgPlanElementFactory.Instance.CreateConnectionLine(lineColor);
            SvgManipulator.ChangePathElementsInSvgPath(planElement.SvgElement, pathData, lineMarker);
            var connectionLine = SvgCollectionFactory.Instance.CreatePlanGroup();
            connectionLine.SvgPlanElements.Add(planElement);
            return connectionLine;
        }

        /// <summary>
        /// Sets InfoTextLine to a horizontal line that carries the info texts as children, centred
        /// on it. The line is as long as the widest text plus margin, but never shorter than
        /// lineLength.
        /// </summary>
        internal static void DrawLineWithText(ISvgInfoText svgInfoText, double lineLength = 2f)
        {
            var horizontalLine = SvgPlanElementFactory.Instance.CreateHorizontalLine((float)lineLength, LineMarker.None, svgInfoText.LineColor);
            var infoTexts = svgInfoText.GetInfoTexts();
            // Without texts the result is a bare line of lineLength.
            if (!infoTexts.Any())
            {
                svgInfoText.InfoTextLine = horizontalLine;
            }
            else
            {
                var marginTextX = 0f;
                var fontSize = 2.1f;
                var textAlign = SvgTextAnchor.Middle;
                // SVG Y grows downward. Texts above the line start at Y -0.5 and stack upward, for
                // example -0.5, -3.0, -5.5. Texts below start at Y 2 and stack downward: 2, 4.5,
                // 7.
                var sign = svgInfoText.TextAboveLine ? 1 : -1;
                var marginTextY = svgInfoText.TextAboveLine ? -0.5f : 2f;

                var position = new Vector(marginTextX, marginTextY);
                var longestText = new List<float>();
                var svgTexts = new List<SvgText>();
                foreach (var infoText in infoTexts)
                {
                    var svgText = SvgManipulator.GetSvgTextAtPosition(position, infoText, fontSize, textAlign);
                    // Adding 4 to each text width leaves a 2-unit margin on each side of the text
                    // on the line.
                    longestText.Add(svgText.Bounds.Width + 4);
                    svgTexts.Add(svgText);
                    position.Y -= 2.5f * sign;
                }

                // Max() is safe here because this branch is only reached when at least one text
                // exists.
                var elementLength = longestText.Max();
                if (elementLength < lineLength)
                {
                    // Linie und beide Hinweistexte haben die gleiche Länge
                    elementLength = (float)lineLength;
                }

                // The line is recreated at the final length in this branch, so the line built at
                // the top is not used.
                horizontalLine = SvgPlanElementFactory.Instance.CreateHorizontalLine(elementLength, LineMarker.None, svgInfoText.LineColor);
                foreach (var svgText in svgTexts)
                {
                    // With Middle anchoring, an X of half the line length centres each text; the
                    // texts become children of the line element, so they move with it.
                    svgText.X = new SvgUnitCollection() { elementLength / 2 };
                    horizontalLine.SvgElement.Children.Add(svgText);
                }

                svgInfoText.InfoTextLine = horizontalLine;
            }
        }

        #endregion

        #region Inverter

        /// <summary>
        /// Draws a dashed rectangle from the top of the first module area, or the inverter symbol
        /// when there are no DC cables, to the bottom of the lowest string or battery element,
        /// widened by the margins. When more than one string cable applies, an amount label such as
        /// "3x" is placed in the lower right corner. Otherwise the border's stroke width is set to
        /// 0, hiding it.
        /// </summary>
        internal static ISvgPlanElement DrawFrameInverter(IInverter inverter, float marginTop, float marginBottom, float marginLeft, float marginRight)
        {
            // True when there is a single inverter or no DC cables at all; this flag decides both
            // the label and the visible border.
            var oneStringCablePerInverter = inverter.AmountInverter == 1 || !inverter.ConnectedDcCables.Any();

            // Stringkabel Anschlüsse
            var hasDcCables = inverter.ConnectedDcCables.Any();
            // The top reference is the first module area of the first string cable on the first DC
            // cable, and the bottom reference starts as the last module area of the last one.
            // Without DC cables both references are the inverter symbol itself.
            var innerPortLeft = hasDcCables ? inverter.ConnectedDcCables.Values.First().ConnectedStringCables.Values.First().ModuleAreas.ConnectedModuleAreas.First().SvgModuleArea : inverter.SvgInverter;
            var innerPortRight = hasDcCables ? inverter.ConnectedDcCables.Values.Last().ConnectedStringCables.Values.Last().ModuleAreas.ConnectedModuleAreas.Last().SvgModuleArea : inverter.SvgInverter;

            // Gesamte Linie
            var elementLine = inverter.InverterElements.ElementLine;

            // Untere Grenze wird vom Batteriesystem bestimmt
            var batterySystems = hasDcCables ? inverter.ConnectedDcCables.Values.Last().BatterySystems.ConnectedBatterySystems : inverter.BatterySystems.ConnectedBatterySystems;
            // A battery system on the last DC cable, or on the inverter when there are no DC
            // cables, moves the bottom reference down to the last battery system.
            if (batterySystems.Any())
            {
                innerPortRight = batterySystems.Last().SvgBatterySystem;
            }

            var batterySystems2 = inverter.BatterySystems.ConnectedBatterySystems;
            // Battery systems attached directly to the inverter are checked last, so when present
            // they set the bottom reference.
            if (batterySystems2.Any())
            {
                innerPortRight = batterySystems2.Last().SvgBatterySystem;
            }

            // Gesamte Abmessungen
            var elementWidth = Math.Abs(innerPortLeft.Bounds.Left - (float)elementLine.PortRight.X) + marginLeft + marginRight;
            // Height runs from the top of the top reference to the bottom of the bottom reference,
            // plus the top and bottom margins.
            var elementHeight = Math.Abs(innerPortLeft.Bounds.Top - innerPortRight.Bounds.Bottom) + marginTop + marginBottom;

            // Kompletter Inverter sammt Beschriftung
            var inverterFrame = new SvgRectangle()
            {
                X = 0,
                Y = 0,
                Width = elementWidth,
                Height = elementHeight,
                Fill = new SvgColourServer(inverter.ColorInverterFrame),
                Stroke = new SvgColourServer(Color.Black),
                StrokeWidth = 0.2f,
                StrokeDashArray = new SvgUnitCollection() { 0.2f, 0.4f }
            };

            var planGroup = new SvgGroup();
            planGroup.Children.Add(inverterFrame);
            planGroup.ID = "QqLLYpUzW0VTfIyQzSYdHd49pClRBx8k3rLe8SUJKVRaugV4aHjRX1CusEV0vyzE";

            if (!oneStringCablePerInverter)
            {
                // The label is inset by SeparatorLineLength from the frame's bottom right corner
                // and end-anchored, so the text ends at that point.
                var position = new Vector(inverterFrame.Bounds.Right - SeparatorLineLength, inverterFrame.Bounds.Bottom - SeparatorLineLength);
                var amount = SvgManipulator.GetSvgTextAtPosition(position, inverter.AmountInverter.ToString() + "x", 2.1f, SvgTextAnchor.End);
                planGroup.Children.Add(amount);
            }

            var planElement = SvgPlanElementFactory.Instance.CreateCustomElement(planGroup);

            if (oneStringCablePerInverter)
            {
                // The frame is the rectangle found among the created element's children; a stroke
                // width of 0 leaves only the fill visible.
                var rectangle = planElement.SvgElement.Children.GetSvgElementOf<SvgRectangle>();
                rectangle.StrokeWidth = 0f;
            }

            return planElement;
        }

        /// <summary>
        /// Connects every DC cable's protection line to an inverter input. Cables are split around
        /// the midpoint of the first and last cables' ports and numbered into lanes that set how
        /// far before the inverter each line turns. The dictionary must not be empty, because
        /// First() and Last() throw InvalidOperationException on an empty sequence.
        /// </summary>
        internal static void SetConnectionLineElementToInverter(IInverter inverter, double lineLength)
        {
            var connectedDcCables = inverter.ConnectedDcCables;

            var portFirst = connectedDcCables.First().Value.SecurityDevices.ElementLine.PortRight;
            var portLast = connectedDcCables.Last().Value.SecurityDevices.ElementLine.PortRight;
            // The midpoint of the first and last right ports is the reference both for splitting
            // cables into upper and lower groups and for the end point of every line.
            var basePoint = (portFirst + portLast) / 2;

            var dcCablesTop = new List<KeyValuePair<int, IDcCable>>();
            var dcCablesBottom = new List<KeyValuePair<int, IDcCable>>();
            foreach (var item in connectedDcCables)
            {
                // A cable exactly at the midpoint height is placed in the upper group.
                if (item.Value.SecurityDevices.ElementLine.PortRight.Y <= basePoint.Y)
                {
                    dcCablesTop.Add(item);
                }
                else
                {
                    dcCablesBottom.Add(item);
                }
            }

            // All connection lines end lineLength to the right of the midpoint, so the end X is
            // the same for every cable.
            basePoint.X += lineLength;

            // Upper cables get lanes 1, 2, 3 ... in dictionary order. Lower cables count down from
            // the size of the lower group to 1, so three upper and two lower cables get lanes 1,
            // 2, 3 and 2, 1. Because the break point is end X minus 2 × lane, a cable with a
            // higher lane turns farther from the inverter.
            int x = 1;
            foreach (var dcCable in dcCablesTop)
            {
                var connectionLinesToInverter = GetConnectionLineToInverter(inverter, dcCable, x, basePoint);
                dcCable.Value.LinesToInverter = connectionLinesToInverter;
                x++;
            }

            x = dcCablesBottom.Count;
            foreach (var dcCable in dcCablesBottom)
            {
                var connectionLinesToInverter = GetConnectionLineToInverter(inverter, dcCable, x, basePoint);
                dcCable.Value.LinesToInverter = connectionLinesToInverter;
                x--;
            }
        }

        /// <summary>
        /// Builds one cable's line from its protection line's right port to the inverter input for
        /// its MPP tracker. item.Key is used as a 1-based index into
        /// RelativeVerticalMppTrackerPositions, so it must lie between 1 and the list's count.
        /// </summary>
        private static ISvgPlanGroup GetConnectionLineToInverter(IInverter inverter, KeyValuePair<int, IDcCable> item, int line, Vector basePointCableToInverter)
        {
            var frameTop = inverter.SvgInverter.Bounds.Top;

            // Abstand von oberster Stringkabel Leitung zum oberen Rand des Inverter Rahmens
            var svgElementIds = new SvgElementIds();
            var frameId = svgElementIds.GetSubId(SvgElementIds.Inverter_SubId.Frame);
            var frameElement = inverter.SvgInverter.FindElementInSvgGroup<SvgRectangle>(frameId);
            var distanceToFirstLine = inverter.SvgInverter.SvgElement.Bounds.Top - frameElement.Bounds.Top;

            var startPoint = inverter.SvgInverter.PortLeft;
            var stringCablesOnInverter1 = frameTop - startPoint.Y;

            // vom oberen bis unteren String
            var difference = inverter.AmountMppTracker == 1 ? 0 : (inverter.RelativeVerticalMppTrackerPositions.Last() - inverter.RelativeVerticalMppTrackerPositions.First()) / (inverter.RelativeVerticalMppTrackerPositions.Count - 1);

            var stringCablesOnInverter2 = difference * item.Key;

            // Position relativ von der Mitte aus
            var middle = (inverter.RelativeVerticalMppTrackerPositions.First() + inverter.RelativeVerticalMppTrackerPositions.Last()) / 2;

            // The vertical offset applied to the end point is the tracker position for this key,
            // rounded to one decimal, minus the inverter's left port Y, also rounded to one
            // decimal.
            var stringCablesOnInverter3 = inverter.RelativeVerticalMppTrackerPositions[item.Key - 1].Round(1);
            stringCablesOnInverter3 -= inverter.SvgInverter.PortLeft.Y.Round(1);


            var stringCablesOnInverter = stringCablesOnInverter1 + stringCablesOnInverter2;
            stringCablesOnInverter = stringCablesOnInverter3;

            // The end point keeps the shared end X and shifts the midpoint height by the tracker
            // offset.
            var portRight = new Vector(basePointCableToInverter.X, basePointCableToInverter.Y + stringCablesOnInverter);

            var start = item.Value.SecurityDevices.ElementLine.PortRight;
            // For example, with an end X of 40 and lane 2 the vertical segment sits at 40 - 2 × 2
            // = 36.
            var breakPoint = portRight.X - SeparatorLineLength * line;
            var connectionLine = GetConnectionLine(start, portRight, breakPoint, LineMarker.SemiCircleIn, item.Value.LineColor);
            return connectionLine;
        }

        #endregion

        #region Section GridAndSystemProtection

        /// <summary>
        /// Recolours only the wire paths inside a plan element, each found by its sub-ID, and
        /// leaves the symbol's other strokes as they are. Each element type and its _Inverter
        /// variant share one sub-ID layout. Types not listed in any switch are left unchanged.
        /// </summary>
        private static void SetLineColor(ISvgPlanElement planElement, Color color)
        {
            // Maps the sub-ID enum values to the element IDs searched for inside the element's SVG
            // group.
            var svgElementIds = new SvgElementIds();

            switch (planElement.PlanElementType)
            {
                case PlanElementType.GridAndSystemProtection_Single:
                case PlanElementType.GridAndSystemProtection_Single_Inverter:

                    // Leitung
                    var pathIdLeft = svgElementIds.GetSubId(SvgElementIds.GridAndSystemProtection_Single_SubId.LineLeft);
                    var pathLeft = planElement.FindElementInSvgGroup<SvgPath>(pathIdLeft);
                    pathLeft.Stroke = new SvgColourServer(color);

                    var pathIdMiddle = svgElementIds.GetSubId(SvgElementIds.GridAndSystemProtection_Single_SubId.LineMiddle);
                    var pathMiddle = planElement.FindElementInSvgGroup<SvgPath>(pathIdMiddle);
                    pathMiddle.Stroke = new SvgColourServer(color);

                    var pathIdRight = svgElementIds.GetSubId(SvgElementIds.GridAndSystemProtection_Single_SubId.LineRight);
                    var pathRight = planElement.FindElementInSvgGroup<SvgPath>(pathIdRight);
                    pathRight.Stroke = new SvgColourServer(color);
                    break;

                // The double variant has five wire segments: left, three middle pieces and right.
                case PlanElementType.GridAndSystemProtection_Double:
                case PlanElementType.GridAndSystemProtection_Double_Inverter:

                    // Leitung
                    var pathIdLeftDouble = svgElementIds.GetSubId(SvgElementIds.GridAndSystemProtection_Double_SubId.LineLeft);
                    var pathLeftDouble = planElement.FindElementInSvgGroup<SvgPath>(pathIdLeftDouble);
                    pathLeftDouble.Stroke = new SvgColourServer(color);

                    var pathIdMiddle1Double = svgElementIds.GetSubId(SvgElementIds.GridAndSystemProtection_Double_SubId.LineMiddle1);
                    var pathMiddle1Double = planElement.FindElementInSvgGroup<SvgPath>(pathIdMiddle1Double);
                    pathMiddle1Double.Stroke = new SvgColourServer(color);

                    var pathIdMiddle2Double = svgElementIds.GetSubId(SvgElementIds.GridAndSystemProtection_Double_SubId.LineMiddle2);
                    var pathMiddle2Double = planElement.FindElementInSvgGroup<SvgPath>(pathIdMiddle2Double);
                    pathMiddle2Double.Stroke = new SvgColourServer(color);

                    var pathIdMiddle3Double = svgElementIds.GetSubId(SvgElementIds.GridAndSystemProtection_Double_SubId.LineMiddle3);
                    var pathMiddle3Double = planElement.FindElementInSvgGroup<SvgPath>(pathIdMiddle3Double);
                    pathMiddle3Double.Stroke = new SvgColourServer(color);

                    var pathIdRightDouble = svgElementIds.GetSubId(SvgElementIds.GridAndSystemProtection_Double_SubId.LineRight);
                    var pathRightDouble = planElement.FindElementInSvgGroup<SvgPath>(pathIdRightDouble);
                    pathRightDouble.Stroke = new SvgColourServer(color);
                    break;

                // Fuses have a single wire path, unlike the three-segment protection devices
                // above.
                case PlanElementType.Fuse:
                case PlanElementType.Fuse_Inverter:

                    // Leitung
                    var pathIdFuseLine = svgElementIds.GetSubId(SvgElementIds.Fuse_SubId.Line);
                    var pathFuseLine = planElement.FindElementInSvgGroup<SvgPath>(pathIdFuseLine);
                    pathFuseLine.Stroke = new SvgColourServer(color);
                    break;

                case PlanElementType.NhFuse:
                case PlanElementType.NhFuse_Inverter:

                    // Leitung
                    var pathIdLeftNhFuse = svgElementIds.GetSubId(SvgElementIds.NhFuse_SubId.LineLeft);
                    var pathLeftNhFuse = planElement.FindElementInSvgGroup<SvgPath>(pathIdLeftNhFuse);
                    pathLeftNhFuse.Stroke = new SvgColourServer(color);

                    var pathIdMiddleNhFuse = svgElementIds.GetSubId(SvgElementIds.NhFuse_SubId.LineMiddle);
                    var pathMiddleNhFuse = planElement.FindElementInSvgGroup<SvgPath>(pathIdMiddleNhFuse);
                    pathMiddleNhFuse.Stroke = new SvgColourServer(color);

                    var pathIdRightNhFuse = svgElementIds.GetSubId(SvgElementIds.NhFuse_SubId.LineRight);
                    var pathRightNhFuse = planElement.FindElementInSvgGroup<SvgPath>(pathIdRightNhFuse);
                    pathRightNhFuse.Stroke = new SvgColourServer(color);
                    break;

                case PlanElementType.Ground:
                case PlanElementType.Ground_Inverter:

                    // Leitung
                    var pathIdGroundLine = svgElementIds.GetSubId(SvgElementIds.Ground_SubId.Line);
                    var pathGroundLine = planElement.FindElementInSvgGroup<SvgPath>(pathIdGroundLine);
                    pathGroundLine.Stroke = new SvgColourServer(color);
                    break;

                case PlanElementType.ResidualCurrentDevice:
                case PlanElementType.ResidualCurrentDevice_Inverter:

                    // Leitung
                    var pathIdLeftResidualCurrentDevice = svgElementIds.GetSubId(SvgElementIds.ResidualCurrentDevice_SubId.LineLeft);
                    var pathLeftResidualCurrentDevice = planElement.FindElementInSvgGroup<SvgPath>(pathIdLeftResidualCurrentDevice);
                    pathLeftResidualCurrentDevice.Stroke = new SvgColourServer(color);

                    var pathIdMiddleResidualCurrentDevice = svgElementIds.GetSubId(SvgElementIds.ResidualCurrentDevice_SubId.LineMiddle);
                    var pathMiddleResidualCurrentDevice = planElement.FindElementInSvgGroup<SvgPath>(pathIdMiddleResidualCurrentDevice);
                    pathMiddleResidualCurrentDevice.Stroke = new SvgColourServer(color);

                    var pathIdRightResidualCurrentDevice = svgElementIds.GetSubId(SvgElementIds.ResidualCurrentDevice_SubId.LineRight);
                    var pathRightResidualCurrentDevice = planElement.FindElementInSvgGroup<SvgPath>(pathIdRightResidualCurrentDevice);
                    pathRightResidualCurrentDevice.Stroke = new SvgColourServer(color);
                    break;


                case PlanElementType.CircuitBreaker:
                case PlanElementType.CircuitBreaker_Inverter:

                    // Leitung
                    var pathIdLeftCircuitBreaker = svgElementIds.GetSubId(SvgElementIds.CircuitBreaker_SubId.LineLeft);
                    var pathLeftCircuitBreaker = planElement.FindElementInSvgGroup<SvgPath>(pathIdLeftCircuitBreaker);
                    pathLeftCircuitBreaker.Stroke = new SvgColourServer(color);

                    var pathIdMiddleCircuitBreaker = svgElementIds.GetSubId(SvgElementIds.CircuitBreaker_SubId.LineMiddle);
                    var pathMiddleCircuitBreaker = planElement.FindElementInSvgGroup<SvgPath>(pathIdMiddleCircuitBreaker);
                    pathMiddleCircuitBreaker.Stroke = new SvgColourServer(color);

                    var pathIdRightCircuitBreaker = svgElementIds.GetSubId(SvgElementIds.CircuitBreaker_SubId.LineRight);
                    var pathRightCircuitBreaker = planElement.FindElementInSvgGroup<SvgPath>(pathIdRightCircuitBreaker);
                    pathRightCircuitBreaker.Stroke = new SvgColourServer(color);
                    break;


                case PlanElementType.LoadBreakSwitch:
                case PlanElementType.LoadBreakSwitch_Inverter:

                    // Leitung
                    var pathIdLeftLoadBreakSwitch = svgElementIds.GetSubId(SvgElementIds.LoadBreakSwitch_SubId.LineLeft);
                    var pathLeftLoadBreakSwitch = planElement.FindElementInSvgGroup<SvgPath>(pathIdLeftLoadBreakSwitch);
                    pathLeftLoadBreakSwitch.Stroke = new SvgColourServer(color);

                    var pathIdMiddleLoadBreakSwitch = svgElementIds.GetSubId(SvgElementIds.LoadBreakSwitch_SubId.LineMiddle);
                    var pathMiddleLoadBreakSwitch = planElement.FindElementInSvgGroup<SvgPath>(pathIdMiddleLoadBreakSwitch);
                    pathMiddleLoadBreakSwitch.Stroke = new SvgColourServer(color);

                    var pathIdRightLoadBreakSwitch = svgElementIds.GetSubId(SvgElementIds.LoadBreakSwitch_SubId.LineRight);
                    var pathRightLoadBreakSwitch = planElement.FindElementInSvgGroup<SvgPath>(pathIdRightLoadBreakSwitch);
                    pathRightLoadBreakSwitch.Stroke = new SvgColourServer(color);
                    break;


                case PlanElementType.SurgeProtectionDevice:
                case PlanElementType.SurgeProtectionDevice_Inverter:

                    // Leitung
                    var pathIdSurgeProtectionDevice = svgElementIds.GetSubId(SvgElementIds.SurgeProtectionDevice_SubId.Line);
                    var pathSurgeProtectionDevice = planElement.FindElementInSvgGroup<SvgPath>(pathIdSurgeProtectionDevice);
                    pathSurgeProtectionDevice.Stroke = new SvgColourServer(color);
                    break;

                case PlanElementType.SurgeProtectionDevice_ground:
                case PlanElementType.SurgeProtectionDevice_ground_Inverter:

                    // Leitung
                    var pathIdSurgeProtectionDevice_ground = svgElementIds.GetSubId(SvgElementIds.SurgeProtectionDevice_ground_SubId.Line);
                    var pathSurgeProtectionDevice_ground = planElement.FindElementInSvgGroup<SvgPath>(pathIdSurgeProtectionDevice_ground);
                    pathSurgeProtectionDevice_ground.Stroke = new SvgColourServer(color);
                    break;

                // Transformers only have left and right wire paths; nothing is recoloured between
                // them.
                case PlanElementType.Transformer:
                case PlanElementType.Transformer_Inverter:

                    // Leitung
                    var pathIdLeftTransformer = svgElementIds.GetSubId(SvgElementIds.Transformer_SubId.LineLeft);
                    var pathLeftTransformer = planElement.FindElementInSvgGroup<SvgPath>(pathIdLeftTransformer);
                    pathLeftTransformer.Stroke = new SvgColourServer(color);

                    var pathIdRightTransformer = svgElementIds.GetSubId(SvgElementIds.Transformer_SubId.LineRight);
                    var pathRightTransformer = planElement.FindElementInSvgGroup<SvgPath>(pathIdRightTransformer);
                    pathRightTransformer.Stroke = new SvgColourServer(color);
                    break;
            }
            #endregion

            #region Section HouseConnectionAndElectricityMeter

            // Each element type appears in only one case across all of these switches, so for any
            // type at most one branch runs and the order of the switches has no effect.
            switch (planElement.PlanElementType)
            {
                case PlanElementType.HouseConnection:

                    // Leitung
                    var pathIdHouseConnection = svgElementIds.GetSubId(SvgElementIds.HouseConnection_SubId.Line);
                    var pathHouseConnection = planElement.FindElementInSvgGroup<SvgPath>(pathIdHouseConnection);
                    pathHouseConnection.Stroke = new SvgColourServer(color);
                    break;
            }
            #endregion

            #region Section Conductors

            // Every conductor variant has a single wire path, looked up under that variant's own
            // sub-ID set.
            switch (planElement.PlanElementType)
            {
                case PlanElementType.Conductor_One:

                    // Leitung
                    var pathIdConductor_One = svgElementIds.GetSubId(SvgElementIds.Conductor_One_SubId.Line);
                    var pathConductor_One = planElement.FindElementInSvgGroup<SvgPath>(pathIdConductor_One);
                    pathConductor_One.Stroke = new SvgColourServer(color);
                    break;

                case PlanElementType.Conductor_One_Neutral:

                    // Leitung
                    var pathIdConductor_One_Neutral = svgElementIds.GetSubId(SvgElementIds.Conductor_One_Neutral_SubId.Line);
                    var pathConductor_One_Neutral = planElement.FindElementInSvgGroup<SvgPath>(pathIdConductor_One_Neutral);
                    pathConductor_One_Neutral.Stroke = new SvgColourServer(color);
                    break;

                case PlanElementType.Conductor_One_Protective:

                    // Leitung
                    var pathIdConductor_One_Protective = svgElementIds.GetSubId(SvgElementIds.Conductor_One_Protective_SubId.Line);
                    var pathConductor_One_Protective = planElement.FindElementInSvgGroup<SvgPath>(pathIdConductor_One_Protective);
                    pathConductor_One_Protective.Stroke = new SvgColourServer(color);
                    break;

                case PlanElementType.Conductor_One_Protective_Neutral:

                    // Leitung
                    var pathIdConductor_One_Protective_Neutral = svgElementIds.GetSubId(SvgElementIds.Conductor_One_Protective_Neutral_SubId.Line);
                    var pathConductor_One_Protective_Neutral = planElement.FindElementInSvgGroup<SvgPath>(pathIdConductor_One_Protective_Neutral);
                    pathConductor_One_Protective_Neutral.Stroke = new SvgColourServer(color);
                    break;

                case PlanElementType.Conductor_Two:

                    // Leitung
                    var pathIdConductor_Two = svgElementIds.GetSubId(SvgElementIds.Conductor_Two_SubId.Line);
                    var pathConductor_Two = planElement.FindElementInSvgGroup<SvgPath>(pathIdConductor_Two);
                    pathConductor_Two.Stroke = new SvgColourServer(color);
                    break;

                case PlanElementType.Conductor_Three:

                    // Leitung
                    var pathIdConductor_Three = svgElementIds.GetSubId(SvgElementIds.Conductor_Three_SubId.Line);
                    var pathConductor_Three = planElement.FindElementInSvgGroup<SvgPath>(pathIdConductor_Three);
                    pathConductor_Three.Stroke = new SvgColourServer(color);
                    break;
            }
            #endregion

            #region Section radioTrippleControlReceiver

            // Only the external-antenna variant of the receiver has a wire path recoloured here.
            switch (planElement.PlanElementType)
            {
                case PlanElementType.RadioRippleControlReceiver_ExternAntenna:

                    // Leitung
                    var pathIdRadioRippleControlReceiver_ExternAntenna = svgElementIds.GetSubId(SvgElementIds.RadioRippleControlReceiver_ExternAntenna_SubId.Line);
                    var pathRadioRippleControlReceiver_ExternAntenna = planElement.FindElementInSvgGroup<SvgPath>(pathIdRadioRippleControlReceiver_ExternAntenna);
                    pathRadioRippleControlReceiver_ExternAntenna.Stroke = new SvgColourServer(color);
                    break;
            }
            #endregion

            #region HeatingRod

            // Heating rods with storage have one wire path, found under the HeatingRodWithStorage
            // sub-IDs.
            switch (planElement.PlanElementType)
            {
                case PlanElementType.HeatingRodWithStorage:

                    // Leitung
                    var pathHeatingRodWithStorage = svgElementIds.GetSubId(SvgElementIds.HeatingRodWithStorage_SubId.Line);
                    var pathHeatingRodWithStorageLeft = planElement.FindElementInSvgGroup<SvgPath>(pathHeatingRodWithStorage);
                    pathHeatingRodWithStorageLeft.Stroke = new SvgColourServer(color);
                    break;
            }
            #endregion

            #region HeatPump

            // Heat pumps also have a single wire path, handled the same way.
            switch (planElement.PlanElementType)
            {
                case PlanElementType.HeatPump:

                    // Leitung
                    var pathHeatPump = svgElementIds.GetSubId(SvgElementIds.HeatPump_SubId.Line);
                    var pathHeatPumpLeft = planElement.FindElementInSvgGroup<SvgPath>(pathHeatPump);
                    pathHeatPumpLeft.Stroke = new SvgColourServer(color);
                    break;
            }
            #endregion

        }
        #endregion
    }
}
