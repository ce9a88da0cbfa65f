using System.Linq;
using System.Windows;
using BravoMex.PV.GUI.Compositors.Plans.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Many to one connector
    /// </summary>
    /// <seealso cref="Connector" />
    internal class ManyToOneConnector : Connector, IManyToOneConnector
    {
        /// <summary>
        /// Port lefts.
        /// </summary>
        private System.Collections.Generic.List<Vector> _portLefts;

        /// <summary>
        /// Port right.
        /// </summary>
        private Vector _portRight;

        /// <summary>
        /// Initializes a new instance of the <see cref="ManyToOneConnector"/> class.
        /// </summary>
        public ManyToOneConnector() : base(ConnectionMode.ManyToOne)
        {
            this.PortLefts = new System.Collections.Generic.List<Vector>();
        }

        /// <summary>
        /// Gets or sets the port lefts.
        /// </summary>
        /// <value>The port lefts.</value>
        public System.Collections.Generic.List<Vector> PortLefts
        {
            get => _portLefts;
            set
            {
                _portLefts = value;

                // An empty list only creates blank connection lines, leaving the right port
                // unchanged.
                if (!value.Any())
                {
                    VerticalLine = SvgPlanElementFactory.Instance.CreateConnectionLine(LineColor);
                    HorizontalLine = SvgPlanElementFactory.Instance.CreateConnectionLine(LineColor);
                    return;
                }
                DrawParallelLines(value, base.LineMarkerForConnections, DrawOnlyConnectors);

                // In connectors-only mode no collecting lines are drawn, and the right port is the
                // end of the last parallel line.
                if (DrawOnlyConnectors)
                {
                    _portRight = ParallelLines.Last().PortRight;
                    return;
                }

                var firstElementPortRight = ParallelLines.First().PortRight;
                var lastElementPortRight = ParallelLines.Last().PortRight;
                // A vertical line spans from the first to the last parallel line end, then a
                // horizontal line leads out as the single output.
                DrawVerticalLine(firstElementPortRight, lastElementPortRight);
                var lastPortRights = ParallelLines.Select(x => x.PortRight).ToList();
                DrawHorizontalLine(lastPortRights);
                _portRight = HorizontalLine.PortRight;
            }
        }

        /// <summary>
        /// Gets the port right.
        /// </summary>
        /// <value>The port right.</value>
        public Vector PortRight
        {
            get => _portRight;
            private set => _portRight = value;
        }

    }
}
