/*
 * Builds the SVG plan graphic for one inverter with its DC cables, string module areas, battery
 * systems, info texts and security devices, and lays it out in two passes. The constructor creates
 * the inverter symbol, an empty cable map and the child lines. Callers then add cables with
 * AddDcCable and run PlaceElements, which positions module areas and batteries from a top-left
 * point and records the outer module and battery ports. OrderElements then centers the inverter
 * chain between the connected cables through MoveInverter, and GetSvgGroup collects all parts into
 * one group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using Svg;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Structure of the finished inverter:
    ///         internal class Inverter
    ///             ISvgPlanElement Inverter.Frame;
    ///             ISvgElementLine Inverter.InverterElements  
    ///                 ISvgPlanElement InverterElements.ElementLine (VerticalLine)
    ///                 ISvgPlanElement InverterElements.SvgInverter (InverterPhaseMaster or InverterPhase2FMaster)
    ///                 foreach (ISvgPlanElement InverterElements.LineElement in LineElements)...
    ///                 
    ///                      SvgGroup InverterElements.GetSvgGroup()
    ///         ISvgInfoText Inverter.PhaseInfoText
    ///         ISvgInfoText Inverter.CableInfoText 
    ///         ISvgElementLine Inverter.SecurityDevices
    ///                
    ///         foreach (IDcCable DcCable in Inverter.ConnectedDcCables.Values)...
    ///         IBatterySystems Inverter.BatterySystems      
    ///             
    ///              SvgGroup Inverter.GetSvgGroup()
    /// </summary>

    internal class Inverter : IInverter
    {
        private readonly SvgElementIds _svgElementIdsInverter;       
        /// <summary>
        /// Chooses which edge of the inverter symbol carries the MPP tracker ports and numbers: the
        /// left edge when true, the right edge otherwise.
        /// </summary>
        private readonly bool _mppTrackerLeft;                    
        /// <summary>
        /// Horizontal frame margin of two separator lengths; PlaceElements adds it to the start
        /// point and MoveInverter subtracts it again when setting the frame port.
        /// </summary>
        private readonly float _xTopLeftCornerFrame;   
        private readonly float _xPositionVerticalLineDistance;
        private readonly float _yTopLeftCornerFrame;
        private readonly float _yVerticalLineDistance;

        /// <summary>
        /// Set by PlaceElements and read by MoveInverter to position the frame, so PlaceElements
        /// has to run before the inverter is moved.
        /// </summary>
        private Vector _positionMostLeftModule;
        /// <summary>
        /// Holds the left port of whichever module area or battery PlaceElements placed last; it
        /// stays the zero vector if nothing was placed.
        /// </summary>
        private Vector _positionMostLeftBatterySystem;
      
        private System.Drawing.Color _colorLine;
        private System.Drawing.Color _colorInverter;
        private System.Drawing.Color _colorInverterFrame;

        public Inverter(int amountInverter, int amountMppTracker, bool mppTrackerLeft, bool leftIsDc, bool rightIsDc, int amountAcPhasesInverter, Guid inverterProductGuid, int inverterProductVersion, Guid inverterConfigurationGuid)
        {
            _svgElementIdsInverter = new SvgElementIds();
            _xPositionVerticalLineDistance = 0;
            _xTopLeftCornerFrame = LineDrawing.SeparatorLineLength * 2;
            _yTopLeftCornerFrame = LineDrawing.SeparatorLineLength;
            _yVerticalLineDistance = LineDrawing.SeparatorLineLength;

            _mppTrackerLeft = mppTrackerLeft;
            AmountInverter = amountInverter;
            AmountMppTracker = amountMppTracker;
            InverterConfigurationGuid = inverterConfigurationGuid;
            InverterProductGuid = inverterProductGuid;
            InverterProductVersion = inverterProductVersion;

            //Create the inverter part
            ISvgPlanElement elementInverter = CreateNewInverter(leftIsDc, rightIsDc, amountAcPhasesInverter);
            InverterElements = SvgElementLineFactory.Instance.CreateLineInverter(elementInverter);

            //create the DC-cables
            ConnectedDcCables = new SortedDictionary<int, IDcCable>();

            //Create the battery systems
            BatterySystems = PlanElementFactory.Instance.CreateBatterySystems();

            Frame = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.Rectangle); 

            PhaseInfoText = SvgInfoTextFactory.Instance.CreateTextAbove();
            
            CableInfoText = SvgInfoTextFactory.Instance.CreateTextAbove();

            SecurityDevices = SvgElementLineFactory.Instance.CreateLineSeparated();
        }
        public System.Drawing.Color ColorLine
        {
            get => _colorLine;
            set
            {
                // One line colour is pushed to every child that draws lines; the frame fill and
                // the inverter fill are set by their own setters.
                _colorLine = value;
                PhaseInfoText.LineColor = value;
                CableInfoText.LineColor = value;
                SecurityDevices.LineColor = value;
                InverterElements.LineColor = value;
                BatterySystems.LineColor = value;
            }
        }

        public System.Drawing.Color ColorInverter 
        {
            get => _colorInverter;
            set
            {
                _colorInverter = value;
                
                // Only the sub-element with the inverter frame id inside the inverter symbol gets
                // this fill; the rest of the symbol keeps its colours.
                SvgInverter.FindElementInSvgGroup<SvgElement>(_svgElementIdsInverter.GetSubId(SvgElementIds.Inverter_SubId.Frame)).Fill = new SvgColourServer(value);
            }
        }
        public System.Drawing.Color ColorInverterFrame
        {
            get => _colorInverterFrame;
            set
            {
                _colorInverterFrame = value;

                // Fills the first rectangle under the current Frame element; MoveInverter replaces
                // Frame with a newly drawn one.
                Frame.SvgElement.Children.FindSvgElementOf<SvgRectangle>().Fill = new SvgColourServer(value);
            }
        }

        public Guid InverterProductGuid { get; }
        public int InverterProductVersion { get; }
        public Guid InverterConfigurationGuid { get; }

        /// <summary>
        /// ElementLine.PortLeft
        /// </summary>
        public Vector PortLeft
        {
            // The getter reports the frame's top-left corner, while the setter takes the start
            // point of the inverter element line and moves the whole chain through MoveInverter.
            get => new Vector(Frame.Bounds.X, Frame.Bounds.Y);
            set => MoveInverter(value);
        }

        /// <summary>
        /// SecurityDevices.ElementLine.PortRight
        /// </summary>
        public Vector PortRight
        {
            get => SecurityDevices.ElementLine.PortRight; 
        }

 
        public System.Collections.Generic.List<double> RelativeVerticalMppTrackerPositions {         

            get;
            private set;
        }
        public System.Collections.Generic.List<Vector> MppTrackerPositions
        {
            get
            {
                // Builds absolute port positions. The x value is the tracker-side edge of the
                // inverter symbol, and each y adds a relative offset to the symbol's top. For
                // example, a top of 10, a left edge of 5 and offsets 2 and 6 give (5,12) and
                // (5,16).
                var values = new List<Vector>();
                RectangleF bounds = SvgInverter.Bounds;
                double xPosition = _mppTrackerLeft ? bounds.Left : bounds.Right;
                double yPosition = bounds.Top;
                foreach (var value in RelativeVerticalMppTrackerPositions)
                {
                    values.Add(new Vector(xPosition, yPosition + value));
                }
                return values;
            }
        }
        /// <summary>
        /// Margin left from frame.PortLeft to security.ElemenLine.PortRight 
        /// </summary>
        public System.Drawing.RectangleF Bounds
        {
            get 
            {
                // Widens the frame bounds by the horizontal distance from the frame's left port to
                // the security devices' right port, so the result spans from the frame to the end
                // of the chain.
                RectangleF bounds = Frame.Bounds;
                bounds.Width += (float)Math.Abs(Frame.PortLeft.X - PortRight.X);
                return bounds;
            }
        }

        public int AmountMppTracker { get; }
        
        public int AmountInverter { get; }
        public SortedDictionary<int, IDcCable> ConnectedDcCables { get; }

        public IBatterySystems BatterySystems { get; }

        public ISvgPlanElement Frame { get; set; }

        public ISvgElementLine InverterElements { get; }
        /// <summary>
        /// The last inverter
        /// </summary>
        public ISvgPlanElement SvgInverter
        {
            // Taken as the last element of the inverter line, which the constructor builds from
            // the symbol returned by CreateNewInverter.
            get => InverterElements.LineElements.Last();
        }

        public ISvgInfoText PhaseInfoText { get; }

        public ISvgInfoText CableInfoText { get; }

        public ISvgElementLine SecurityDevices { get; }

        public void OrderElements()
        {
            // The string cables of each DC cable are ordered before the DC cable itself.
            foreach (var dcCable in ConnectedDcCables.Values)
            {
                foreach (var stringCable in dcCable.ConnectedStringCables.Values)
                {
                    stringCable.OrderElements();
                }
                dcCable.OrderElements();
            }
            // First and Last throw InvalidOperationException when no DC cable has been added, so
            // at least one cable is required here.
            var firstDcCable = ConnectedDcCables.First();
            var lastDcCable = ConnectedDcCables.Last();
            var firstPoint = firstDcCable.Value.PortRight;
            var lastPoint = lastDcCable.Value.PortRight; 
            // When the connected cables do not span tracker 1 to AmountMppTracker, both end points
            // are extrapolated using the average tracker spacing. For example, four trackers at 0,
            // 4, 8 and 12 give a spacing of 4. Cables on trackers 2 and 3 then shift the first
            // point by (1-2)*4 = -4 and the last by (4-3)*4 = +4, as if trackers 1 and 4 were
            // connected.
            if (! (firstDcCable.Key == 1 && lastDcCable.Key == AmountMppTracker))
            {
                double average = (RelativeVerticalMppTrackerPositions.Last() - RelativeVerticalMppTrackerPositions.First()) / (RelativeVerticalMppTrackerPositions.Count - 1);
                double firstCorrection = (1 - firstDcCable.Key) * average;
                double lastCorrection = (AmountMppTracker - lastDcCable.Key) * average;
                firstPoint.Y += firstCorrection;
                lastPoint.Y += lastCorrection;
            }
            // The midpoint of the two, possibly corrected, cable ports becomes the start of the
            // inverter element line.
            Vector correctVerticalSeparatorPosition = (firstPoint + lastPoint ) / 2;          
            
            MoveInverter(correctVerticalSeparatorPosition);
        }

        /// <summary>
        /// Gets the visual representation of this inverter 
        /// in form of a SVG group.
        /// All visual components are in this group.
        /// The SVG group is the visual root.
        /// </summary>
        /// <returns>this inverter as SVG group</returns>
        public SvgGroup GetSvgGroup()
        {
            // Children are added in drawing order, so the frame comes first and sits beneath
            // everything. Battery systems are added only when any exist, and DC cables follow in
            // ascending tracker order.
            SvgGroup svg = new SvgGroup()
            { ID = "IdPlan.Inverter" };
            SvgGroup svgInverter = svg;
            svgInverter.Children.Add(this.Frame.SvgElement);
            svgInverter.Children.Add(this.InverterElements.GetSvgGroup());
            svgInverter.Children.Add(this.PhaseInfoText.GetSvgGroup());
            svgInverter.Children.Add(this.CableInfoText.GetSvgGroup());
            svgInverter.Children.Add(this.SecurityDevices.GetSvgGroup());
            if(this.BatterySystems.ConnectedBatterySystems.Any())
            {
                svgInverter.Children.Add(this.BatterySystems.GetSvgGroup());
            }
            foreach (var svgDcCable in this.ConnectedDcCables.Values)
            {
                svgInverter.Children.Add(svgDcCable.GetSvgGroup());
            }
            return svgInverter;
        }

        /// <summary>
        /// Place the inverter step by step
        /// </summary>
        /// <param name="positionTopLeft"></param>
        public void PlaceElements(Vector positionTopLeft)
        {
            // This connection line is created only to measure the vertical distance from its top
            // to its left port; the start point is lowered by that distance.
            ISvgPlanElement svgDcCable = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.ConnectionLine);
            Vector techPositionTopLeft = positionTopLeft;
            techPositionTopLeft.X += _xTopLeftCornerFrame;
            techPositionTopLeft.Y += _yTopLeftCornerFrame;
            techPositionTopLeft.Y += Math.Abs(svgDcCable.Bounds.Top - svgDcCable.PortLeft.Y);

            //Save most left module position
            _positionMostLeftModule = techPositionTopLeft;

            foreach (var dcCable in ConnectedDcCables.Values)
            {
                
                //draw all module areas, PortLeft from the last module
                foreach (var _stringCable in dcCable.ConnectedStringCables.Values)
                {
                    // Each placement returns the next start point, so the module areas of all
                    // string cables, then each cable's batteries, are laid out one after another
                    // in tracker order.
                    techPositionTopLeft = _stringCable.ModuleAreas.PlaceModuleAreas(techPositionTopLeft);

                    //Save last module position
                    IModuleArea svgModuleArea = _stringCable.ModuleAreas.ConnectedModuleAreas.Last();
                    _positionMostLeftBatterySystem = svgModuleArea.PortLeft;
                }               

                if (dcCable.BatterySystems.ConnectedBatterySystems.Any())
                {
                    // draw all batteries, PortLeft from the last battery
                    techPositionTopLeft = dcCable.BatterySystems.PlaceBatterySystems(techPositionTopLeft);

                    //Save most left battery position
                    IBatterySystem svgBatteryLastPosition = dcCable.BatterySystems.ConnectedBatterySystems.Last();
                    _positionMostLeftBatterySystem = svgBatteryLastPosition.PortLeft;
                }
                    
            }
            // Inverter-level batteries are placed after all DC cable parts; the position they
            // return is not used further.
            if (BatterySystems.ConnectedBatterySystems.Any())
            {
                BatterySystems.PlaceBatterySystems(techPositionTopLeft);

                //Save most left battery position
                IBatterySystem svgBatteryLastPosition = BatterySystems.ConnectedBatterySystems.Last();
                _positionMostLeftBatterySystem = svgBatteryLastPosition.PortLeft;
            }
        }
        
        public void AddDcCable(int mppTrackerNumber, IDcCable dcCable)
        {          
            // Tracker numbers already in use or above AmountMppTracker are ignored without error,
            // so the first cable added for a tracker is the one kept.
            if (!ConnectedDcCables.ContainsKey(mppTrackerNumber) && mppTrackerNumber <= AmountMppTracker)
            {
                ConnectedDcCables.Add(mppTrackerNumber, dcCable);
            }
        }
        
        private ISvgPlanElement CreateNewInverter(bool leftIsDc, bool rightIsDc, int amountAcPhases)
        {
            ISvgPlanElement inverterElement = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.Inverter);
            // A DC side is labelled "G+" on the left or "PV+" on the right, and an AC side shows
            // the phase count; for example, 3 phases give "3~".
            string textLeft = leftIsDc ? "G+" : amountAcPhases.ToString() + "~";
            string textRight = rightIsDc ? "PV+" : amountAcPhases.ToString() + "~";
            
            SvgManipulator.ChangeText(inverterElement, _svgElementIdsInverter.GetSubId(SvgElementIds.Inverter_SubId.TextLeft), textLeft, truncateText: false);
            SvgManipulator.ChangeText(inverterElement, _svgElementIdsInverter.GetSubId(SvgElementIds.Inverter_SubId.TextRight), textRight, truncateText: false);
            SvgManipulator.ChangeText(inverterElement, _svgElementIdsInverter.GetSubId(SvgElementIds.Inverter_SubId.TextLegend), "", truncateText: false);

            // Offsets are measured from the symbol's top; MppTrackerPositions turns them into
            // absolute points, and OrderElements uses them for the tracker spacing.
            RelativeVerticalMppTrackerPositions = SvgManipulator.GetRelativeMpptrackerPositions(inverterElement, AmountMppTracker);
            SvgManipulator.AddMppTrackerNumbersToInverter(inverterElement, RelativeVerticalMppTrackerPositions, _mppTrackerLeft);
            return inverterElement;
        }

        private void MoveInverter(Vector newPositionRight)
        {
            // The parts are chained left to right, each starting at the right port of the one
            // before, so moving the element line drags the info texts and security devices along.
            InverterElements.ElementLine.PortLeft = newPositionRight;
            PhaseInfoText.InfoTextLine.PortLeft = InverterElements.ElementLine.PortRight;
            CableInfoText.InfoTextLine.PortLeft = PhaseInfoText.InfoTextLine.PortRight;
            SecurityDevices.ElementLine.PortLeft = CableInfoText.InfoTextLine.PortRight;
            // Frame is replaced by a newly drawn element once the chain is in place, built from
            // this inverter and the frame margins.
            Frame = LineDrawing.DrawFrameInverter(this, _yTopLeftCornerFrame, _yVerticalLineDistance, _xTopLeftCornerFrame, _xPositionVerticalLineDistance);
            // The frame's left port is set midway between the saved module and battery ports, then
            // shifted left by the frame margin. For example, ports at (20,10) and (20,50) give
            // (20,30), minus that margin in x.
            Vector middle = (_positionMostLeftModule + _positionMostLeftBatterySystem) / 2;
            middle.X -= _xTopLeftCornerFrame;
            Frame.PortLeft = middle;

            // Battery systems are ordered from the bottom centre of the inverter symbol.
            Vector topMiddle = new Vector
            {
                X = (SvgInverter.PortLeft.X + SvgInverter.PortRight.X) / 2,
                Y = SvgInverter.Bounds.Bottom
            };
            BatterySystems.OrderElements(topMiddle);

            // The end of the battery connection path gets a semicircle marker.
            Svg.SvgPath svgPath = BatterySystems.LineToCable.SvgElement.Children.FindSvgElementOf<SvgPath>();
            svgPath.MarkerEnd = PlanSvgMarker.GetMarkerUri(LineMarker.SemiCircleIn);
        }
    }
}
