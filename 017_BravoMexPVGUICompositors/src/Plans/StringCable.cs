/*
 * Composes a string cable from a row of module areas, an info text line above the cable and a
 * separated line of security devices. SetPortLeft puts the info text line at the given point and
 * starts the security devices where that line ends. OrderElements uses the right port of the last
 * module area as that point, and SetLineColor forwards one colour to all three parts.
 */
using System.Linq;
using System.Windows;
using Svg;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    internal class StringCable : IStringCable
    {
        public Vector PortLeft
        {
            get { return CableInfoText.InfoTextLine.PortLeft; }
            set { SetPortLeft(value); }
        }
        public Vector PortRight { get { return SecurityDevices.ElementLine.PortRight; } }

        public System.Drawing.Color LineColor
        {
            get { return colorLine; }
            set { SetLineColor(value); }
        }
        System.Drawing.Color colorLine;
        public IModuleAreas ModuleAreas { get; }
        public ISvgInfoText CableInfoText { get; }
        public ISvgElementLine SecurityDevices { get; }
        public void OrderElements()
        {
            // Needs at least one module area, because Last() throws InvalidOperationException on
            // an empty list; the module areas themselves are not moved here.
            Vector start = ModuleAreas.ConnectedModuleAreas.Last().PortRight;
            SetPortLeft(start);
        }

        public void AddModuleArea(IModuleArea moduleArea)
        {
            ModuleAreas.ConnectedModuleAreas.Add(moduleArea);
        }

        public SvgGroup GetSvgGroup()
        {
            SvgGroup svgGroup = new SvgGroup();
            svgGroup.Children.Add(SecurityDevices.GetSvgGroup());
            svgGroup.Children.Add(CableInfoText.InfoTextLine.SvgElement);

            // Module areas are appended last to first, after the devices and the text line;
            // because later SVG children paint on top, the first module area is drawn topmost.
            for (int i = (ModuleAreas.ConnectedModuleAreas.Count - 1); i >= 0; i--)
                svgGroup.Children.Add(ModuleAreas.ConnectedModuleAreas[i].GetSvgGroup());

            svgGroup.ID = "StringCable";
            return svgGroup;
        }

        private void SetPortLeft(Vector value)
        {
            CableInfoText.InfoTextLine.PortLeft = value;
            SecurityDevices.ElementLine.PortLeft = CableInfoText.InfoTextLine.PortRight;
        }

        private void SetLineColor(System.Drawing.Color value)
        {
            colorLine = value;
            CableInfoText.LineColor = value;
            SecurityDevices.LineColor = value;
            ModuleAreas.LineColor = value;
        }

        public StringCable()
        {
            ModuleAreas = PlanElementFactory.Instance.CreateModuleAreas();

            CableInfoText = SvgInfoTextFactory.Instance.CreateTextAbove();

            SecurityDevices = SvgElementLineFactory.Instance.CreateLineSeparated();
        }
    }
}
