/*
 * Builds the drawing for one battery system or electric vehicle in a plan. The constructor picks a
 * plan element template by type and writes the count and inverter side labels into it. It also
 * stores the identifying data. The port properties pass straight through to that element. The
 * colour setters recolour the element's sub-parts, chosen by the same type. GetSvgGroup wraps the
 * element so a parent can add it to its own drawing.
 */
using System;
using System.Drawing;
using System.Windows;
using Svg;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Holds one plan element, SvgBatterySystem, and edits its parts through sub-ids that depend on
    /// BatterySystemsType, which is fixed at construction.
    /// </summary>
    internal class BatterySystem : IBatterySystem, ISvgPosition, ISvgPositionPortRight, ISvgPositionPortLeft, ISvgGetGroup
    {
        #region Fields

        /// <summary>
        /// Turns sub-id enum values into the string ids that are looked up inside the element's
        /// group.
        /// </summary>
        private readonly SvgElementIds _svgElementIds;
        /// <summary>
        /// The colour fields only record the last value set; the visible change happens in the
        /// setters, which write the fill straight into the SVG element.
        /// </summary>
        private Color _elementColor;
        private Color _frameColor;

        #endregion


        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BatterySystem"/> class.
        /// </summary> 
        /// <param name="batterySystemType">Type of the battery system.</param> 
        /// <param name="amountSystems">The amount systems.</param>
        /// <param name="batterySystemGuid">The connected battery system Guid. If new guid <see cref="Guid.Empty"/>.</param> 
        /// <param name="batterSystemVersion">The version of the battery system.</param>
        public BatterySystem(BatterySystemsType batterySystemType, int amountSystems, Guid batterySystemGuid, int batterSystemVersion)
        {
            // This must exist before the switch below, because the text helpers resolve sub-ids
            // through it.
            _svgElementIds = new SvgElementIds();
            BatterySystemsType = batterySystemType;
            BatterySystemGuid = batterySystemGuid;
            BatterySystemVersion = batterSystemVersion;

            // A single system gets no count label; for example, 1 gives an empty string and 3
            // gives "3x".
            var amount = amountSystems == 1 ? string.Empty : $"{amountSystems}x";

            // Each branch first assigns SvgBatterySystem and then calls a text helper, because the
            // helpers write into that element; swapping the two steps would edit an element that
            // isn't there yet.
            switch (batterySystemType)
            {
                case BatterySystemsType.BatterySystemDc:
                    SvgBatterySystem = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.BatterySystem);
                    // For the DC variant the left inverter label reads DC and the right reads AC;
                    // the AC variant below swaps them.
                    TextForFeedInStorageType(amount, "DC", "AC");
                    break;
                case BatterySystemsType.BatterySystemAc:
                    SvgBatterySystem = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.BatterySystem);
                    TextForFeedInStorageType(amount, "AC", "DC");
                    break;
                case BatterySystemsType.ElectricalVehicleDc:
                    SvgBatterySystem = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.ElectricalVehicle);
                    TextForElectricalVehicle(amount, "DC", "AC");
                    break;
                case BatterySystemsType.ElectricalVehicleAc:
                    SvgBatterySystem = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.ElectricalVehicle);
                    TextForElectricalVehicle(amount, "AC", "DC");
                    break;
                default:
                    // Any other type stops construction, so every instance that exists has one of
                    // the four handled types.
                    throw new ArgumentOutOfRangeException(nameof(batterySystemType), batterySystemType, null);
            }
        }

        #endregion


        #region ISvgPosition Members

        public int BatterySystemVersion { get; }

        /// <summary>
        /// Gets the <see cref="BatterySystemsType"/> this <see cref="BatterySystem"/> is.
        /// </summary>
        public BatterySystemsType BatterySystemsType { get; }

        /// <summary>
        /// Created once in the constructor; every port, colour and text change acts on this
        /// element.
        /// </summary>
        public ISvgPlanElement SvgBatterySystem { get; }

        public Guid BatterySystemGuid { get; }

        #endregion


        #region ISvgPositionPortRight Members

        /// <summary>
        /// Read-only here; the value comes from the plan element's current right port.
        /// </summary>
        public Vector PortRight => SvgBatterySystem.PortRight;

        #endregion


        #region ISvgPositionPortLeft Members

        /// <summary>
        /// Gets or sets the port left for the <see cref="BatterySystem"/>.
        /// </summary>
        public Vector PortLeft
        {
            get => SvgBatterySystem.PortLeft;
            // Setting this moves the left port of the underlying plan element itself and stores no
            // copy.
            set => SvgBatterySystem.PortLeft = value;
        }

        #endregion


        #region ISvgElementColor Members

        /// <summary>
        /// Gets or sets the ElementColor for the <see cref="BatterySystem"/>.
        /// </summary>
        public Color ElementColor
        {
            get => _elementColor;
            set
            {
                // The value is stored first and then written as a fill to the parts that match the
                // type given at construction.
                _elementColor = value;
                switch (BatterySystemsType)
                {
                    case BatterySystemsType.BatterySystemAc:
                    case BatterySystemsType.BatterySystemDc:
                        // Each set replaces the fill with a new colour server for this value.
                        SvgBatterySystem.FindElementInSvgGroup<SvgElement>(_svgElementIds.GetSubId(SvgElementIds.BatterySystem_SubId.Battery)).Fill = new SvgColourServer(value);
                        SvgBatterySystem.FindElementInSvgGroup<SvgElement>(_svgElementIds.GetSubId(SvgElementIds.BatterySystem_SubId.Inverter)).Fill = new SvgColourServer(value);
                        break;
                    case BatterySystemsType.ElectricalVehicleAc:
                    case BatterySystemsType.ElectricalVehicleDc:
                        SvgBatterySystem.FindElementInSvgGroup<SvgElement>(_svgElementIds.GetSubId(SvgElementIds.ElectricalVehicle_SubId.Battery)).Fill = new SvgColourServer(value);
                        SvgBatterySystem.FindElementInSvgGroup<SvgElement>(_svgElementIds.GetSubId(SvgElementIds.ElectricalVehicle_SubId.Inverter)).Fill = new SvgColourServer(value);
                        // The vehicle variant also fills a third part, so it recolours three parts
                        // where a storage system recolours two.
                        SvgBatterySystem.FindElementInSvgGroup<SvgElement>(_svgElementIds.GetSubId(SvgElementIds.ElectricalVehicle_SubId.Generator)).Fill = new SvgColourServer(value);
                        break;
                    default:
                        // Not reached for a built instance, since the constructor throws on every
                        // other type.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Gets or sets the FrameColor for the <see cref="BatterySystem"/>.
        /// </summary>
        public Color FrameColor
        {
            get => _frameColor;
            set
            {
                // Only one part, the frame, takes this colour, for either kind.
                _frameColor = value;
                switch (BatterySystemsType)
                {
                    case BatterySystemsType.BatterySystemAc:
                    case BatterySystemsType.BatterySystemDc:
                        SvgBatterySystem.FindElementInSvgGroup<SvgElement>(_svgElementIds.GetSubId(SvgElementIds.BatterySystem_SubId.Frame)).Fill = new SvgColourServer(value);
                        break;
                    case BatterySystemsType.ElectricalVehicleAc:
                    case BatterySystemsType.ElectricalVehicleDc:
                        SvgBatterySystem.FindElementInSvgGroup<SvgElement>(_svgElementIds.GetSubId(SvgElementIds.ElectricalVehicle_SubId.Frame)).Fill = new SvgColourServer(value);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        #endregion


        #region Utilities

        /// <summary>
        /// Clears the top text, writes the count label at the bottom and sets both inverter labels,
        /// all through the storage-system sub-ids.
        /// </summary>
        private void TextForFeedInStorageType(string amount, string inverterTextLeft, string inverterTextRight)
        {
            SvgManipulator.ChangeText(SvgBatterySystem, _svgElementIds.GetSubId(SvgElementIds.BatterySystem_SubId.TextTop), string.Empty, false);
            SvgManipulator.ChangeText(SvgBatterySystem, _svgElementIds.GetSubId(SvgElementIds.BatterySystem_SubId.TextBottom), amount, false);
            SvgManipulator.ChangeText(SvgBatterySystem, _svgElementIds.GetSubId(SvgElementIds.BatterySystem_SubId.InverterTextLeft), inverterTextLeft, false);
            SvgManipulator.ChangeText(SvgBatterySystem, _svgElementIds.GetSubId(SvgElementIds.BatterySystem_SubId.InverterTextRight), inverterTextRight, false);
        }

        /// <summary>
        /// Does the same as the storage text helper, but uses the vehicle sub-ids, because the
        /// vehicle template names its text parts differently.
        /// </summary>
        private void TextForElectricalVehicle(string amount, string inverterTextLeft, string inverterTextRight)
        {
            SvgManipulator.ChangeText(SvgBatterySystem, _svgElementIds.GetSubId(SvgElementIds.ElectricalVehicle_SubId.TextTop), string.Empty, false);
            SvgManipulator.ChangeText(SvgBatterySystem, _svgElementIds.GetSubId(SvgElementIds.ElectricalVehicle_SubId.TextBottom), amount, false);
            SvgManipulator.ChangeText(SvgBatterySystem, _svgElementIds.GetSubId(SvgElementIds.ElectricalVehicle_SubId.InverterTextLeft), inverterTextLeft, false);
            SvgManipulator.ChangeText(SvgBatterySystem, _svgElementIds.GetSubId(SvgElementIds.ElectricalVehicle_SubId.InverterTextRight), inverterTextRight, false);
        }

        #endregion


        #region ISvgGetGroup Members

        /// <summary>
        /// Builds a new group on each call, with the fixed ID "BatterySystem", that holds the
        /// current plan element.
        /// </summary>
        public SvgGroup GetSvgGroup()
        {
            SvgGroup svg_group = new SvgGroup { ID = "BatterySystem" };
            svg_group.Children.Add(SvgBatterySystem.SvgElement);
            return svg_group;
        }

        #endregion
    }
}
