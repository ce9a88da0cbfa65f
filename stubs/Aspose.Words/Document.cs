// Stand-in for Aspose.Words' Document, License and the enums its callers use: a .docx is held as
// its zip parts with the main part (word/document.xml, or the part the package's relationships
// name) parsed; what the callers add is written back into it;
// saving to any other format (PDF, …) hands the .docx on to LibreOffice (see OfficeConverter).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Aspose.Words.Layout;
using Aspose.Words.Rendering;

namespace Aspose.Words
{
    public enum LoadFormat
    {
        Auto,
        Docx
    }

    public enum SaveFormat
    {
        Unknown,
        Docx,
        Pdf
    }

    public enum NodeType
    {
        Paragraph
    }

    /// <summary>The stand-in has no licence of its own: it only reads the stream it is given.</summary>
    public class License
    {
        public void SetLicense(Stream stream)
        {
            stream.CopyTo(Stream.Null);
        }
    }

    public abstract class DocumentBase
    {
    }

    public class Document : DocumentBase
    {
        internal static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        const string DefaultMainPart = "word/document.xml";
        const string SettingsPart = "word/settings.xml";

        readonly List<KeyValuePair<string, byte[]>> _parts = new List<KeyValuePair<string, byte[]>>();
        readonly string _mainPart;
        internal readonly XDocument Xml;
        bool _updateFields;

        public Document(string fileName, Loading.LoadOptions loadOptions)
        {
            // Anything but a .docx (zip) is first turned into one by LibreOffice.
            if (loadOptions.LoadFormat != LoadFormat.Docx && !IsZip(fileName))
            {
                string dir = OfficeConverter.NewTempDir();
                try
                {
                    ReadParts(OfficeConverter.Convert(fileName, "docx", dir));
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
            }
            else
            {
                ReadParts(fileName);
            }

            _mainPart = MainPartName();
            byte[] main = _parts.FirstOrDefault(p => p.Key == _mainPart).Value;
            if (main == null)
            {
                throw new InvalidDataException("No " + _mainPart + " in " + fileName);
            }

            using (var ms = new MemoryStream(main))
            {
                Xml = XDocument.Load(ms);
            }

            Sections = new SectionCollection(this);
            LayoutOptions = new LayoutOptions();
        }

        /// <summary>The main part as the package's relationships name it (a report written by 017 has word/document2.xml).</summary>
        string MainPartName()
        {
            byte[] rels = _parts.FirstOrDefault(p => p.Key == "_rels/.rels").Value;
            if (rels == null)
            {
                return DefaultMainPart;
            }

            using (var ms = new MemoryStream(rels))
            {
                string target = (string)XDocument.Load(ms).Root.Elements()
                    .FirstOrDefault(r => ((string)r.Attribute("Type"))?.EndsWith("/officeDocument") == true)?.Attribute("Target");
                return target?.TrimStart('/') ?? DefaultMainPart;
            }
        }

        void ReadParts(string docx)
        {
            using (ZipArchive zip = ZipFile.OpenRead(docx))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    using (var ms = new MemoryStream())
                    using (Stream s = entry.Open())
                    {
                        s.CopyTo(ms);
                        _parts.Add(new KeyValuePair<string, byte[]>(entry.FullName, ms.ToArray()));
                    }
                }
            }
        }

        public SectionCollection Sections { get; }

        public LayoutOptions LayoutOptions { get; }

        /// <summary>Marks the fields to be updated when the document is next laid out (LibreOffice, Word).</summary>
        public void UpdateFields()
        {
            _updateFields = true;
        }

        /// <summary>The layout is LibreOffice's, made when the document is converted.</summary>
        public void UpdatePageLayout()
        {
        }

        /// <summary>Page size of the body's section (US Letter where the document names none).</summary>
        public PageInfo GetPageInfo(int pageIndex)
        {
            // pageIndex is ignored. Every page gets the width of the section properties that sit
            // directly in the body, unlike Aspose.Words, which gives the size of the page asked
            // for. A value of 12240 twips gives 612 points.
            XElement pgSz = Xml.Root.Element(W + "body")?.Elements(W + "sectPr").Elements(W + "pgSz").FirstOrDefault();
            double twips = 12240;
            string w = (string)pgSz?.Attribute(W + "w");
            if (w != null)
            {
                twips = double.Parse(w, System.Globalization.CultureInfo.InvariantCulture);
            }

            return new PageInfo(twips / 20.0);
        }

        public void Save(string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            Save(fileName, ext == ".docx" || ext == ".docm" || ext == ".dotx" ? SaveFormat.Docx : SaveFormat.Unknown);
        }

        public void Save(string fileName, Saving.SaveOptions saveOptions)
        {
            // Only the type of the options is used here: PdfSaveOptions gives PDF and any other
            // type goes by the file's extension. None of the options' own settings reach the
            // output, unlike Aspose.Words, which saves with the options given.
            Save(fileName, saveOptions is Saving.PdfSaveOptions ? SaveFormat.Pdf : SaveFormat.Unknown);
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            if (saveFormat == SaveFormat.Docx)
            {
                WriteDocx(fileName);
                return;
            }

            string target = saveFormat == SaveFormat.Pdf ? "pdf" : Path.GetExtension(fileName).TrimStart('.');
            string dir = OfficeConverter.NewTempDir();
            try
            {
                string docx = Path.Combine(dir, "document.docx");
                WriteDocx(docx);
                File.Copy(OfficeConverter.Convert(docx, target, dir), fileName, true);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        void WriteDocx(string fileName)
        {
            var mainXml = new MemoryStream();
            Xml.Save(mainXml, SaveOptionsXml);

            using (var output = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            using (var zip = new ZipArchive(output, ZipArchiveMode.Create))
            {
                foreach (KeyValuePair<string, byte[]> part in _parts)
                {
                    byte[] data = part.Value;
                    if (part.Key == _mainPart)
                    {
                        data = mainXml.ToArray();
                    }
                    else if (part.Key == SettingsPart && _updateFields)
                    {
                        data = WithUpdateFields(data);
                    }

                    using (Stream s = zip.CreateEntry(part.Key).Open())
                    {
                        s.Write(data, 0, data.Length);
                    }
                }
            }
        }

        const System.Xml.Linq.SaveOptions SaveOptionsXml = System.Xml.Linq.SaveOptions.DisableFormatting;

        static byte[] WithUpdateFields(byte[] settings)
        {
            XDocument xml;
            using (var ms = new MemoryStream(settings))
            {
                xml = XDocument.Load(ms);
            }

            xml.Root.Elements(W + "updateFields").Remove();
            xml.Root.AddFirst(new XElement(W + "updateFields", new XAttribute(W + "val", "true")));
            var result = new MemoryStream();
            xml.Save(result, SaveOptionsXml);
            return result.ToArray();
        }

        static bool IsZip(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
            {
                return fs.ReadByte() == 'P' && fs.ReadByte() == 'K';
            }
        }
    }

    public class SectionCollection
    {
        readonly Document _document;

        internal SectionCollection(Document document)
        {
            _document = document;
        }

        public Section this[int index]
        {
            get
            {
                // Only section 0 exists in this stub, so any other index throws whatever the
                // document holds. That section stands for the whole body. Aspose.Words gives each
                // of the document's sections.
                if (index != 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }

                return new Section(_document);
            }
        }
    }

    public class Section
    {
        internal Section(Document document)
        {
            Body = new Body(document);
        }

        public Body Body { get; }
    }

    public class Body
    {
        readonly Document _document;

        internal Body(Document document)
        {
            _document = document;
        }

        /// <summary>The body's paragraphs (with isDeep false only its direct children).</summary>
        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            // nodeType is ignored and paragraphs are always returned. The result is a list made at
            // this call, so paragraphs added later are not in it, unlike the live NodeCollection
            // of Aspose.Words.
            XElement body = _document.Xml.Root.Element(Document.W + "body");
            IEnumerable<XElement> paragraphs = isDeep
                ? body.Descendants(Document.W + "p")
                : body.Elements(Document.W + "p");
            return new NodeCollection(paragraphs.Select(p => (Node)new Paragraph(_document, p)).ToList());
        }
    }

    public class NodeCollection : IEnumerable<Node>
    {
        readonly List<Node> _nodes;

        internal NodeCollection(List<Node> nodes)
        {
            _nodes = nodes;
        }

        public IEnumerator<Node> GetEnumerator() => _nodes.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class Node
    {
        internal Node(DocumentBase document)
        {
            Document = document;
        }

        public DocumentBase Document { get; }
    }

    public class Paragraph : Node
    {
        internal readonly XElement Element;

        internal Paragraph(Document document, XElement element)
            : base(document)
        {
            Element = element;
        }

        /// <summary>Only shapes are appended by the callers: each goes in as a run of its own.</summary>
        public Node AppendChild(Node newChild)
        {
            // Any node that is not a Drawing.Shape throws an InvalidCastException here, while
            // Aspose.Words takes any inline node a paragraph can hold.
            Element.Add(((Drawing.Shape)newChild).ToRun());
            return newChild;
        }
    }
}

namespace Aspose.Words.Loading
{
    public class LoadOptions
    {
        public LoadFormat LoadFormat { get; set; }
    }
}

namespace Aspose.Words.Saving
{
    public abstract class SaveOptions
    {
    }

    public class PdfSaveOptions : SaveOptions
    {
    }
}

namespace Aspose.Words.Rendering
{
    public class PageInfo
    {
        internal PageInfo(double widthInPoints)
        {
            WidthInPoints = (float)widthInPoints;
        }

        public float WidthInPoints { get; }
    }
}
