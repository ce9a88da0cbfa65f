/*
 * Holds an ordered list of module areas that form one row. Setting PortLeft places the areas left
 * to right, each one starting where the previous placement ended, and then draws the connecting
 * lines for the row in the stored line colour. GetSvgGroup nests each area's group in list order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Svg;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    internal class ModuleAreas : IModuleAreas
    {
        System.Drawing.Color colorLine;
        public System.Drawing.Color LineColor
        {
            get { return colorLine; }
            set
            {
                colorLine = value;
                // Only areas already in the list get the colour; areas added afterwards are not
                // recoloured by this setter.
                foreach (IModuleArea moduleItem in ConnectedModuleAreas)
                    moduleItem.ColorModuleAreaLine = value;
            }
        }
        public List<IModuleArea> ConnectedModuleAreas { get; }

        public Vector PortLeft
        {
            // An empty list yields a zero vector for both ports instead of throwing.
            get { return !ConnectedModuleAreas.Any() ? new Vector() : ConnectedModuleAreas.First().PortLeft; }
            // The end position returned by PlaceModuleAreas is discarded here.
            set { PlaceModuleAreas(value); }
        }

        public Vector PortRight
        {
            get { return !ConnectedModuleAreas.Any() ? new Vector() : ConnectedModuleAreas.Last().PortRight; }
        }
        public Vector PlaceModuleAreas(Vector start)
        {
            // With no areas, nothing is placed or drawn and a zero vector is returned.
            if (!ConnectedModuleAreas.Any())
                return new Vector();

            // Each call returns the position fed to the next area, so the areas line up in list
            // order; the value after the last area is returned.
            foreach (IModuleArea moduleAreaItem in ConnectedModuleAreas)
                start = SvgManipulator.PlaceSvgPlanElement(moduleAreaItem.SvgModuleArea, start);

            LineDrawing.DrawPolystringLinesRow(ConnectedModuleAreas, LineColor);

            return start;
        }

        public SvgGroup GetSvgGroup()
        {
            SvgGroup svgGroup = new SvgGroup { ID = "ModuleAreas" };

            foreach (var item in ConnectedModuleAreas)
                svgGroup.Children.Add(item.GetSvgGroup());

            return svgGroup;
        }

        public ModuleAreas()
        {
            ConnectedModuleAreas = new List<IModuleArea>();
        }
    }
}
