/*
 * An element line variant that carries an inverter element: the inverter is appended to every list
 * assigned to LineElements. Like the plain element line, it outputs only the ElementLine group
 * under the id "SecurityDevices", and LineColor is only stored.
 */
using System.Collections.Generic;
using Svg;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    internal class SvgElementLineInverter : ISvgElementLine
    {
        public System.Drawing.Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }
        System.Drawing.Color lineColor;
        public ISvgPlanGroup ElementLine
        {
            get { return _ElementLine; }
            set { _ElementLine = value; }
        }
        private ISvgPlanGroup _ElementLine;
        private ISvgPlanElement inverter;

        public List<ISvgPlanElement> LineElements
        {
            get { return _LineElements; }
            // The inverter is added to the assigned list itself, so the caller's list changes too,
            // and assigning the same list twice adds the inverter twice.
            set { _LineElements = value; _LineElements.Add(inverter); }
        }
        private List<ISvgPlanElement> _LineElements;
        public bool ElementsAreSeparatedByLines { get; }

        internal SvgElementLineInverter(bool elementsAreSeparatedByLines, ISvgPlanElement inverter)
        {
            // This must run before LineElements is set, or the setter would append a null
            // inverter; the new list therefore starts with the inverter as its only item.
            this.inverter = inverter;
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
