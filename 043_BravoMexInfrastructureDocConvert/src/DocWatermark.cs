/*
 * Places a text watermark on the pages of a document. DocWatermarkParameter holds the look, with
 * defaults set in its constructor. DocWatermark walks the first section's body paragraphs, asks
 * Aspose's layout collector which page each one starts on, and appends a centred, rotated
 * plain-text shape to the first paragraph of each new page. The page layout is rebuilt afterwards
 * so that later rendering includes the shapes.
 */
using System.Drawing;
using Aspose.Words;
using Aspose.Words.Drawing;

namespace BravoMex.Infrastructure.DocConverter
{
    public class DocWatermarkParameter
    {
        public DocWatermarkParameter(string text)
        {
            Text = text;

            FontFamilyName = "Calibri";
            // The rotation is in degrees; the opacity applies to the fill on a 0 to 1 scale.
            Rotation = -50;
            Color = System.Drawing.Color.Gray;
            Opacity = 0.8;
        }

        public string Text { get; set; }

        public string FontFamilyName { get; set; }
        public double Rotation { get; set; }

        public System.Drawing.Color Color { get; set; }

        public double Opacity { get; set; }
    }

    class DocWatermark
    {
        internal void AddWatermarkToDoc(Document document, DocWatermarkParameter parameter)
        {
            // Without settings, the default look is used with the text "Watermark".
            if (parameter == null)
            {
                parameter = new DocWatermarkParameter("Watermark");
            }

            // Only direct paragraph children of the first section's body are visited, so pages
            // made up only of later sections or of tables get no watermark.
            NodeCollection allParagraphsInSectionBody =
                document.Sections[0].Body.GetChildNodes(NodeType.Paragraph, false);

            var layoutCollector = new Aspose.Words.Layout.LayoutCollector(document);
            // The next 1-based page still lacking a watermark, numbered like GetStartPageIndex.
            var pageIndex = 1;
            foreach (Paragraph paragraph in allParagraphsInSectionBody)
            {
                // Anchors each page's shape to the first such paragraph that starts on that page; a
                // page that no such paragraph starts (a table fills it) is passed over.
                var startPageIndex = layoutCollector.GetStartPageIndex(paragraph);
                // For example, paragraphs starting on pages 1, 1 and 3 give shapes on pages 1 and
                // 3, and pageIndex ends at 4.
                if (startPageIndex >= pageIndex)
                {
                    Shape watermark = new Shape(document, ShapeType.TextPlainText);

                    watermark.TextPath.Text = parameter.Text;
                    watermark.TextPath.FontFamily = parameter.FontFamilyName;
                    watermark.RelativeHorizontalPosition = RelativeHorizontalPosition.Page;
                    watermark.RelativeVerticalPosition = RelativeVerticalPosition.Page;
                    watermark.HorizontalAlignment = HorizontalAlignment.Center;
                    watermark.VerticalAlignment = VerticalAlignment.Center;
                    // GetPageInfo is zero-based while page indices start at 1.
                    var widthInPoints = document.GetPageInfo(startPageIndex - 1).WidthInPoints;
                    // The shape is 80% of the page width, with height a quarter of that; a
                    // 612-point page gives 489.6 by 122.4 points.
                    watermark.Width = widthInPoints * 0.8;
                    watermark.Height = watermark.Width / 4;
                    watermark.Rotation = parameter.Rotation;
                    watermark.Fill.ForeColor = parameter.Color;
                    watermark.Fill.Opacity = parameter.Opacity;
                    watermark.Stroked = false;
                    watermark.BehindText = false;
                    // BehindText false together with the highest z-order keeps the text above the
                    // page content.
                    watermark.ZOrder = int.MaxValue;

                    // The shape is anchored to the paragraph but positioned relative to the page,
                    // so it is centred on the page where that paragraph starts.
                    paragraph.AppendChild(watermark);
                    pageIndex = startPageIndex + 1;
                }
            }

            // Rebuilds the cached page layout so that it reflects the added shapes.
            document.UpdatePageLayout();
        }
    }
}
