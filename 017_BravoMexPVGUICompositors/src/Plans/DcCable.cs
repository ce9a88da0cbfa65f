/*
 * Models one DC cable. String cables, keyed by string number, merge through a many-to-one
 * connector into a fixed chain: string connector line, info text, security devices and lines to
 * the inverter. Battery systems are placed at the end of the info text. OrderElements first lays
 * out every string cable, then chains each element's left port to the previous element's right
 * port. Setting LineColor pushes the color to each chain element.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    internal class DcCable : IDcCable
    {
        private Color _lineColor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Guid _dcCableGuid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _dcCableIsSet;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SortedDictionary<int, IStringCable> _connectedStringCables;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IBatterySystems _batterySystems;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IManyToOneConnector _manyToOneConnector;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ISvgElementLine _stringConnector;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ISvgInfoText _cableInfoText;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ISvgElementLine _securityDevices;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ISvgPlanGroup _linesToInverter;
        public List<Vector> PortLefts { get => ManyToOneConnector.PortLefts; set => _SetPortLefts(value); }
        public Vector PortRight => LinesToInverter.PortRight;
        public Color LineColor { get => _lineColor; set => _SetLineColor(value); }

        public Guid DCCableGuid { get => _dcCableGuid; set => _dcCableGuid = value; }
        public bool DcCableIsSet { get => _dcCableIsSet; set => _dcCableIsSet = value; }

        public SortedDictionary<int, IStringCable> ConnectedStringCables { get => _connectedStringCables; }
        public IBatterySystems BatterySystems { get => _batterySystems; }

        public IManyToOneConnector ManyToOneConnector { get => _manyToOneConnector; }
        public ISvgElementLine StringConnector { get => _stringConnector; }

        public ISvgInfoText CableInfoText { get => _cableInfoText; }
        public ISvgElementLine SecurityDevices { get => _securityDevices; }
        public ISvgPlanGroup LinesToInverter { get => _linesToInverter; set => _linesToInverter = value; }

        public DcCable(Guid dcCableGuid)
        {
            _connectedStringCables = new SortedDictionary<int, IStringCable>();
            _batterySystems = PlanElementFactory.Instance.CreateBatterySystems();

            _manyToOneConnector = SvgCollectionFactory.Instance.CreateParallelConnector();

            _stringConnector = SvgElementLineFactory.Instance.CreateLineNotSeparated();
            _cableInfoText = SvgInfoTextFactory.Instance.CreateTextAbove();

            _securityDevices = SvgElementLineFactory.Instance.CreateLineSeparated();
            _linesToInverter = SvgCollectionFactory.Instance.CreatePlanGroup();
            DCCableGuid = dcCableGuid;

        }

        private void _SetLineColor(Color color)
        {
            _lineColor = color;
            this.CableInfoText.LineColor = color;
            this.SecurityDevices.LineColor = color;
            this.LinesToInverter.LineColor = color;
            this.BatterySystems.LineColor = color;
            this.StringConnector.LineColor = color;

            // The connector takes the color of the lowest-numbered string cable, not the given
            // color. With no string cables, First() throws InvalidOperationException.
            ManyToOneConnector.LineColor = ConnectedStringCables.First().Value.LineColor;
        }

        /// <summary>
        /// A repeated string number does not replace the stored cable. For example, AddString(3, a)
        /// then AddString(3, b) leaves cable a holding the module areas of both a and b.
        /// </summary>
        public void AddString(int stringNumber, IStringCable stringCable)
        {
            if (ConnectedStringCables.ContainsKey(stringNumber))
            {
                var modules = stringCable.ModuleAreas;
                ConnectedStringCables[stringNumber].ModuleAreas.ConnectedModuleAreas.AddRange(modules.ConnectedModuleAreas);
            }
            else
            {
                this.ConnectedStringCables.Add(stringNumber, stringCable);
            }
        }

        public void OrderElements()
        {
            foreach (var stringCable in ConnectedStringCables.Values)
            {
                stringCable.OrderElements();
            }
            // Each string cable's right port becomes one left input of the connector, in
            // string-number order.
            var portLefts = ConnectedStringCables.Values.Select(port => port.PortRight).ToList();
            _SetPortLefts(portLefts);
        }

        /// <summary>
        /// The order of these assignments matters, because each element reads the right port of the
        /// one just positioned. Reordering them would leave a part starting at a stale port.
        /// </summary>
        private void _SetPortLefts(List<Vector> portLefts)
        {
            ManyToOneConnector.PortLefts = portLefts;
            this.StringConnector.ElementLine.PortLeft = ManyToOneConnector.PortRight;
            this.CableInfoText.InfoTextLine.PortLeft = this.StringConnector.ElementLine.PortRight;
            this.SecurityDevices.ElementLine.PortLeft = this.CableInfoText.InfoTextLine.PortRight;
            LinesToInverter.PortLeft = this.SecurityDevices.ElementLine.PortRight;
            // Battery systems hang off the info text's right end, which is the same point where
            // the security devices begin.
            this.BatterySystems.OrderElements(this.CableInfoText.InfoTextLine.PortRight);
        }

        public Svg.SvgGroup GetSvgGroup()
        {
            var g = new Svg.SvgGroup { ID = BravoMex.PV.GUI.Compositors.Common.Constants.PlanSubGroup.DC_CABLE, Children = { } };

            g.Children.Add(ManyToOneConnector.GetSvgGroup());

            g.Children.Add(this.StringConnector.GetSvgGroup());
            g.Children.Add(this.CableInfoText.GetSvgGroup());

            g.Children.Add(this.SecurityDevices.GetSvgGroup());
            g.Children.Add(this.BatterySystems.GetSvgGroup());

            g.Children.Add(LinesToInverter.GetSvgGroup());

            // String cables are added last, so in SVG paint order they are drawn over the
            // connector and chain.
            foreach (var stringCable in ConnectedStringCables.Values)
            {
                g.Children.Add(stringCable.GetSvgGroup());
            }

            return g;
        }
    }
}
