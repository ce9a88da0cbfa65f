using Svg;
using System.Drawing;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// A helper class for the creation of the svg output document.
    /// </summary>
    public class PlanSvgDocument
    {
        readonly Color legendColor;

        /// <summary>
        /// Creates an object of type PlanSvgDocument.
        /// </summary>
        /// <param name="legendColor">The color of the legend.</param>
        public PlanSvgDocument(Color legendColor)
        {
            this.legendColor = legendColor;
        }

        /// <summary>
        /// Gets the output document font.
        /// </summary>
        public static string SvgFont { get { return "Franklin Gothic Book"; } }

        /// <summary>
        /// Creates an svg document.
        /// </summary>
        /// <param name="width">The output document width.</param>
        /// <param name="height">The output document height.</param>
        /// <returns>An object representing an SVG document.</returns>
        public SvgDocument GetSvgDocument(float width, float height)
        {
            SvgDocument document = new SvgDocument();
            // The page is measured in millimetres, and the viewBox has the same numbers, so one
            // user unit is one millimetre.
            document.Width = new SvgUnit(SvgUnitType.Millimeter, width);
            document.Height = new SvgUnit(SvgUnitType.Millimeter, height);

            AddMarker(document);
            AddViewBox(document, 0, 0, document.Width.Value, document.Height.Value);

            return document;
        }

        /// <summary>
        /// Writes the svg document.
        /// </summary>
        /// <param name="document">The svg document.</param>
        /// <param name="filePath">The file path.</param>
        public void Write(SvgDocument document, string filePath)
        {
            document.Write(filePath);
        }

        private void AddMarker(SvgDocument svgDocument)
        {
            PlanSvgMarker planMarker = new PlanSvgMarker();

            var loadedDocument = SvgLoader.Instance.SvgDocument;
            // The marker definitions come from the shared loaded document and are tinted with the
            // legend colour.
            SvgDefinitionList svgDefinitionList = planMarker.GetDefinedMarker(loadedDocument, this.legendColor);

            svgDocument.Children.Add(svgDefinitionList);
        }

        private void AddViewBox(SvgDocument svgDocument, float minX, float minY, float width, float height)
        {
            svgDocument.ViewBox = new SvgViewBox(minX, minY, width, height);
        }
    }
}
