using System.Collections.Generic;
using System.Windows;
using Svg;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// SVG plan group.
    /// </summary>
    internal class SvgPlanGroup : ISvgPlanGroup
    {
        /// <summary>
        /// Port left.
        /// </summary>
        private Vector _portLeft;

        /// <summary>
        /// Gets or sets the color of the line.
        /// </summary>
        /// <value>The color of the line.</value>
        public System.Drawing.Color LineColor
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the SVG plan elements.
        /// </summary>
        /// <value>The SVG plan elements.</value>
        public List<ISvgPlanElement> SvgPlanElements
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the port left.
        /// </summary>
        /// <value>The port left.</value>
        public Vector PortLeft {
            get => _portLeft;
            set => SetPortLeft(value);
        }

        /// <summary>
        /// Gets the port right.
        /// </summary>
        /// <value>The port right.</value>
        public Vector PortRight { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SvgPlanGroup"/> class.
        /// </summary>
        public SvgPlanGroup()
        {
            this.SvgPlanElements = new List<ISvgPlanElement>();
            this._portLeft = new Vector(0,0);
            this.PortRight = new Vector(0, 0);
        }

        /// <summary>
        /// Places the elements one after another, starting at the given left port.
        /// </summary>
        /// <param name="portLeft">The port left.</param>
        private void SetPortLeft(Vector portLeft)
        {
            // Elements are chained: each element's left port is placed at the previous element's
            // right port.
            _portLeft = portLeft;
            foreach (var planElement in this.SvgPlanElements)
            {
                planElement.PortLeft = portLeft;
                portLeft = planElement.PortRight;
            }
            // An empty group leaves PortRight equal to the left port.
            PortRight = portLeft;
        }

        /// <summary>
        /// Gets the SVG group.
        /// </summary>
        /// <returns></returns>
        public SvgGroup GetSvgGroup()
        {
            var returnSvgGroup = new SvgGroup() { ID = SharedRes.csPageElementsId };
            foreach (var planElement in this.SvgPlanElements)
            {
                // The returned group holds the elements' own SVG groups, not copies, so later
                // moves of the elements also move them inside it.
                returnSvgGroup.Children.Add(planElement.SvgElement);
            }
            return returnSvgGroup;
        }
    }
}
