/*
 * Builds the circuit diagram of a PV plan as SVG: inverters on the left feed a parallel connector,
 * which feeds one AC cable on the right, with an optional dynamic power clipping mark, drawing
 * frame and legend. OrderElements lays out each inverter and then hands their right ports to the
 * connector, and _SetPortLefts passes the connector's right port on to the AC cable. AcCable,
 * DrawingFrame and PlanLegend start unset and must be assigned before layout, rendering or area
 * queries read them. The drawing area is fixed at construction from the page size, while the
 * wiring area is recomputed on every read.
 */
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.PV.GUI.Compositors.Plans.Enums;
using BravoMex.PV.GUI.Compositors.Plans.Models.PlanElements;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    internal class CircuitDiagram : ICircuitDiagram
    {
        private Color _lineColor;
        private List<IInverter> _inverters;
        private readonly IManyToOneConnector _parallelConnector;
        private IAcCable _acCable;
        private IDrawingFrame _drawingFrame;
        private IPlanLegend _planLegend;
        private bool _hasDrawingFrame;

        private readonly SizeF _pageSize;
        private readonly RectangleF _drawingArea;

        private readonly DynamicPowerClipping _dynamicPowerClipping = new DynamicPowerClipping();


        #region public properties
        /// <summary>
        /// Only the inverter list and the connector are created here. _pageSize is set before
        /// GetDrawingArea runs because that method reads it through PageSize.
        /// </summary>
        public CircuitDiagram(SizeF pageSize)
        {
            Inverters = new List<IInverter>();
            _parallelConnector = SvgCollectionFactory.Instance.CreateParallelConnector();
            _parallelConnector.HorizontalLinePosition = Position.Middle;
            _hasDrawingFrame = false;

            _pageSize = pageSize;
            _drawingArea = GetDrawingArea();
        }

        public SizeF PageSize => _pageSize;
        public RectangleF DrawingArea => _drawingArea;
        /// <summary>
        /// Recomputed on each access from the current inverter and AC cable bounds, so it reflects
        /// the latest layout.
        /// </summary>
        public RectangleF WiringArea => _GetWiringArea();

        public List<Vector> PortLefts { get => Inverters.Select(port => port.PortLeft).ToList(); set => _SetPortLefts(value); } // from the inverters
        public Vector PortRight => AcCable.PortRight; // from AcCable

        /// <summary>
        /// The connector takes the same color at once, so its lines match the rest of the diagram.
        /// </summary>
        public Color LineColor { get => _lineColor; set { _lineColor = value; Connector.LineColor = value; } }

        public List<IInverter> Inverters { get => _inverters; set => _inverters = value; }
        public IManyToOneConnector Connector { get => _parallelConnector; }
        public IAcCable AcCable { get => _acCable; set => _acCable = value; }
        public IDrawingFrame DrawingFrame { get => this._drawingFrame; set => this._drawingFrame = value; }
        public IPlanLegend PlanLegend { get => this._planLegend; set => this._planLegend = value; }
        public bool HasDrawingFrame { get => this._hasDrawingFrame; set => _hasDrawingFrame = value; }
        /// <summary>
        /// A legend counts as present only when its position is not None, and PlanLegend must be
        /// assigned before this is read.
        /// </summary>
        public bool HasLegend => PlanLegend.PlanLegendPosition != PlanLegendPosition.None;


        #endregion public properties


        #region public methods


        /// <summary>
        /// Children are added as inverters, then connector, then AC cable, then clipping mark. In
        /// SVG, later children paint over earlier ones.
        /// </summary>
        public Svg.SvgGroup GetSvgGroupPlan()
        {
            var g = new Svg.SvgGroup { ID = BravoMex.PV.GUI.Compositors.Common.Constants.PlanSubGroup.CIRCUIT_DIAGRAM, Children = { } };

            var invertersGroup = new Svg.SvgGroup { ID = BravoMex.PV.GUI.Compositors.Common.Constants.PlanSubGroup.INVERTERS, Children = { } };
            foreach (var inverter in Inverters)
            {
                invertersGroup.Children.Add(inverter.GetSvgGroup());
            }
            g.Children.Add(invertersGroup);

            g.Children.Add(Connector.GetSvgGroup());
            g.Children.Add(AcCable.GetSvgGroup());
            if (_dynamicPowerClipping.DynamicPowerClippingIsSet)
            {
                g.Children.Add(_dynamicPowerClipping.GetSvgGroup());
            }

            return g;
        }

        /// <summary>
        /// With no frame wanted, an empty group with the frame's ID is returned, so the output
        /// still holds a frame group with nothing in it.
        /// </summary>
        public Svg.SvgGroup GetSvgGroupDrawingFrame()
        {
            var g = DrawingFrame.GetSvgGroup();

            if (!HasDrawingFrame)
            {
                g = new Svg.SvgGroup { ID = g.ID };
            }
            return g;
        }

        /// <summary>
        /// Works like GetSvgGroupDrawingFrame. When there is no legend, an empty group with the
        /// legend's ID is returned.
        /// </summary>
        public Svg.SvgGroup GetSvgGroupPlanLegend()
        {
            var g = PlanLegend.GetSvgGroup();

            if (!HasLegend)
            {
                g = new Svg.SvgGroup { ID = g.ID };
            }
            return g;
        }

        public void OrderElements()
        {
            foreach (var inverter in Inverters)
            {
                inverter.OrderElements();
            }

            // The connector's left inputs are the inverters' right outputs. They are read only
            // after each inverter has laid itself out, so the ports are final.
            var portLefts = Inverters.Select(port => port.PortRight).ToList();
            _SetPortLefts(portLefts);
        }

        /// <summary>
        /// The legend's area wins over the frame's area, and the frame's area wins over the bare
        /// page margin area.
        /// </summary>
        public RectangleF GetDrawingAreaIncludingAllSubPlans()
        {
            if (HasLegend)
            {
                return PlanLegend.GetDrawingAreaPlan();
            }
            else if (HasDrawingFrame)
            {
                return DrawingFrame.PossibleDrawingArea;
            }
            return GetDrawingArea();
        }


        public List<IModuleArea> GetAllModuleAreas()
        {
            // Flattens inverters, then their DC cables, then their string cables, then each
            // string's module areas. Items keep dictionary iteration order, and nothing is
            // deduplicated.
            return Inverters.SelectMany(inverter => inverter.ConnectedDcCables.Values.Select(dcCable => new { inverter, dcCable }))
                .SelectMany(a => a.dcCable.ConnectedStringCables.Values.Select(stringCable => new { a.inverter, a.dcCable, stringCable }))
                .SelectMany(a => a.stringCable.ModuleAreas.ConnectedModuleAreas.Select(moduleAreas => moduleAreas)).ToList();
        }
        /// <summary>
        /// The AC cable's battery systems come first, then for each inverter its own systems
        /// followed by those of its DC cables. A system reachable twice would appear twice.
        /// </summary>
        public List<IBatterySystem> GetAllBatterySystems()
        {
            List<IBatterySystem> allBattery = new List<IBatterySystem>();

            allBattery.AddRange(AcCable.BatterySystems.ConnectedBatterySystems);

            foreach (IInverter inverter in Inverters)
            {
                allBattery.AddRange(inverter.BatterySystems.ConnectedBatterySystems);

                foreach (IDcCable dcCable in inverter.ConnectedDcCables.Values)
                {
                    allBattery.AddRange(dcCable.BatterySystems.ConnectedBatterySystems);
                }
            }

            return allBattery;
        }


        /// <summary>
        /// Only stores the label and target element. The clipping mark is positioned later, when
        /// _SetPortLefts calls Set with the inverters.
        /// </summary>
        public void CreateDynamicPowerClipping(string interfaceName, ISvgPlanElement planElement)
        {
            _dynamicPowerClipping.Text = interfaceName;
            _dynamicPowerClipping.ElementToConnect = planElement;
        }

        #endregion public methods


        #region private methods

        /// <summary>
        /// Keeps a 2-unit margin on every side. For a 210 x 297 page, the area starts at (2, 2)
        /// with size 206 x 293.
        /// </summary>
        private RectangleF GetDrawingArea()
        {
            PointF pageLocation = new PointF(0, 0);
            pageLocation.X += 2;
            pageLocation.Y += 2;
            var pageSize = PageSize;
            pageSize.Height -= 2 * 2;
            pageSize.Width -= 2 * 2;

            return new RectangleF(pageLocation, pageSize);
        }


        private void _SetPortLefts(List<Vector> portLefts)
        {
            // The connector gets its new left ports before its PortRight is read, so the AC cable
            // starts where the updated connector ends.
            Connector.PortLefts = portLefts;
            Connector.LineColor = LineColor;
            AcCable.PortLeft = Connector.PortRight;

            _dynamicPowerClipping.Set(Inverters);
        }

        private RectangleF _GetWiringArea()
        {
            // The first and last inverters stand for the top and bottom of the stack. First()
            // throws InvalidOperationException when the list is empty.
            IInverter top = Inverters.First();
            IInverter bottom = Inverters.Last();

            List<float> listTop = new List<float> { top.Bounds.Top };
            List<float> listBottom = new List<float> { bottom.Bounds.Bottom };

            listTop.Add((float)AcCable.Bounds.Top);
            listBottom.Add((float)AcCable.Bounds.Bottom);

            // The area spans from the higher of the two tops to the lower of the two bottoms. For
            // example, an inverter top of 10 and an AC cable top of 40 give a top of 10.
            float wiringAreaTop = listTop.Min();
            float wiringAreaBottom = listBottom.Max();

            float wiringAreaLeft = top.Bounds.Left;
            // The right edge is the AC cable's output port. So an inverter left of 5 and a port X
            // of 305 give a width of 300.
            float wiringAreaRight = (float)PortRight.X; // from AcCable

            PointF wiringAreaLocation = new PointF(wiringAreaLeft, wiringAreaTop);

            float wiringAreaHeight = Math.Abs(wiringAreaTop - wiringAreaBottom);
            float wiringAreaWidth = Math.Abs(wiringAreaLeft - wiringAreaRight);

            SizeF wiringAreaSize = new SizeF(wiringAreaWidth, wiringAreaHeight);

            return new RectangleF(wiringAreaLocation, wiringAreaSize);
        }



        #endregion private methods

    }
}
