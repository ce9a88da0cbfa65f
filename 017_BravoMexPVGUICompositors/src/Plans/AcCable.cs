/*
 * Lays out and renders one AC cable section of a plan as SVG: a feed-in connection line,
 * protective devices before and after the consumer branch, an optional grid or backup generator at
 * the right end, and consumers and battery systems hanging below. Setting PortLeft, or calling
 * OrderElements, positions the parts left to right by setting each element's left port to the
 * previous element's right port, then places consumers and batteries below and rebuilds the
 * vertical connection line. GetSvgGroup only assembles the elements as they currently stand, so
 * positioning must run first for the connection line to match. GridType decides which end element
 * is positioned, drawn and counted in the bounds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using BravoMex.PV.GUI.Compositors.Plans.Enums;
using System.Windows;
using Svg;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Implements the position, port, group and ordering interfaces, so a parent layout can place
    /// it by its left port and read its right port and bounds.
    /// </summary>
    internal class AcCable :
        IAcCable,
        ISvgPosition,
        ISvgPositionPortRight,
        ISvgPositionPortLeft,
        ISvgGetGroup,
        ISvgOrderElements
    {
        /// <summary>
        /// Resolves the sub-element IDs that locate the grid line and grid text nodes inside the
        /// grid's SVG group.
        /// </summary>
        private readonly SvgElementIds _svgElementIds;

        private Color _lineColorAllInverter;

        private Color _generatorFillColor;

        // wegen Caching im Debugger deaktivieren
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color _lineColorSingleInverter;

        // wegen Caching im Debugger deaktivieren
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridType _gridType;

        // wegen Caching im Debugger deaktivieren
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ISvgPlanElement _feedMeterInConnectionLine;

        // wegen Caching im Debugger deaktivieren
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ISvgElementLine _securityDevicesBeforeConsumer;

        // wegen Caching im Debugger deaktivieren
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ISvgElementLine _securityDevicesAfterConsumer;

        // wegen Caching im Debugger deaktivieren
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ISvgPlanElement _generator;

        // wegen Caching im Debugger deaktivieren
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ISvgPlanElement _grid;

        /// <summary>
        /// Starts as a zero-length line and is replaced on every positioning pass by
        /// VerticalLineForElement, which is why it is not readonly.
        /// </summary>
        private ISvgPlanElement? _consumerConnectionLine;

        // wegen Caching im Debugger deaktivieren
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string? _subElementsConnectionLineText;

        // wegen Caching im Debugger deaktivieren
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IBatterySystems _batterySystems;

        // wegen Caching im Debugger deaktivieren
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IConsumerElements _consumers;

        /// <summary>
        /// Builds every sub-element up front, so the properties never return null and positioning
        /// can run straight after construction.
        /// </summary>
        public AcCable()
        {
            _svgElementIds = new SvgElementIds();

            // The feed-in line starts with length 0, so before layout its left and right ports
            // share a position.
            FeedMeterInConnectionLine = 
                SvgPlanElementFactory.Instance.CreateHorizontalLine(0, LineMarker.None, Color.Black);

            // Two separate device lines: the first is chained to the feed line and the second to
            // the first, so their order here matches the left-to-right drawing order.
            _securityDevicesBeforeConsumer = SvgElementLineFactory.Instance.CreateLineSeparated();
            _securityDevicesAfterConsumer = SvgElementLineFactory.Instance.CreateLineSeparated();

            // Both the generator and the grid are always created, and GridType only picks which
            // one is laid out and drawn.
            _generator = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.Generator);
            _grid = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.Grid);

            _consumerConnectionLine = SvgPlanElementFactory.Instance.CreateHorizontalLine(0, LineMarker.None, Color.Black);

            // The field must be assigned before the next lines read it through the BatterySystems
            // property.
            _batterySystems = PlanElementFactory.Instance.CreateBatterySystems();
            // Battery systems draw only their connectors with the horizontal line on top and no
            // line of their own to the cable, because the vertical line from
            // VerticalLineForElement joins them to the cable.
            BatterySystems.BatterySystemManyToOneLines.HorizontalLinePosition = Position.Top;
            BatterySystems.DrawLineToCable = false;
            BatterySystems.BatterySystemManyToOneLines.DrawOnlyConnectors = true;

            // With GridType None, neither the grid nor the generator is positioned or added to the
            // SVG group until CreateGrid or the setter changes it.
            GridType = GridType.None;

            _consumers = new ConsumerElements();
            // Like the batteries, the consumer connector puts its horizontal line at the top, and
            // the vertical line lands on it.
            ConsumerElements.Connector.HorizontalLinePosition = Position.Top;
        }

        /// <summary>
        /// The getter reads the feed line's left port, while the setter repositions the whole
        /// section, so assigning the current value again still runs a full layout.
        /// </summary>
        public Vector PortLeft
        {
            get => _feedMeterInConnectionLine.PortLeft;
            set => OrderElements(value);
        }
        /// <summary>
        /// Computed on every read from the current positions, so it is only meaningful after a
        /// layout pass.
        /// </summary>
        public Vector PortRight => GetRightPortMost();

        /// <summary>
        /// Also computed on each read, and it uses PortLeft and PortRight, so it reflects the most
        /// recent layout.
        /// </summary>
        public RectangleF Bounds => GetBounds();
        
        public Color LineColorAllInverter
        {
            get => _lineColorAllInverter;
            set
            {
                // Pushes the colour to both device lines, batteries and consumers, and then to the
                // grid's line path; the generator keeps its own colours.
                _lineColorAllInverter = value;

                _securityDevicesAfterConsumer.LineColor = value;
                _securityDevicesBeforeConsumer.LineColor = value;

                BatterySystems.LineColor = value;
                ConsumerElements.LineColor = value;

                if (Grid is not null)
                {
                    // Looks up the grid's line path by its sub-ID and replaces its stroke, so the
                    // grid symbol follows the shared line colour.
                    var gridLine = Grid.FindElementInSvgGroup<SvgPath>(_svgElementIds.GetSubId(SvgElementIds.Grid_SubId.Line));
                    gridLine.Stroke = new SvgColourServer(value);
                }
            }
        }

        public Color LineColorSingleInverter
        {
            get => _lineColorSingleInverter;
            set => _lineColorSingleInverter = value;
        }

        /// <summary>
        /// Only the generator's circle fill changes; the stored field is just returned by the
        /// getter.
        /// </summary>
        public Color GeneratorFillColor
        {
            get => _generatorFillColor;
            set
            {
                _generatorFillColor = value;

                // Uses a fresh SvgElementIds rather than the field, and resolves the circle sub-ID
                // the same way.
                var svgElementIds = new SvgElementIds();
                var svgGenerator = Generator.FindElementInSvgGroup<SvgElement>(
                    svgElementIds.GetSubId(SvgElementIds.Generator_SubId.Circle));

                svgGenerator.Fill = new SvgColourServer(value);
            }
        }

        /// <summary>
        /// True once at least one battery system is connected, and this gates battery layout,
        /// drawing and bounds.
        /// </summary>
        public bool HasBatteries => BatterySystems.ConnectedBatterySystems.Any();

        public GridType GridType
        {
            get => _gridType;
            set => _gridType = value;
        }

        public ISvgPlanElement FeedMeterInConnectionLine
        {
            get => _feedMeterInConnectionLine;
            set => _feedMeterInConnectionLine = value;
        }

        public ISvgElementLine SecurityDevicesBeforeConsumer => _securityDevicesBeforeConsumer;
        public ISvgElementLine SecurityDevicesAfterConsumer => _securityDevicesAfterConsumer;

        public ISvgPlanElement Generator => _generator;
        public ISvgPlanElement Grid => _grid;
        
        public string? SubElementsConnectionLineText
        {
            get => _subElementsConnectionLineText;
            set => _subElementsConnectionLineText = value;
        }

        public IBatterySystems BatterySystems => _batterySystems;

        public IConsumerElements ConsumerElements => _consumers;

        public void CreateConsumer(string name, string consumption, string maxPower)
        {
            ConsumerElements.AddConsumer(name, consumption, maxPower);
        }

        public void CreateHeatingRod()
        {
            ConsumerElements.CreateHeatingRod();
        }

        public void CreateHeatPump()
        {
            ConsumerElements.CreateHeatPump();
        }

        /// <summary>
        /// Switches the section to the grid variant and writes name, voltage and cosphi into the
        /// grid's top, middle and bottom text slots; the texts are passed on with the flag false.
        /// </summary>
        public void CreateGrid(string name, string voltage, string cosphi)
        {
            GridType = GridType.Grid;

            SvgManipulator.ChangeText(Grid, 
                _svgElementIds.GetSubId(SvgElementIds.Grid_SubId.TextTop), name, false);

            SvgManipulator.ChangeText(Grid,
                _svgElementIds.GetSubId(SvgElementIds.Grid_SubId.TextMiddle), voltage, false);

            SvgManipulator.ChangeText(Grid,
                _svgElementIds.GetSubId(SvgElementIds.Grid_SubId.TextBottom), cosphi, false);
        }

        /// <summary>
        /// Reruns the layout at the current left port, for use after sub-elements were added or
        /// changed.
        /// </summary>
        public void OrderElements()
        {
            var port = _feedMeterInConnectionLine.PortLeft;

            OrderElements(port);
        }

        /// <summary>
        /// Builds a new group tree on each call, with the cable graphic first, then the grid or
        /// generator part, then the connection line, consumers and batteries.
        /// </summary>
        public SvgGroup GetSvgGroup()
        {
            var svgGroup = new SvgGroup()
            {
                ID = $"{nameof(AcCable)}"
            };

            // The cable graphic holds only the feed line and the devices before the consumer
            // branch; the devices after it are drawn inside the grid or generator group.
            var svgCableGraphic = new SvgGroup
            {
                ID = $"{nameof(AcCable)}_CableGraphic"
            };
            // Einspeisepunkt
            svgCableGraphic.Children.Add(FeedMeterInConnectionLine.SvgElement);

            // Absicherung des Wechselrichters
            svgCableGraphic.Children.Add(SecurityDevicesBeforeConsumer.GetSvgGroup());

            svgGroup.Children.Add(svgCableGraphic);

            // With GridType None the devices after the consumer branch are not drawn at all,
            // although OrderElements still positions them.
            switch (GridType)
            {
                case GridType.None:
                    break;
                case GridType.Grid:

                    var gridElement = new SvgGroup()
                    {
                        ID = $"{nameof(AcCable)}_GridElement"
                    };

                    gridElement.Children.Add(SecurityDevicesAfterConsumer.GetSvgGroup());
                    gridElement.Children.Add(Grid.SvgElement);

                    svgGroup.Children.Add(gridElement);

                    break;

                case GridType.BackupGenerator:

                    var generatorElement = new SvgGroup()
                    {
                        ID = $"{nameof(AcCable)}_GeneratorElement"
                    };
                    
                    generatorElement.Children.Add(SecurityDevicesAfterConsumer.GetSvgGroup());
                    generatorElement.Children.Add(Generator.SvgElement);

                    svgGroup.Children.Add(generatorElement);

                    break;
            }

            // The connection line is added only when something hangs below the cable, matching
            // VerticalLineForElement, which leaves it zero length in that case.
            if (HasBatteries || ConsumerElements.HasConsumer)
            {
                svgGroup.Children.Add(_consumerConnectionLine.SvgElement);

                if (ConsumerElements.HasConsumer)
                {
                    // Last
                    var consumerGroup = ConsumerElements.GetSvgGroup();
                    svgGroup.Children.Add(consumerGroup);
                }

                // Batteries get an extra wrapper group so they appear under their own ID in the
                // output.
                if (HasBatteries)
                {
                    var batterySystemGroup = new SvgGroup()
                    {
                        ID = $"{nameof(AcCable)}_BatteryElements"
                    };

                    // BatterySystem
                    batterySystemGroup.Children.Add(BatterySystems.GetSvgGroup());
                    svgGroup.Children.Add(batterySystemGroup);
                }
            }

            return svgGroup;
        }

        /// <summary>
        /// Order matters: the horizontal chain must be positioned first, because the consumer and
        /// battery layout and the vertical line all start from the right port of the devices before
        /// the consumer branch.
        /// </summary>
        private void OrderElements(Vector port)
        {
            // Position
            FeedMeterInConnectionLine.PortLeft = port;

            // Each call sets the first argument's left port to the second's right port, building
            // the chain feed line, devices before, devices after.
            ConnectElementsToFirstSvgElement(_securityDevicesBeforeConsumer.ElementLine, FeedMeterInConnectionLine);
            ConnectElementsToFirstSvgElement(_securityDevicesAfterConsumer.ElementLine, _securityDevicesBeforeConsumer.ElementLine);

            // The grid or generator is placed at the right end of the devices after the consumer
            // branch.
            switch (GridType)
            {
                case GridType.None:
                    break;

                case GridType.BackupGenerator:
                    // Netzersatzanlage
                    ConnectElementsToFirstSvgElement(_generator, _securityDevicesAfterConsumer.ElementLine);
                    break;

                case GridType.Grid:
                    // Netzanschluss
                    ConnectElementsToFirstSvgElement(_grid, _securityDevicesAfterConsumer.ElementLine);
                    break;
            }

            // Vector is a struct, so lastPort is a copy, and moving its Y below does not move the
            // device line.
            var lastPort = _securityDevicesBeforeConsumer.ElementLine.PortRight;

            // Drops the branch point below the end element by 1.5 times its height plus 2. With a
            // grid 10 high: 10 + 2 + 5 puts it 17 below the device line's right port. With
            // GridType None it stays level.
            switch (GridType)
            {
                case GridType.BackupGenerator:
                    lastPort.Y += _generator.Bounds.Height;
                    lastPort.Y += 2;
                    lastPort.Y += _generator.Bounds.Height / 2f;
                    break;

                case GridType.Grid:
                    lastPort.Y += _grid.Bounds.Height;
                    lastPort.Y += 2;
                    lastPort.Y += _grid.Bounds.Height / 2f;
                    break;
            }
            
            //----- Absicherung des Kunden bis zum Verbraucher

            OrderElementsForConsumer(lastPort);

            //----- Stromspeicher und Wallbox bis zum Hausanschlusserät

            // Verteilung der Stromspeicher entlang der unteren, horizontalen Linie
            OrderElementsForBatteries(lastPort);

            // oberen, vertikalen Strich zeichnen
            VerticalLineForElement(lastPort);
        }

        /// <summary>
        /// Collects the right ports that can reach furthest right (the end element, every consumer
        /// and the devices before the consumer branch) and returns the one with the largest X.
        /// </summary>
        private Vector GetRightPortMost()
        {
            var ports = new List<Vector>();

            switch (GridType)
            {
                case GridType.BackupGenerator:
                    ports.Add(_generator.PortRight);
                    break;

                case GridType.Grid:
                    ports.Add(_grid.PortRight);
                    break;
            }

            if (ConsumerElements.HasConsumer)
                ports.AddRange(ConsumerElements.PortRights);

            // This port is always added, so the list is never empty and Max cannot throw.
            ports.Add(SecurityDevicesBeforeConsumer.ElementLine.PortRight);

            var maxX = ports.Max(port => port.X);

            // Doubles are matched with a 0.05 tolerance rather than exact equality; the port
            // holding maxX always matches, so FirstOrDefault finds a port. When ports tie, the
            // first one in list order wins.
            const double deltaX = 0.05;

            return ports.FirstOrDefault(port => Math.Abs(port.X - maxX) < deltaX);
        }

        /// <summary>
        /// The top comes from the end element or, without one, from the highest device. The bottom
        /// comes from the last battery system and the last consumer, or from the end element or
        /// devices when there are no consumers.
        /// </summary>
        private RectangleF GetBounds()
        {
            var standardElementsTop = new List<float>();

            // For None, Min over the device lines requires each line to hold at least one element,
            // and any GridType other than the three handled ones throws.
            switch (GridType)
            {
                case GridType.None:
                    standardElementsTop.Add(
                        _securityDevicesBeforeConsumer.ElementLine.SvgPlanElements.Min(element => element.Bounds.Top));

                    standardElementsTop.Add(
                        _securityDevicesAfterConsumer.ElementLine.SvgPlanElements.Min(element => element.Bounds.Top));

                    break;

                case GridType.Grid:
                    standardElementsTop.Add(_grid.Bounds.Top);
                    break;

                case GridType.BackupGenerator:
                    standardElementsTop.Add(_generator.Bounds.Top);
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            var standardElementsBottom = new List<float>();

            if (HasBatteries)
            {
                // Takes the last battery system as the lowest one.
                var batterySystem = BatterySystems.ConnectedBatterySystems.Last();
                standardElementsBottom.Add(batterySystem.SvgBatterySystem.Bounds.Bottom);
            }

            if (ConsumerElements.HasConsumer)
            {
                // Likewise takes the last consumer as the bottom, since OrderElementsForConsumer
                // places consumers downward in list order.
                var lastConsumer = ConsumerElements.Consumers.Last();
                standardElementsBottom.Add(lastConsumer.ConsumerElement.Bounds.Bottom);
            }
            else
            {
                switch (GridType)
                {
                    case GridType.None:
                        standardElementsBottom.Add(
                            _securityDevicesBeforeConsumer.ElementLine.SvgPlanElements.Max(element =>
                                element.Bounds.Bottom));
                        standardElementsBottom.Add(
                            _securityDevicesAfterConsumer.ElementLine.SvgPlanElements.Max(element =>
                                element.Bounds.Bottom));
                        break;
                    case GridType.Grid:
                        standardElementsBottom.Add(_grid.Bounds.Bottom);
                        break;
                    case GridType.BackupGenerator:
                        standardElementsBottom.Add(_generator.Bounds.Bottom);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Horizontal extent runs from the left port to the rightmost right port, so this reads
            // both port properties again.
            float left = (float)PortLeft.X;
            float right = (float)PortRight.X;
            var top = standardElementsTop.Min();
            var bottom = standardElementsBottom.Max();

            float x = left;
            float y = top;
            // The variable width holds the vertical extent and height the horizontal one; the
            // RectangleF call below passes them as height then width, so the rectangle gets
            // horizontal width and vertical height.
            float width = Math.Abs(top - bottom);
            float height = Math.Abs(right - left);

            return new RectangleF(x, y, height, width);
        }

        /// <summary>
        /// Copies one element's right port into the next element's left port; setting PortLeft is
        /// what moves the element.
        /// </summary>
        private static void ConnectElementsToFirstSvgElement(ISvgPositionPortLeft first, ISvgPositionPortRight previous)
        {
            first.PortLeft = previous.PortRight;
        }

        /// <summary>
        /// The last parallel line of the consumer connector is the one VerticalLineForElement
        /// joins; Last requires at least one line.
        /// </summary>
        private ISvgPlanElement GetConsumerConnectionLine()
        {
            var lastConsumerElement = ConsumerElements.Connector.ParallelLines.Last();

            return lastConsumerElement;
        }

        /// <summary>
        /// Same for the battery connectors: the last many-to-one parallel line.
        /// </summary>
        private ISvgPlanElement GetBatterySystemConnectionLine()
        {
            var lastBatteryConsumerLine = BatterySystems.BatterySystemManyToOneLines.ParallelLines.Last();

            return lastBatteryConsumerLine;
        }

        /// <summary>
        /// Replaces the start marker of the line's first SvgPath with the URI for LineMarker.None,
        /// and is used on the consumer line whose left-port Y the vertical line takes.
        /// </summary>
        private void RemoveConnectorMarkerStartPath(ISvgPlanElement consumerConnectionLine)
        {
            var consumerElementPath = consumerConnectionLine.SvgElement.Children.GetSvgElementOf<SvgPath>();
            consumerElementPath.MarkerStart = PlanSvgMarker.GetMarkerUri(LineMarker.None);
        }

        /// <summary>
        /// The end-marker counterpart, used on the battery line whose right-port Y the vertical
        /// line takes.
        /// </summary>
        private void RemoveConnectorMarkerEndPath(ISvgPlanElement consumerConnectionLine)
        {
            var consumerElementPath = consumerConnectionLine.SvgElement.Children.GetSvgElementOf<SvgPath>();
            consumerElementPath.MarkerEnd = PlanSvgMarker.GetMarkerUri(LineMarker.None);
        }

        /// <summary>
        /// Rebuilds the vertical line from the device line's right port down to the lower of the
        /// consumer and battery connector lines. It also clears that connector's marker at the
        /// junction, and can attach a caption.
        /// </summary>
        private void VerticalLineForElement(Vector port)
        {
            var x = port.X;

            // Starts as the branch-point Y, and every case below overwrites it with a connector
            // line's Y.
            var consumerConnectionLine = port.Y;

            // With nothing below the cable, the line is reset to zero length so stale geometry
            // from an earlier layout is not drawn.
            if (!ConsumerElements.HasConsumer && !HasBatteries)
            {
                // keine Lasten, dann Verbindungsleitung überflüssig
                _consumerConnectionLine = SvgPlanElementFactory.Instance.CreateHorizontalLine(0, LineMarker.None, Color.Black);
                return;
            }

            // Three cases: consumers only use the consumer line's left port; batteries only use
            // the battery line's right port; both pick the larger Y.
            if (ConsumerElements.HasConsumer && !HasBatteries)
            {
                var connectionLine = GetConsumerConnectionLine();
                consumerConnectionLine = connectionLine.PortLeft.Y;
                RemoveConnectorMarkerStartPath(connectionLine);
            }
            else if (!ConsumerElements.HasConsumer)
            {
                var connectionLine = GetBatterySystemConnectionLine();
                consumerConnectionLine = connectionLine.PortRight.Y;
                RemoveConnectorMarkerEndPath(connectionLine);
            }
            else
            {
                var connectionLine = GetConsumerConnectionLine();

                var y1 = connectionLine.PortLeft.Y;

                var connectionLine2 = GetBatterySystemConnectionLine();

                var y2 = connectionLine2.PortRight.Y;

                // A larger Y is lower on the SVG page, so the line reaches the lower connector,
                // for example y1 40 and y2 35 gives 40.
                if (y1 > y2)
                {
                    consumerConnectionLine = y1;
                    RemoveConnectorMarkerStartPath(connectionLine);
                }
                else
                {
                    consumerConnectionLine = y2;
                    RemoveConnectorMarkerEndPath(connectionLine2);
                }
            }
            // x equals this port's X, because the branch point only changed Y, so the two-point
            // line is vertical.
            var portRight = _securityDevicesBeforeConsumer.ElementLine.PortRight;

            // The list holds the unshifted port, so the later Y -= 1 on the local copy only
            // affects the caption position.
            var securityDevicesBeforeConsumerToConsumersLine = new List<Vector>
            {
                portRight,
                new (x, consumerConnectionLine)
            };

            // Verbindungsleitung zeichnen
            _consumerConnectionLine = 
                SvgPlanElementFactory.Instance.CreateLine(
                    securityDevicesBeforeConsumerToConsumersLine, LineColorAllInverter, LineMarker.None, LineMarker.Circle);

            // The caption is optional, and null or empty text leaves the line without one.
            if (string.IsNullOrEmpty(SubElementsConnectionLineText)) 
                return;

            // Untereinheiten Text
            var consumerConnectionLineElement = _consumerConnectionLine.SvgElement;

            // Puts the caption one unit above the line's start, centred on it.
            portRight.Y -= 1;

            var text = SvgManipulator.GetSvgTextAtPosition(portRight, SubElementsConnectionLineText, 2.1f, SvgTextAnchor.Middle);
            consumerConnectionLineElement.Children.Add(text);
        }

        /// <summary>
        /// Computes one Y per consumer, stacking them downward from the branch point, and hands
        /// them to ConsumerElements.Draw with the width of the devices after the consumer branch.
        /// </summary>
        private void OrderElementsForConsumer(Vector portOfConsumerElement)
        {
            if (!ConsumerElements.HasConsumer)
            {
                return;
            }

            // Holds exactly one entry per consumer, in consumer order.
            var consumerYPlacements = new List<double>();

            var yNext = portOfConsumerElement.Y;
            // Each consumer after the first is moved down by the height of the consumer above it
            // plus a gap of 2, so heights 10 and 12 give Y values of p, p + 12 and so on.
            for (int i = 0; i < ConsumerElements.Consumers.Count; i++)
            {
                // Math.Max keeps index 0 valid on the first pass, where the height is read but not
                // added.
                var height = ConsumerElements.Consumers[Math.Max(i - 1, 0)].ConsumerElement.Bounds.Height;

                var yCurrent = height;

                if (i != 0)
                {
                    yNext += yCurrent + 2;
                }

                consumerYPlacements.Add(yNext);
            }

            // angeschlossene Sicherung
            var cableToConsumerConnection =
                SecurityDevicesAfterConsumer.ElementLine.PortRight.X -
                SecurityDevicesAfterConsumer.ElementLine.PortLeft.X;

            // The horizontal length passed is the device line's right X minus its left X, for
            // example 30 - 10 = 20.
            ConsumerElements.Draw(cableToConsumerConnection, portOfConsumerElement, consumerYPlacements);
        }

        /// <summary>
        /// Places battery systems to the left of the branch point and then lets them connect back
        /// to it.
        /// </summary>
        private void OrderElementsForBatteries(Vector port)
        {
            if (!HasBatteries)
            {
                return;
            }

            // A struct copy, so shifting it leaves the caller's port unchanged for the
            // OrderElements call below.
            var portFirstBatterySystem = port;

            // First is safe because HasBatteries guarantees at least one connected system.
            var widthOfFirstBatterySystemToPlace = BatterySystems.ConnectedBatterySystems.First().SvgBatterySystem.Bounds.Width;
            // Places the first system so its right edge ends 2 units left of the port: port X 50
            // and width 20 give X 28.
            portFirstBatterySystem.X -= widthOfFirstBatterySystemToPlace;
            portFirstBatterySystem.X -= 2;

            // BatterySystem
            BatterySystems.PlaceBatterySystems(portFirstBatterySystem);

            // verbinden
            BatterySystems.OrderElements(port);
        }
    }
}
