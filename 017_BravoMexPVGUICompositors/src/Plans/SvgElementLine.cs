/*
 * Holds a line of plan elements, a line colour and a flag for whether the elements are separated
 * by lines. Output comes only from the ElementLine plan group, wrapped in a group with the id
 * "SecurityDevices"; LineElements and LineColor are stored but not used by GetSvgGroup.
 */
using System.Collections.Generic;
using Svg;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    internal class SvgElementLine : ISvgElementLine
    {
        public System.Drawing.Color LineColor
        {
            get { return lineColor; }
            // The colour is only stored; nothing in this class applies it to SVG elements.
            set { lineColor = value; }
        }
        System.Drawing.Color lineColor;
        public ISvgPlanGroup ElementLine
        {
            get { return _ElementLine; }
            set { _ElementLine = value; }
        }
        private ISvgPlanGroup _ElementLine;
        public List<ISvgPlanElement> LineElements
        {
            get { return _LineElements; }
            set { _LineElements = value; }
        }
        private List<ISvgPlanElement> _LineElements;
        public bool ElementsAreSeparatedByLines { get; }

        internal SvgElementLine(bool elementsAreSeparatedByLines)
        {
            // Defaults to black until a caller sets LineColor.
            LineColor = System.Drawing.Color.Black;
            LineElements = new List<ISvgPlanElement>();

            ElementsAreSeparatedByLines = elementsAreSeparatedByLines;
            ElementLine = SvgCollectionFactory.Instance.CreatePlanGroup();
        }

        public SvgGroup GetSvgGroup()
        {
            SvgGroup svgGroup = new SvgGroup();

            svgGroup.Children.Add(ElementLine.GetSvgGroup());

            svgGroup.ID = "SecurityDevices";
            return svgGroup;
        }
    }
}
