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

        /// <summary>A report of two pages: a page break in the second of three paragraphs.</summary>
        static string MakeReport()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pvrx");
            var body = new XElement(W + "body",
                new XElement(W + "p", new XElement(W + "r", new XElement(W + "t", "Page one"))),
                new XElement(W + "p", new XElement(W + "r", new XElement(W + "t", "Still page one")),
                    new XElement(W + "r", new XElement(W + "br", new XAttribute(W + "type", "page")))),
                new XElement(W + "p", new XElement(W + "r", new XElement(W + "t", "Page two"))));
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (Stream s = zip.CreateEntry("word/document.xml").Open())
            {
                new XDocument(new XElement(W + "document", new XAttribute(XNamespace.Xmlns + "w", W), body)).Save(s);
            }

            return path;
        }

        static XDocument ReadBody(string path)
        {
            using (ZipArchive zip = ZipFile.OpenRead(path))
            using (Stream s = zip.GetEntry("word/document.xml").Open())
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
        public void Converting_a_missing_file_reports_the_load_failure()
        {
            DocConvertResult result = DocConverter.ConvertFile(Path.Combine(Path.GetTempPath(), "missing.pvrx"), Path.GetTempFileName() + ".pvrp");

            Assert.Equal(ConvertError.LoadInputFileFailed, result.Error);
            Assert.NotNull(result.Exception);
        }
    }
}
