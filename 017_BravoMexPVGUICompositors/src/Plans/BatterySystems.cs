/*
 * Groups several battery systems and electric vehicles and joins their right ports into one point
 * through a parallel connector. It can also draw an extra line from that point to a cable end. A
 * caller fills ConnectedBatterySystems and positions the members with PlaceBatterySystems.
 * OrderElements then feeds the members' right ports into the connector and routes the line.
 * GetSvgGroup gathers the members, the connector and the optional line. The colour setters pass
 * colours to the members by type, but only to those in the list when the setter runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows;
using Svg;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// The connector and LineToCable make up the shared wiring; the member list decides what gets
    /// wired and coloured.
    /// </summary>
    internal class BatterySystems : IBatterySystems, ISvgPositionList, ISvgPositionPortRight, ISvgPositionPortLefts, ISvgGetGroup
    {
        #region Fields

        private readonly SvgElementIds _svgElementIds;
        private Color _lineColor;
        private Color _batterySystemsElementColor;
        private Color _batterySystemsFrameColor;
        private Color _eCarElementColor;
        private Color _eCarFrameColor;
        /// <summary>
        /// Exposed as the same list through ConnectedBatterySystems, so any items a caller adds or
        /// removes there change this object's behaviour directly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<IBatterySystem> _connectedBatterySystems = new List<IBatterySystem>();

        #endregion


        #region Constructor

        public BatterySystems()
        {
            _svgElementIds = new SvgElementIds();
            // The connector and a first connection line are created up front, and drawing the line
            // to the cable is on by default.
            BatterySystemManyToOneLines = SvgCollectionFactory.Instance.CreateParallelConnector();
            LineToCable = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.ConnectionLine);
            DrawLineToCable = true;
        }

        #endregion


        #region IBatterySystems Members

        public List<Vector> PortLefts
        {
            get => BatterySystemManyToOneLines.PortLefts;
            set
            {
                // The connector gets the new inputs first, and only then is its right port read,
                // so that the cable line's left end starts at the merged point.
                BatterySystemManyToOneLines.PortLefts = value;
                LineToCable.PortLeft = BatterySystemManyToOneLines.PortRight;
            }
        }

        #endregion


        #region ISvgPositionPortRight Members

        /// <summary>
        /// With the cable line drawn, the group's outlet is the far end of that line; without it,
        /// the outlet is the connector's merge point.
        /// </summary>
        public Vector PortRight => DrawLineToCable ? LineToCable.PortRight : BatterySystemManyToOneLines.PortRight;

        #endregion


        #region ISvgElementColor Members

        /// <summary>
        /// Gets or sets the line color.
        /// </summary>
        public Color LineColor
        {
            get => _lineColor;
            set
            {
                _lineColor = value;
                // The connector is recoloured, and then each member's right line stroke gets the
                // same colour.
                BatterySystemManyToOneLines.LineColor = value;
                foreach (var batterySystem in ConnectedBatterySystems)
                {
                    string subId;
                    switch (batterySystem.BatterySystemsType)
                    {
                        case BatterySystemsType.BatterySystemAc:
                        case BatterySystemsType.BatterySystemDc:
                            subId = _svgElementIds.GetSubId(SvgElementIds.BatterySystem_SubId.LineRight);
                            break;
                        case BatterySystemsType.ElectricalVehicleAc:
                        case BatterySystemsType.ElectricalVehicleDc:
                            subId = _svgElementIds.GetSubId(SvgElementIds.BatterySystem_SubId.LineRight);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    // Each set replaces the stroke with a new colour server.
                    batterySystem.SvgBatterySystem.FindElementInSvgGroup<SvgElement>(subId).Stroke = new SvgColourServer(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the battery systems element color.
        /// </summary>
        public Color BatterySystemsElementColor
        {
            get => _batterySystemsElementColor;
            set
            {
                _batterySystemsElementColor = value;
                // Only storage systems take this colour; vehicles in the same list keep theirs.
                foreach (var batterySystem in ConnectedBatterySystems)
                {
                    if (batterySystem.BatterySystemsType == BatterySystemsType.BatterySystemAc ||
                        batterySystem.BatterySystemsType == BatterySystemsType.BatterySystemDc)
                        batterySystem.ElementColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the battery systems frame color.
        /// </summary>
        public Color BatterySystemsFrameColor
        {
            get => _batterySystemsFrameColor;
            set
            {
                _batterySystemsFrameColor = value;
                foreach (var batterySystem in ConnectedBatterySystems)
                {
                    if (batterySystem.BatterySystemsType == BatterySystemsType.BatterySystemAc ||
                        batterySystem.BatterySystemsType == BatterySystemsType.BatterySystemDc)
                        batterySystem.FrameColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the eCar element color.
        /// </summary>
        public Color ECarElementColor
        {
            get => _eCarElementColor;
            set
            {
                _eCarElementColor = value;
                // Only vehicles take this colour; storage systems are skipped.
                foreach (var batterySystem in ConnectedBatterySystems)
                {
                    if (batterySystem.BatterySystemsType == BatterySystemsType.ElectricalVehicleAc ||
                        batterySystem.BatterySystemsType == BatterySystemsType.ElectricalVehicleDc)
                        batterySystem.ElementColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the eCar frame color.
        /// </summary>
        public Color ECarFrameColor
        {
            get => _eCarFrameColor;
            set
            {
                _eCarFrameColor = value;
                foreach (var batterySystem in ConnectedBatterySystems)
                {
                    if (batterySystem.BatterySystemsType == BatterySystemsType.ElectricalVehicleAc ||
                        batterySystem.BatterySystemsType == BatterySystemsType.ElectricalVehicleDc)
                        batterySystem.FrameColor = value;
                }
            }
        }

        #endregion


        #region IBatterySystems Members

        /// <summary>
        /// Gets the connected <see cref="BatterySystem"/>s.
        /// </summary>
        public List<IBatterySystem> ConnectedBatterySystems => _connectedBatterySystems;

        /// <summary>
        /// Gets or sets the <see cref="IManyToOneConnector"/>.
        /// </summary>
        public IManyToOneConnector BatterySystemManyToOneLines { get; protected set; }

        /// <summary>
        /// Gets or sets the line to cable <see cref="ISvgPlanElement"/>
        /// </summary>
        public ISvgPlanElement LineToCable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [draw line to cable].
        /// </summary>
        public bool DrawLineToCable { get; set; }

        #endregion


        #region ISvgPositionList Members

        /// <summary>
        /// Expects the members to be placed already, since it reads their current right ports.
        /// </summary>
        public virtual void OrderElements(Vector endPosition)
        {
            // With no members, the ports and the line stay untouched.
            if (!ConnectedBatterySystems.Any())
                return;

            // Each member's right port becomes one connector input, in list order; going through
            // PortLefts also re-anchors the current LineToCable.
            PortLefts = ConnectedBatterySystems.Select(batterySystem => batterySystem.PortRight).ToList();

            if (!DrawLineToCable)
                return;

            // Routes the line right, then vertically: for a merge point (100, 40) and an end (300,
            // 10), the path is (100, 40), (300, 40), (300, 10).
            var pathElements = new List<Vector>
            {
                BatterySystemManyToOneLines.PortRight,
                new Vector(endPosition.X, BatterySystemManyToOneLines.PortRight.Y)
            };

            pathElements.Add(endPosition);
            // Replaces LineToCable with a new line in the current LineColor, so a later LineColor
            // change doesn't restroke this line.
            LineToCable = SvgPlanElementFactory.Instance.CreateConnectionLine(LineColor);
            // The path starts with a circle marker at the merge point and has no marker at the
            // end.
            SvgManipulator.ChangePathElementsInSvgPath(LineToCable.SvgElement, pathElements, LineMarker.Circle, LineMarker.None);
        }

        #endregion


        #region ISvgGetGroup Members

        public SvgGroup GetSvgGroup()
        {
            var svg_group = new SvgGroup { ID = nameof(BatterySystems) };
            // An empty collection still gives a group with the ID "BatterySystems", but with no
            // children.
            if (!ConnectedBatterySystems.Any())
                return svg_group;

            // The child order is fixed: each member's group, then the connector, then the optional
            // cable line, all drawn in that order.
            foreach (var batterySystem in ConnectedBatterySystems)
                svg_group.Children.Add(batterySystem.GetSvgGroup());

            svg_group.Children.Add(BatterySystemManyToOneLines.GetSvgGroup());
            if (DrawLineToCable)
                svg_group.Children.Add(LineToCable.SvgElement);

            return svg_group;
        }

        #endregion


        #region Utilities

        /// <summary>
        /// Chains the placements: each member is placed at the position the previous placement
        /// returned. The returned position follows the last member, and with no members the start
        /// comes back unchanged.
        /// </summary>
        public Vector PlaceBatterySystems(Vector start)
        {
            foreach (var batterySystem in ConnectedBatterySystems)
                start = SvgManipulator.PlaceSvgPlanElement(batterySystem.SvgBatterySystem, start);

            return start;
        }

        #endregion
    }
}
