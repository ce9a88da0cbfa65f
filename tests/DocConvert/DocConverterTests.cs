using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using BravoMex.Infrastructure.DocConverter;
using BravoMex.PV.GUI.Compositors.Plans;
using BravoMex.PV.Models;
using Xunit;

namespace BravoMex.PV.Tests.DocConvert
{
    public class DocConverterTests
    {
        static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        static readonly XNamespace V = "urn:schemas-microsoft-com:vml";

        /// <summary>A report of two pages: a page break in the second of three paragraphs; its main part under the name given (named by the package's relationships, as in the report that 017 writes, when not word/document.xml).</summary>
        static string MakeReport(string mainPart = "word/document.xml", XElement body = null)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pvrx");
            body = body ?? new XElement(W + "body",
                new XElement(W + "p", new XElement(W + "r", new XElement(W + "t", "Page one"))),
                new XElement(W + "p", new XElement(W + "r", new XElement(W + "t", "Still page one")),
                    new XElement(W + "r", new XElement(W + "br", new XAttribute(W + "type", "page")))),
                new XElement(W + "p", new XElement(W + "r", new XElement(W + "t", "Page two"))));
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                using (Stream s = zip.CreateEntry(mainPart).Open())
                {
                    new XDocument(new XElement(W + "document", new XAttribute(XNamespace.Xmlns + "w", W), body)).Save(s);
                }

                using (Stream s = zip.CreateEntry("_rels/.rels").Open())
                {
                    XNamespace r = "http://schemas.openxmlformats.org/package/2006/relationships";
                    new XDocument(new XElement(r + "Relationships", new XElement(r + "Relationship", new XAttribute("Id", "R1"), new XAttribute("Target", "/" + mainPart),
                        new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument")))).Save(s);
                }
            }

            return path;
        }

        static XDocument ReadBody(string path, string mainPart = "word/document.xml")
        {
            using (ZipArchive zip = ZipFile.OpenRead(path))
            using (Stream s = zip.GetEntry(mainPart).Open())
            {
                return XDocument.Load(s);
            }
        }

        [Fact]
        public void Watermark_is_added_once_per_page_on_its_first_paragraph()
        {
            string report = MakeReport();

            DocConvertResult result = DocConverter.AddWatermarkToDocument(report, new DocWatermarkParameter("Trial version"));

            Assert.True(result);
            var paragraphs = ReadBody(report).Root.Element(W + "body").Elements(W + "p").ToList();
            var marks = paragraphs.Select(p => p.Descendants(V + "textpath").Select(t => (string)t.Attribute("string")).ToList()).ToList();
            Assert.Equal(new[] { "Trial version" }, marks[0]);
            Assert.Empty(marks[1]);
            Assert.Equal(new[] { "Trial version" }, marks[2]);
            File.Delete(report);
        }

        /// <summary>A report as 017 writes it: a title page, then chapters whose headings start a page with a page break before them (the third page got no watermark), and a results table that fills a page of its own (no later page got one).</summary>
        [Fact]
        public void Watermark_is_added_to_every_page_a_chapter_heading_starts()
        {
            XElement Paragraph(string text, bool pageBreakBefore) => new XElement(W + "p",
                pageBreakBefore ? new XElement(W + "pPr", new XElement(W + "pageBreakBefore")) : null, new XElement(W + "r", new XElement(W + "t", text)));
            XElement Row(string text) => new XElement(W + "tr", new XElement(W + "tc", new XElement(W + "p",
                new XElement(W + "r", new XElement(W + "br", new XAttribute(W + "type", "page"))), new XElement(W + "r", new XElement(W + "t", text)))));
            string report = MakeReport(body: new XElement(W + "body", Paragraph("Title", false), Paragraph("Overview", true), Paragraph("Results", true),
                new XElement(W + "tbl", Row("Year 1")), Paragraph("Summary", true)));

            Assert.True(DocConverter.AddWatermarkToDocument(report, new DocWatermarkParameter("Trial version")));
            Assert.All(ReadBody(report).Root.Element(W + "body").Elements(W + "p"), p => Assert.Single(p.Descendants(V + "textpath")));
            File.Delete(report);
        }

        [Fact]
        public void Converting_a_missing_file_reports_the_load_failure()
        {
            DocConvertResult result = DocConverter.ConvertFile(Path.Combine(Path.GetTempPath(), "missing.pvrx"), Path.GetTempFileName() + ".pvrp");

            Assert.Equal(ConvertError.LoadInputFileFailed, result.Error);
            Assert.NotNull(result.Exception);
        }
    }

    /// <summary>The circuit diagram's DXF export (017 DxfGraphicPainter, as 018's PlanPresenter.ExportToDxf runs it).</summary>
    [Collection("Project")]
    public class DxfExportTests
    {
        /// <summary>The drawing is written as AutoCAD 2000 (AC1015), an ASCII file: no byte-order mark before the first group code, a text's umlauts as \U+XXXX.</summary>
        [Fact]
        public void Plan_dxf_is_ascii_with_the_texts_umlauts_escaped()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".dxf");
            var painter = new DxfGraphicPainter();
            painter.DrawItems(new List<PlanElement> { new PlanText(new SharpDX.Vector2(10, 20), new SharpDX.Vector2(40, 5)) { Text = "Zähler Süd", Layer = new PlanLayer { Name = "Text" } } }, 1f);

            Assert.True(painter.SaveDxfFile(file));
            byte[] bytes = File.ReadAllBytes(file);
            Assert.DoesNotContain(bytes, b => b >= 0x80);
            Assert.Contains("Z\\U+00E4hler S\\U+00FCd", System.Text.Encoding.ASCII.GetString(bytes));
            // the text's owner (group 330) is the model space's BLOCK_RECORD (its handle, group 5, before its name)
            var pairs = File.ReadAllLines(file).Select(l => l.Trim()).ToList();
            int record = pairs.FindIndex(l => l == "*Model_Space");
            int text = pairs.IndexOf("TEXT");
            Assert.Equal(pairs[pairs.LastIndexOf("5", record) + 1], pairs[pairs.IndexOf("330", text) + 1]);
            File.Delete(file);
        }
    }
}
