using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using BravoMex.Infrastructure.DocConverter;
using Xunit;

namespace BravoMex.PV.Tests.DocConvert
{
    public class DocConverterTests
    {
        static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        static readonly XNamespace V = "urn:schemas-microsoft-com:vml";

        /// <summary>A report of two pages: a page break in the second of three paragraphs; its main part under the name given (named by the package's relationships, as in the report that 017 writes, when not word/document.xml).</summary>
        static string MakeReport(string mainPart = "word/document.xml")
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pvrx");
            var body = new XElement(W + "body",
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

        [Fact]
        public void Watermark_goes_into_the_main_part_the_package_names()
        {
            string report = MakeReport("word/document2.xml");

            Assert.True(DocConverter.AddWatermarkToDocument(report, new DocWatermarkParameter("Trial version")));
            Assert.NotEmpty(ReadBody(report, "word/document2.xml").Descendants(V + "textpath"));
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
}
