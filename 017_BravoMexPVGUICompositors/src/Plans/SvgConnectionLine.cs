/*
 * Wraps a connection line SVG element whose ports are the ends of its path. The constructor sets
 * the path's stroke colour. The port getters read the first segment's start and the last segment's
 * end, then shift them by the translation parts of the element's transforms.
 */
using System.Drawing;
using System.Linq;
using System.Windows;
using Svg;
using Svg.Transforms;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    internal class SvgConnectionLine : SvgPlanDocumentElement
    {
        internal SvgConnectionLine(string svgId, SvgDocument svgDocument, PlanElementType planElementType, Color lineColor) : base(svgId, svgDocument, planElementType, 0.5, 0.5)
        {
            SetLineColor(lineColor);
        }

        private void SetLineColor(Color lineColor)
        {
            // Only the first SvgPath child found gets the stroke colour.
            var path = SvgElement.Children.GetSvgElementOf<SvgPath>();
            path.Stroke = new SvgColourServer(lineColor);
        }

        private SvgPath GetPath()
        {
            return SvgElement.Children.GetSvgElementOf<SvgPath>();
        }

        private Vector AddTransformations(Vector position)
        {
            // Only translation is taken: Elements[4] and [5] of a System.Drawing matrix are its dx
            // and dy offsets, so rotation and scale are ignored. Example: start (10, 5) with
            // translations (100, 0) and (0, 20) gives (110, 25).
            foreach (SvgTransform item in SvgElement.Transforms)
            {
                System.Drawing.Drawing2D.Matrix matrix = item.Matrix;
                Vector trans = new Vector(matrix.Elements[4], matrix.Elements[5]);
                position += trans;
            }

            return position;
        }

        protected override Vector GetPortLeft()
        {
            var path = GetPath();
            // First() throws on a path without segments.
            var segment = path.PathData.First();
            Vector position = new Vector(segment.Start.X, segment.Start.Y);
            return AddTransformations(position);
        }

        protected override Vector GetPortRight()
        {
            var path = GetPath();
            // The right port is the end point of the last segment.
            var segment = path.PathData.Last;
            Vector position = new Vector(segment.End.X, segment.End.Y);
            return AddTransformations(position);
        }
    }
}
