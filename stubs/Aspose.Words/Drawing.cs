// Stand-in for Aspose.Words.Drawing: a text-path shape (watermark) written into the .docx as a
// VML text-path shape in a run of its own, as Word writes its watermarks.
using System.Drawing;
using System.Globalization;
using System.Xml.Linq;

namespace Aspose.Words.Drawing
{
    public enum ShapeType
    {
        TextPlainText = 136
    }

    public enum RelativeHorizontalPosition
    {
        Page
    }

    public enum RelativeVerticalPosition
    {
        Page
    }

    public enum HorizontalAlignment
    {
        Center
    }

    public enum VerticalAlignment
    {
        Center
    }

    public class TextPath
    {
        public string Text { get; set; }
        public string FontFamily { get; set; }
    }

    public class Fill
    {
        public Color ForeColor { get; set; }
        public double Opacity { get; set; } = 1;
    }

    public class Shape : Node
    {
        static readonly XNamespace V = "urn:schemas-microsoft-com:vml";
        static readonly XNamespace O = "urn:schemas-microsoft-com:office:office";
        static int _count;

        public Shape(DocumentBase doc, ShapeType shapeType)
            : base(doc)
        {
            ShapeType = shapeType;
        }

        public ShapeType ShapeType { get; }
        public TextPath TextPath { get; } = new TextPath();
        public Fill Fill { get; } = new Fill();
        public RelativeHorizontalPosition RelativeHorizontalPosition { get; set; }
        public RelativeVerticalPosition RelativeVerticalPosition { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }
        public bool Stroked { get; set; } = true;
        public bool BehindText { get; set; }
        public int ZOrder { get; set; }

        internal XElement ToRun()
        {
            XNamespace w = Words.Document.W;
            XElement root = ((Words.Document)Document).Xml.Root;
            if (root.Attribute(XNamespace.Xmlns + "v") == null) root.SetAttributeValue(XNamespace.Xmlns + "v", V.NamespaceName);
            if (root.Attribute(XNamespace.Xmlns + "o") == null) root.SetAttributeValue(XNamespace.Xmlns + "o", O.NamespaceName);

            CultureInfo c = CultureInfo.InvariantCulture;
            // The relative positions and alignments set on the shape are not read. The style
            // always centres the shape on the page, while Aspose.Words places it as those
            // properties say. For example, BehindText with ZOrder 5 gives z-index:-5.
            string style = string.Format(c,
                "position:absolute;margin-left:0;margin-top:0;width:{0}pt;height:{1}pt;rotation:{2};z-index:{3};" +
                "mso-position-horizontal:center;mso-position-horizontal-relative:page;" +
                "mso-position-vertical:center;mso-position-vertical-relative:page",
                Width, Height, Rotation, BehindText ? -ZOrder : ZOrder);
            Color col = Fill.ForeColor;
            return new XElement(w + "r",
                new XElement(w + "pict",
                    new XElement(V + "shape",
                        new XAttribute("id", "WaterMarkObject" + (++_count)),
                        new XAttribute(O + "spt", ((int)ShapeType).ToString(c)),
                        new XAttribute("style", style),
                        new XAttribute("fillcolor", string.Format("#{0:X2}{1:X2}{2:X2}", col.R, col.G, col.B)),
                        new XAttribute("stroked", Stroked ? "t" : "f"),
                        new XElement(V + "fill", new XAttribute("opacity", Fill.Opacity.ToString(c))),
                        new XElement(V + "path", new XAttribute("textpathok", "t")),
                        new XElement(V + "textpath",
                            new XAttribute("on", "t"),
                            new XAttribute("fitshape", "t"),
                            new XAttribute("style", "font-family:\"" + TextPath.FontFamily + "\""),
                            new XAttribute("string", TextPath.Text ?? string.Empty)))));
        }
    }
}
