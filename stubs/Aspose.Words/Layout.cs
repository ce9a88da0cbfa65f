// Stand-in for Aspose.Words' layout API (LayoutOptions, LayoutCollector) and its HarfBuzz text
// shaper: pages are told from the page breaks that the .docx itself records.
using System.Linq;
using System.Xml.Linq;

namespace Aspose.Words.Layout
{
    public class LayoutOptions
    {
        public Shaping.ITextShaperFactory TextShaperFactory { get; set; }
    }

    public class LayoutCollector
    {
        readonly Document _document;

        public LayoutCollector(Document document)
        {
            _document = document;
        }

        /// <summary>
        /// 1 + the page breaks before the paragraph's text: explicit breaks, the breaks Word recorded
        /// at its last layout, section breaks, and page breaks before paragraphs (this one's too).
        /// </summary>
        public int GetStartPageIndex(Node node)
        {
            XNamespace w = Document.W;
            XElement paragraph = ((Paragraph)node).Element;
            int page = 1 + paragraph.ElementsBeforeSelf().DescendantsAndSelf().Count(IsBreak);
            foreach (XElement ancestor in paragraph.Ancestors().TakeWhile(a => a.Name != w + "body"))
            {
                page += ancestor.ElementsBeforeSelf().DescendantsAndSelf().Count(IsBreak);
            }

            if (paragraph.Elements(w + "pPr").Elements(w + "pageBreakBefore").Any())
            {
                page++;
            }

            // A break ahead of the paragraph's first text starts it on the next page.
            page += paragraph.Elements().Where(e => e.Name != w + "pPr").DescendantsAndSelf()
                .TakeWhile(e => e.Name != w + "t").Count(IsBreak);

            return page;
        }

        static bool IsBreak(XElement e)
        {
            XNamespace w = Document.W;
            return e.Name == w + "lastRenderedPageBreak" || e.Name == w + "pageBreakBefore"
                   || (e.Name == w + "br" && (string)e.Attribute(w + "type") == "page")
                   || (e.Name == w + "sectPr" && e.Parent?.Name == w + "pPr");
        }
    }
}

namespace Aspose.Words.Shaping
{
    public interface ITextShaperFactory
    {
    }
}

namespace Aspose.Words.Shaping.HarfBuzz
{
    /// <summary>Text shaping is LibreOffice's own (it uses HarfBuzz) when it converts.</summary>
    public class HarfBuzzTextShaperFactory : ITextShaperFactory
    {
        public static HarfBuzzTextShaperFactory Instance { get; } = new HarfBuzzTextShaperFactory();
    }
}
